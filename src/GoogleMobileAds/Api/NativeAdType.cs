namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The NativeAdType provides an enum of the different
    /// formats that a NativeAd can be provided as.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The CustomTemplate format is the only supported NativeAd format now. It
        /// allows developers to request ads that are highly customized in look and
        /// feel by creating their own unique templates. Ads can provide a mix of
        /// text (including headlines, descriptions, and calls to action), images, and
        /// videos based off the custom template selected by the developer.
        /// </summary>
        CustomTemplate,
    }
}
