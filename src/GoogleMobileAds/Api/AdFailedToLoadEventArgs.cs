using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Message stays null unless whoever raises the event assigns it.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public string Message { get; set; }
    }
}
