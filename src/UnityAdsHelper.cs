using UnityEngine.Advertisements;

/// <summary>
/// Shows a Unity Ads advert for the completion, game-over, pause and garage screens. Unity Ads is
/// started with GameIds.unityId on first use.
/// </summary>
public static class UnityAdsHelper {

    public static void ShowAd() {
        if (!Advertisement.isInitialized) {
            Advertisement.Initialize(GameIds.unityId);
        }
        if (Advertisement.IsReady()) {
            Advertisement.Show();
        }
    }
}
