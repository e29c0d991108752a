/*
 * Non-skippable video ad callbacks for load, failure, show, finish and close; close also passes a
 * finished flag.
 */
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface INonSkippableVideoAdListener
    {
        void onNonSkippableVideoLoaded ();
        void onNonSkippableVideoFailedToLoad ();
        void onNonSkippableVideoShown ();
        void onNonSkippableVideoFinished ();
        void onNonSkippableVideoClosed (bool finished);
    }
}
