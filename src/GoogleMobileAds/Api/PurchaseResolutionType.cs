namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The resolution of an in-app purchase attempt.
    /// </summary>
    /// <para>
    /// </para>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// An error occurred that prevented the purchase attempt.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase attempt was successful.
        /// </summary>
        Success,

        /// <summary>
        /// The user cancelled the attempt.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase attempt failed because the product is invalid.
        /// </summary>
        /// <para>
        /// </para>
        InvalidProduct
    }
}
