namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender used for demographic ad targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown Gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male Gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female Gender.
        /// </summary>
        Female
    }
}
