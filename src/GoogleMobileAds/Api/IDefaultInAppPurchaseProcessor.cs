namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Determines whether a purchase is valid or not, processes the valid purchases, and reports
    /// the status of a processed purchase.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Reports a completed purchase.
        /// </summary>
        /// <param name="result">A completed in app purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether a purchased item is valid or not. This should perform actions  like
        /// validating the purchase on the client side or server side to determine whether the
        /// purchase is valid or not.
        /// </summary>
        /// <returns>True if the purchase is valid, false otherwise.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// An Android public key that will be used to validate in app purchases.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
