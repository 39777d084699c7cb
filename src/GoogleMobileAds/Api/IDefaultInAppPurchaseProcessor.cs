namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface defines handler for in-apps purchase callbacks for the default
    /// Google Play billing that may be implemented to be called when a Google Play transaction
    /// completes and should be used to grant the user a reward.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// The Android public key used to validate in-app purchase.
        /// </summary>
        /// <value>The public key.</value>
        string AndroidPublicKey { get;  }

        /// <summary>
        /// Decides whether in-app purchase with specified SKU is valid or not.
        /// </summary>
        /// <returns><c>true</c> if valid purchase; otherwise, <c>false</c>.</returns>
        /// <param name="sku">SKU.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// This method is called when a default Google Play purchase has completed after validation
        /// of signature and sku.
        /// </summary>
        /// <param name="result">Default Google Play Purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }
}
