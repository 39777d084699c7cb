namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface defines handler for custom in-apps purchase callbacks that may be
    /// implemented to be called when a Google Play transaction completes and should
    /// be used to grant the user a reward.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// This method is called when an InAppPurchase from Google Mobile Ads SDK succeeds
        /// and requires a custom resolution, such as a custom Play Billing In App Purchase.
        /// </summary>
        /// <param name="purchase">Custom Play billing in-app purchase</param>
        void ProcessInAppPurchase (ICustomInAppPurchase purchase);
    }
}
