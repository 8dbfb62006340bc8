namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A template defined native ad.
        /// </summary>
        CustomTemplate
    }
}
