namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Represent Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Represent Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Represent Female gender.
        /// </summary>
        Female
    }
}
