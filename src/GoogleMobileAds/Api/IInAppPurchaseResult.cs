namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of an in app purchase attempt.
    /// For example, handling a purchase report of $100 USD in the US:
    ///  InAppPurchaseResult {
    ///      ProductId = "com.example.SampleGame1", // The purchase item Id
    ///      OrderId = "GPA.1234-5678-90",          // Purchase transaction ID
    ///      DeveloperPayload = "payload"           // Optional developer payload
    ///  }
    /// </summary>
    /// <para>
    /// </para>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the purchase item ID.
        /// </summary>
        /// <para>
        /// </para>
        string ProductId { get; }

        /// <summary>
        /// Call when the application has succesfully handled the purchase to inform the AdController.
        /// </summary>
        /// <para>
        /// </para>
        void FinishPurchase();
    }
}
