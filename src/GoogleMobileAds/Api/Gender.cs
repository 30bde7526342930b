namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Indicates supported gender types for
    /// <see cref="GoogleMobileAds.Api.AdRequest"/>
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the enum's default value.
        /// </summary>
        Unknown, Male, Female
    }
}
