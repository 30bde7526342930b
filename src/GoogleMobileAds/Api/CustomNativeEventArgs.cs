using System;

namespace GoogleMobileAds.Api
{
    /// <summary>Event arguments carrying a custom native template ad. </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>The custom native template ad. </summary>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
