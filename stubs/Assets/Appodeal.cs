// Stand-in for the Appodeal ad SDK: an ad service, not rebuilt. show logs the request and shows
// nothing.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public static bool show(int adTypes)
        {
            Debug.Log("Appodeal.show(" + adTypes + "): no ad service here, nothing shown");
            return false;
        }
    }
}
