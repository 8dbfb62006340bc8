using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event data raised when an ad request fails to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // Stores the reason for the failed ad request.
        public string Message { get; set; }
    }
}
