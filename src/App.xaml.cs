/*
 * Sets up the app at launch. The constructor starts a non-blocking request to a per-platform URL
 * that decides whether ads are shown, writes first-run defaults into Preferences, registers the
 * interstitial ad and localization services, applies a culture and then creates the shell. Static
 * fields hold ad unit ids, ad pacing numbers, the default time zone and colour values shared with
 * the rest of the app.
 */
using System;
using System.Net.Http;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using eliminatorias2022.Admob;
using eliminatorias2022.Localization;
using Microsoft.Maui.Storage;
using System.Globalization;

using eliminatorias2022.Platforms.Android;
using Microsoft.Maui.ApplicationModel;

namespace eliminatorias2022;

public partial class App : Application
{
    public static int WebViewWidth = 320;
    public static int ScreenWidth { set; get; }
    public static int AdCounter = 1;
    public static int PagesLoadedTillShowAd = 2;
    public static bool ShowAds = true;

    public static string BannerAndroidId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
    public static string BigBannerAndroidId = "YOUR_ANDROID_BIG_BANNER_AD_UNIT_ID";
    public static string InterstitialAndroidId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";

    public static string BanneriOSId = "YOUR_IOS_BANNER_AD_UNIT_ID";
    public static string BigBanneriOSId = "YOUR_IOS_BIG_BANNER_AD_UNIT_ID";
    public static string InterstitialiOSId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

    public static IAdInterstitial adInterstitial;

    public static string defaultTimeZone = "America/Mexico_City";
    /// <summary>
    /// Written together with defaultTimeZone on first run under the "timezoneindex" key.
    /// </summary>
    public static int defaultTimeZoneIndex = 47;

    /// <summary>
    /// Hex colour strings with no leading '#'.
    /// </summary>
    public static string PrimaryColor = "103c91";
    public static string SecondaryColor = "9fb1d3";
    public static string BackgroundColor = "e3e3e3";

    public App()
    {
        InitializeComponent();

        String Url = "";
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            Url = AppResources.iOSShowAdsUrl;
        }
        else if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            Url = AppResources.AndroidShowAdsUrl;
        }
        // Url stays empty on platforms other than iOS and Android, so ShowAds keeps its default of
        // true.
        if (!Url.Equals(""))
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                // The request is not awaited, so ShowAds stays true until the response arrives,
                // and the continuation runs off the UI thread.
                httpClient.GetStringAsync(Url).ContinueWith(request =>
                {
                    // A body of "false!abc" splits to "false", so ads are turned off. A failed
                    // request also turns them off, and Result is read only after a successful
                    // completion.
                    if (!request.IsCompletedSuccessfully || request.Result.Split('!')[0].Equals("false")){
                        ShowAds = false;
                    }
                    else
                    {
                        ShowAds = true;
                    }
                });
            }
            catch
            {
                // Catches only synchronous errors from starting the request, such as a malformed
                // URL.
                ShowAds = false;
            }
        }

        // Defaults are written only when a key is missing, so saved user choices survive restarts.
        if (!Preferences.ContainsKey("continent"))
        {
            Preferences.Set("continent", "Europa");
        }
        if (!Preferences.ContainsKey("timezone"))
        {
            Preferences.Set("timezone", defaultTimeZone);
        }
        if (!Preferences.ContainsKey("timezoneindex"))
        {
            Preferences.Set("timezoneindex", defaultTimeZoneIndex);
        }

        DependencyService.Register<IAdInterstitial, AdInterstitial>();
        adInterstitial = DependencyService.Get<IAdInterstitial>();

        DependencyService.Register<ILocalize, Localize>();
        if (DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.Android)
        {
            CultureInfo cultureInfo;
            // A saved language takes priority over the device culture.
            if (Preferences.ContainsKey("language"))
            {
                cultureInfo = new CultureInfo(Preferences.Get("language", "en"));

            }
            else
            {
                cultureInfo = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
            }
            // Set before AppShell is created so its pages are built with the chosen culture.
            AppResources.Culture = cultureInfo;
            DependencyService.Get<ILocalize>().SetLocale(cultureInfo);
        }
        MainPage = new AppShell();
    }

    protected async override void OnStart()
    {
        
    }


    protected override void OnSleep()
    {

    }

    protected override void OnResume()
    {


    }
}
