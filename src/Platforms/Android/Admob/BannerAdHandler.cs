/*
 * Android handler that creates an AdMob AdView for BannerAd. The standard banner size and its ad
 * unit are used unless AdSize is "MediumRectangle", which selects the larger size and a second
 * unit id. The mapper only carries the base view mappings, so AdSize is read just once, when the
 * native view is created.
 */
using Android.Gms.Ads;
using eliminatorias2022.Admob;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace eliminatorias2022.Platforms.Android.Admob
{
    internal class BannerAdHandler : ViewHandler<BannerAd, AdView>
    {
        public static IPropertyMapper<BannerAd, BannerAdHandler>
            PropertyMapper = new PropertyMapper<BannerAd, BannerAdHandler>(ViewHandler.ViewMapper);

        public BannerAdHandler() : base(PropertyMapper)
        {
        }

        /// <summary>
        /// The native ad view is disposed before the base class detaches it.
        /// </summary>
        protected override void DisconnectHandler(AdView platformView)
        {
            platformView.Dispose();
            base.DisconnectHandler(platformView);
        }

        protected override AdView CreatePlatformView()
        {
            var adSize = AdSize.Banner;
            string key = App.BannerAndroidId;
            // Any other value, null included, keeps the standard banner and its unit id.
            if (VirtualView.AdSize == "MediumRectangle")
            {
                adSize = AdSize.MediumRectangle;
                key = App.BigBannerAndroidId;
            }
            AdView adView = new AdView(Context); 
            adView.AdSize = adSize;
            adView.AdUnitId = key;
            // Loading starts right away, before the view is attached to a page.
            adView.LoadAd(new AdRequest.Builder().Build());
            return adView;
        }
    }
}
