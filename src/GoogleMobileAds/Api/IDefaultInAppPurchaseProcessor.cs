namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The default in-app purchase callback.
    /// </summary>
    /// <para>
    /// </para>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in-app purchase results.
        /// </summary>
        /// <param name="result">Result of the in-app purchase.</param>
        /// <para>
        /// </para>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Checks if InApp purchase is a verified purchase.
        /// </summary>
        /// <param name="sku">Sku.</param>
        /// <para>
        /// </para>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <para>
        /// </para>
        string AndroidPublicKey { get; }
    }
}
