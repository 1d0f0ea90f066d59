using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad failed to load event args.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public String Message { get; set; }
    }
}
