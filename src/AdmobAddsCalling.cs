/*
 * Shows a Google Mobile Ads banner and keeps one interstitial loaded, all through static fields,
 * so other scripts can call the static methods without holding a reference. Start builds both.
 * Showing the interstitial at once requests a fresh one. Repositioning the banner destroys it and
 * builds a new one at the given position.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobAddsCalling : MonoBehaviour {

    /// <summary>
    /// Both IDs are copied from GameIds once, when this class's statics are initialized, so later
    /// changes to GameIds are not seen here.
    /// </summary>
    public static string AdmobBannerIdIOS = GameIds.admobBannerId;
    public static string  AdmobInterstitialIOS = GameIds.admobInterstitialId;
    public static BannerView bannerView;
    public static InterstitialAd interstitial;

    void Start() {
        InitBanner();
        InitInterstitial();
    }

    void Update() {
        
    }

    private static void InitBanner() {

        // Destroying the old view first means a second call does not leave an earlier banner alive
        // alongside the new one.
        if (bannerView != null) bannerView.Destroy();
        bannerView = new BannerView(AdmobBannerIdIOS, AdSize.Banner, AdPosition.TopRight);

        AdRequest request = new AdRequest.Builder().Build();

        bannerView.LoadAd(request);
        bannerView.Show();
    }

    /// <summary>
    /// Requires InitBanner to have run first, since bannerView is used here without a null check.
    /// </summary>
    public static void repositionBanner(AdPosition position) {
        bannerView.Destroy();
        bannerView.Equals(new BannerView(AdmobBannerIdIOS, AdSize.Banner, position));
       bannerView =  new BannerView(AdmobBannerIdIOS, AdSize.Banner, position);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Show();
    }

    static void InitInterstitial() {

        interstitial = new InterstitialAd(AdmobInterstitialIOS);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
         
    }
    public static void showInterstitail() {
        // Does nothing until the ad has loaded. After showing, a new ad object is requested so
        // that the next call has one to show.
        if (interstitial.IsLoaded()) {
            interstitial.Show();
            InitInterstitial();
        }
    }

    public static void showBanner()
    {
        bannerView.Show();
        InitBanner();

    }
}
