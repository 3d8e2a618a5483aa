using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Ad loader client interface
    /// </summary>
    internal interface IAdLoaderClient
    {
        // GENERAL events -----

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Failures arrive through OnAdFailedToLoad. A loaded ad arrives through
        /// OnCustomNativeTemplateAdLoaded.
        /// </summary>
        void LoadAd(AdRequest request);

        // GENERAL events -----

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
    
    }
}
