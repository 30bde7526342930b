namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>Ad is placed at the top of the screen.</summary>
        Top,

        /// <summary>Ad is placed at the bottom of the screen.</summary>
        Bottom,

        /// <summary>Ad is placed at the top-left of the screen.</summary>
        TopLeft,

        /// <summary>Ad is placed at the top-right of the screen.</summary>
        TopRight,

        /// <summary>Ad is placed at the bottom-left of the screen.</summary>
        BottomLeft,

        /// <summary>Ad is placed at the bottom-right of the screen.</summary>
        BottomRight,

        /// <summary>Ad is placed at the center of the screen.</summary>
        Center,
    }
}
