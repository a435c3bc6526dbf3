// Stand-in for the AdMob plug-in's ad classes (not the plug-in's code): no advert network is
// reached. A banner is showing from Show until Destroy; an interstitial is loaded from LoadAd until
// it is shown. The enums and interfaces in src/GoogleMobileAds are the project's own and stay there.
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
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId;
            Size = adSize;
            Position = position;
        }

        public string AdUnitId { get; }
        public AdSize Size { get; }
        public AdPosition Position { get; }
        public bool IsLoaded { get; private set; }
        public bool IsShowing { get; private set; }
        public bool IsDestroyed { get; private set; }

        public void LoadAd(AdRequest request)
        {
            IsLoaded = !IsDestroyed;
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
            AdUnitId = adUnitId;
        }

        public string AdUnitId { get; }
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
