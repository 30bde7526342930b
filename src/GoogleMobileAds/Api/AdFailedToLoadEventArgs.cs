using System;

namespace GoogleMobileAds.Api
{
    /// <summary>A new event arguments class for when request failed. </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>The error message why the request failed. </summary>
        public string Message { get; set; }
    }
}
