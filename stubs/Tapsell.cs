// Stand-in for the Tapsell ad SDK's entry point: it serves no ads; a native banner click is only
// logged.
using UnityEngine;

namespace TapsellSDK
{
    public class Tapsell
    {
        public static void OnNativeBannerAdClicked(string zoneId, string adId)
        {
            Debug.Log("Tapsell: native banner ad clicked, zone " + zoneId + ", ad " + adId);
        }
    }
}
