/*
 * Describes a completed purchase by its product id, which can be finished.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId
        {
            get;
        }

        void FinishPurchase();
    }
}
