namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An in app purchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The SKU of an in app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes a purchase.
        /// </summary>
        void FinishPurchase();
    }
}
