/*
 * Banner ad callbacks: loaded (with a precache flag), failed, shown and clicked.
 */
using UnityEngine;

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
