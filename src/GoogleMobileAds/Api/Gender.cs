namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a user's gender.
    /// <para>
    /// </para>
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// User gender is unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// User is male.
        /// </summary>
        Male,
        /// <summary>
        /// User is female.
        /// </summary>
        Female
    }
}
