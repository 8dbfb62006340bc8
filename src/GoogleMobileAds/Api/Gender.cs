namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender for the AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Exposed to allow Gender to be assigned a null value. An ad request with
        /// Gender.Unknown will be treated the same as one without Gender assigned.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
