namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface to provide an abstraction across different secure in app purchase mechanisms.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Procucts id associated with a purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records resolution of a custom in app purchase request.
        /// </summary>
        /// <param name="resolution">The resolution of the purchase flow.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
