namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// Five callbacks; the finished flag on close tells a handler whether playback completed.
    /// </summary>
    public interface INonSkippableVideoAdListener
    {
        // Called when non-skippable video loaded
        void onNonSkippableVideoLoaded ();

        //Called when non-skippable video failed to load
        void onNonSkippableVideoFailedToLoad ();

        // Called when non-skippable video shown
        void onNonSkippableVideoShown ();

        // Called when non-skippable video finished
        void onNonSkippableVideoFinished ();

        // Called when non-skippable video closed
        void onNonSkippableVideoClosed (bool finished);
    }
}
