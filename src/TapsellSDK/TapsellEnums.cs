/*
 * Holds constants and serializable data classes for the Tapsell ad SDK. The constants are integer
 * codes for banner placement, banner size and ad rotation. The data classes are records with only
 * public fields, for errors, ads, native banners and finished-ad results. Only the native banner
 * adds behaviour: getters and a click report.
 */
using UnityEngine;

namespace TapsellSDK
{
    /// <summary>
    /// Placement codes run from 1 to 5. They are static ints, not const, so code can still reassign
    /// them.
    /// </summary>
    public class Gravity
    {
        public static int TOP = 1;
        public static int BOTTOM = 2;
        public static int LEFT = 3;
        public static int RIGHT = 4;
        public static int CENTER = 5;
    }

    public class BannerType
    {
        /// <summary>
        /// Size codes run from 1 to 4. Each name carries the banner's width and height.
        /// </summary>
        public static int BANNER_320x50 = 1;
        public static int BANNER_320x100 = 2;
        public static int BANNER_250x250 = 3;
        public static int BANNER_300x250 = 4;
    }

    [System.Serializable]
    public class TapsellError
    {
        public string message;
        public string zoneId;
    }

    [System.Serializable]
    public class TapsellAd
    {
        public string adId;
        public string zoneId;
    }


    [System.Serializable]
    public class TapsellNativeBannerAd
    {
        public string adId;
        public string zoneId;
        public string title;
        public string description;
        public string iconUrl;
        public string callToActionText;
        public string portraitStaticImageUrl;
        public string landscapeStaticImageUrl;

        /// <summary>
        /// The getters below return these textures as they are, so they are null until something
        /// assigns them.
        /// </summary>
        public Texture2D portraitBannerImage;
        public Texture2D landscapeBannerImage;
        public Texture2D iconImage;

        public string GetTitle()
        {
            return title;
        }

        public string GetDescription()
        {
            return description;
        }

        public string GetCallToAction()
        {
            return callToActionText;
        }

        public Texture2D GetPortraitBannerImage()
        {
            return portraitBannerImage;
        }

        public Texture2D GetLandscapeBannerImage()
        {
            return landscapeBannerImage;
        }

        public Texture2D GetIcon()
        {
            return iconImage;
        }

        /// <summary>
        /// Reports the click to Tapsell, passing this ad's zoneId first and adId second.
        /// </summary>
        public void Clicked()
        {
            Tapsell.OnNativeBannerAdClicked(zoneId, adId);
        }
    }

    [System.Serializable]
    public class TapsellAdFinishedResult
    {
        public string adId;
        public string zoneId;
        public bool completed;
        public bool rewarded;
    }

    public class TapsellShowOptions
    {
        public static int ROTATION_LOCKED_PORTRAIT = 1;
        public static int ROTATION_LOCKED_LANDSCAPE = 2;
        public static int ROTATION_UNLOCKED = 3;
        public static int ROTATION_LOCKED_REVERSED_PORTRAIT = 4;
        public static int ROTATION_LOCKED_REVERSED_LANDSCAPE = 5;

        public bool backDisabled;
        public bool immersiveMode;
        public bool showDialog;
        /// <summary>
        /// rotationMode defaults to 3, the unlocked rotation, when a caller leaves it unset. The
        /// three bool options default to false.
        /// </summary>
        public int rotationMode = ROTATION_UNLOCKED;
    }
}
