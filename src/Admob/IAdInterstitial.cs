namespace eliminatorias2022.Admob;

public interface IAdInterstitial
{
    // True when an ad was shown.
    bool ShowAd();
}
