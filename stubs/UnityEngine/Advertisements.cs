// Stand-in for the Unity Ads service (not its code): no advert network is reached. Initialize starts
// it, an advert is ready once it has started, and each advert shown is counted for the host to read.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static string gameId { get; private set; }
        public static int shownCount { get; private set; }

        public static void Initialize(string gameId)
        {
            Advertisement.gameId = gameId;
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static void Show()
        {
            if (IsReady()) shownCount++;
        }

        internal static void Reset()
        {
            isInitialized = false;
            gameId = null;
            shownCount = 0;
        }
    }
}
