namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A Custom Play billing in-app purchase. This defines a purchase that may be called
    /// after the user has confirmed they would like to purchase the associated item inside
    /// the app.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Called when a custom play resolution hit on a purchase.
        /// </summary>
        /// <param name="resolution">Custom Google Play Billing resolution.</param>
        void RecordResolution (PurchaseResolutionType resolution);
    }
}
