namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processes and validates a custom in app purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Starts processing the provided ICustomInAppPurchase in app purchase to purchase the item
        /// associated with a purchase request.
        /// </summary>
        /// <param name="purchase">An ICustomInAppPurchase in app purchaser to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
