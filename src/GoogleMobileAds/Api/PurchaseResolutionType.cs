namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the possible outcomes of an in-app purchase initiated by
    /// the <c>ICustomInAppPurchaseProcessor</c>.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The action initiated by the <c>ICustomInAppPurchaseProcessor</c> failed to
        /// complete.
        /// </summary>
        Failure,

        /// <summary>
        /// The action initiated by the <c>ICustomInAppPurchaseProcessor</c> completed
        /// successfully.
        /// </summary>
        Success,

        /// <summary>
        /// The action initiated by the <c>ICustomInAppPurchaseProcessor</c> was cancelled
        /// by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase resolution type could not be determined from the server's
        /// response. Typically used to indicate that the product was not valid
        /// and should therefore not be processed.
        /// </summary>
        InvalidProduct,
    }
}
