using GoogleMobileAds.Common;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a native ad format.
    /// <para>
    /// </para>
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad whose assets are rendered by the Google mobile ads SDK.
        /// </summary>
        CustomTemplate,
    }
}
