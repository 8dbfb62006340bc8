namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The resolution of an in app purchase process.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// In app purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// In app purchase is complete and the resource that was being purchased is unlocked.
        /// </summary>
        Success,

        /// <summary>
        /// In app request was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product being purchased cannot be purchased either because it doesn't exist or is
        /// is some how unavailable to purchase.
        /// </summary>
        InvalidProduct
    }
}
