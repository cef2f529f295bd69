using Microsoft.Maui.Controls;

namespace eliminatorias2022.Admob;

public class BannerAd : View
{
    // "Banner" or "MediumRectangle", read by BannerAdHandler.
    public string AdSize { get; set; }
}
