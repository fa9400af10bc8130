// Stand-in for the Appodeal ads SDK (not the SDK itself): it never has an ad of its own.
// canShow is false and show does nothing, unless a test's own call loads a video (loadVideoForTest);
// showing that video calls the registered listener's shown, finished and closed.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int BANNER_BOTTOM = 2;
        public const int REWARDED_VIDEO = 4;
        public const int NON_SKIPPABLE_VIDEO = 8;

        private static INonSkippableVideoAdListener nonSkippableVideoListener;
        private static bool isVideoLoaded;

        public static void initialize(string appKey, int adTypes)
        {
        }

        public static void disableNetwork(string network)
        {
        }

        public static void cache(int adTypes)
        {
        }

        public static void setNonSkippableVideoCallbacks(INonSkippableVideoAdListener listener)
        {
            nonSkippableVideoListener = listener;
        }

        public static bool canShow(int adTypes)
        {
            return (adTypes & NON_SKIPPABLE_VIDEO) != 0 && isVideoLoaded;
        }

        public static bool show(int adTypes)
        {
            if (!canShow(adTypes))
                return false;

            isVideoLoaded = false;
            nonSkippableVideoListener.onNonSkippableVideoShown();
            nonSkippableVideoListener.onNonSkippableVideoFinished();
            nonSkippableVideoListener.onNonSkippableVideoClosed(true);
            return true;
        }

        public static void hide(int adTypes)
        {
        }

        // Only a test calls this: a video becomes available for one show.
        public static void loadVideoForTest()
        {
            isVideoLoaded = true;
            if (nonSkippableVideoListener != null)
                nonSkippableVideoListener.onNonSkippableVideoLoaded();
        }
    }
}
