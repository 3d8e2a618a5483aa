namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of a custom in-app purchase attempt.
    /// </summary>
    /// <para>
    /// </para>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the purchase item ID.
        /// </summary>
        /// <para>
        /// </para>
        string ProductId { get; }

        /// <summary>
        /// Records the purchase resolution.
        /// </summary>
        /// <para>
        /// </para>
        /// <param name="resolution">The resolution of an in-app purchase attempt.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
