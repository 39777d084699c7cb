namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad type to load.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Represents the template ads that uses native ad asset, e.g. image, to render the ad.
        /// </summary>
        CustomTemplate
    }
}
