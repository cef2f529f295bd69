using Android.Gms.Ads;
using eliminatorias2022.Admob;
using eliminatorias2022.Localization;
using eliminatorias2022.Pages;
using eliminatorias2022.PopUps;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Mopups.Services;
using Xunit;
using static eliminatorias2022.Tests.Phone;

namespace eliminatorias2022.Tests;

public class AppTests
{
    static readonly Color Primary = Color.FromArgb("#" + App.PrimaryColor), Secondary = Color.FromArgb("#" + App.SecondaryColor);

    [Fact]
    public void LaunchShowsHomeWithDefaults()
    {
        Launch();

        Assert.IsType<HomePage>(Shown);
        Assert.Equal(6, All<Frame>().Count(f => f.GestureRecognizers.Count > 0));
        Assert.Equal("Europa", Preferences.Get("continent", ""));
        Assert.Equal("America/Mexico_City", Preferences.Get("timezone", ""));
        Assert.Equal(47, Preferences.Get("timezoneindex", -1));
        Assert.False(App.ShowAds);
        Assert.Equal(411, App.ScreenWidth);
    }
}
