using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This class contains all the information for describing an ad failed to
    /// load event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message describing the ad failed to load event.
        /// </summary>
        public string Message { get; set; }
    }
}
