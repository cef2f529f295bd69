/*
 * Shows full-screen interstitial ads from Google Mobile Ads and holds at most one loaded ad. When
 * ads are on and nothing is loaded, ShowAd only starts a load and returns false. The load callback
 * stores the ad, and the next ShowAd shows it, drops it and starts loading another.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using eliminatorias2022.Admob;

namespace eliminatorias2022.Platforms.Android;

public class AdInterstitial : IAdInterstitial
{
    InterstitialAd interstitialAd;

    // Loads on first use: App creates this before MainActivity.instance is set.
    public bool ShowAd()
    {
        if (!App.ShowAds)
        {
            return false;
        }
        if (interstitialAd == null)
        {
            LoadAd();
            return false;
        }
        interstitialAd.Show(MainActivity.instance);
        // The field is cleared before LoadAd, so an ad that the callback stores during the load is
        // kept.
        interstitialAd = null;
        LoadAd();
        return true;
    }

    void LoadAd()
    {
        InterstitialAd.Load(MainActivity.instance, App.InterstitialAndroidId, new AdRequest.Builder().Build(), new LoadCallback(this));
    }

    class LoadCallback : InterstitialAdLoadCallback
    {
        readonly AdInterstitial owner;

        public LoadCallback(AdInterstitial owner)
        {
            this.owner = owner;
        }

        public override void OnAdLoaded(InterstitialAd interstitialAd)
        {
            owner.interstitialAd = interstitialAd;
        }
    }
}
