namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface defines an InAppPurchase result object associated with a Google Play
    /// in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID(SKU key) associated with the purchase result.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Tells Google Mobile Ads Android to finish the purchase and hide the overlay.
        /// </summary>
        void FinishPurchase ();
    }
}
