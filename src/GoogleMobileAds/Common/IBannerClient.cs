/*
 * Declares two internal contracts: one for raising ad lifecycle events, where only a load failure
 * carries a message, and one for managing a single banner view.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }

    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// The banner is built once here with its unit, size and screen position; the load, show,
        /// hide and destroy calls take no banner argument.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
