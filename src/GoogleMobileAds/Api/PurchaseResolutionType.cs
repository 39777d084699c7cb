using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enum is used to record whether the custom Google Play in-app purchase
    /// was successful. The resolution type will be returned to our endpoint and used for reporting.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The user did not confirm the purchase.
        /// </summary>
        Failure,

        /// <summary>
        /// The user confirmed the purchase.
        /// </summary>
        Success,

        /// <summary>
        /// The user cancelled donation.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product ID is invalid.
        /// </summary>
        InvalidProduct,
    }
}
