/*
 * Declares a purchase that carries a product id and can record its resolution.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId
        {
            get;
        }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
