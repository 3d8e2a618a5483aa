namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A custom in-app purchase callback.
    /// </summary>
    /// <para>
    /// </para>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Attempts to process a purchase.
        /// </summary>
        /// <param name="purchase"></param>
        /// <para>
        /// </para>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
