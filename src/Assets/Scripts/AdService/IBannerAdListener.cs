/*
 * Callbacks a listener implements to receive banner ad load, failure, display and click events.
 */
namespace AppodealAds.Unity.Common
{
    public interface IBannerAdListener
    {
        void onBannerLoaded (bool isPrecache);

        void onBannerFailedToLoad ();

        void onBannerShown ();

        void onBannerClicked ();
    }
}
