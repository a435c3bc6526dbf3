// Stand-in for the AdMob plug-in's ad classes (not the plug-in's code): no advert network is
// reached. A banner is showing from Show until Destroy; an interstitial is loaded from LoadAd until
// it is shown, and its showings are counted. The enums and interfaces in src/GoogleMobileAds are
// the project's own and stay there.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId;
            Position = position;
        }

        public string AdUnitId { get; }
        public AdPosition Position { get; }
        public bool IsShowing { get; private set; }
        public bool IsDestroyed { get; private set; }

        /// <summary>No advert network is reached, so there is nothing to fetch.</summary>
        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            IsShowing = !IsDestroyed;
        }

        public void Destroy()
        {
            IsDestroyed = true;
            IsShowing = false;
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public int TimesShown { get; private set; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            TimesShown++;
        }
    }
}
