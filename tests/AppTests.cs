/*
 * Drives the whole app through Phone's helpers: each test launches it fresh, moves by Shell routes
 * or by clicking buttons and tapping continent frames, then checks the shown views, saved
 * Preferences, the URLs the web views load and the lines written to Console. The static App
 * fields, Preferences, MopupService and Shell.Current carry over between tests, so every test
 * starts with a Launch that resets them, and the assembly disables parallel test runs. Launch
 * leaves ads off, while LaunchWithAdsSwitch serves the switch text and turns them on.
 */
using System.Globalization;
using System.Web;
using Android.Gms.Ads;
using eliminatorias2022.Admob;
using eliminatorias2022.Localization;
using eliminatorias2022.Pages;
using eliminatorias2022.Platforms.Android;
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
    /// <summary>
    /// App stores its colours as hex without '#', so it is prepended; Secondary marks the chosen
    /// continent and Primary all the others.
    /// </summary>
    static readonly Color Primary = Color.FromArgb("#" + App.PrimaryColor), Secondary = Color.FromArgb("#" + App.SecondaryColor);

    /// <summary>
    /// These are translation keys in the order the buttons appear; the buttons show translated
    /// names, so the tests pass each key through TranslateExtension.ProvideValue before searching.
    /// </summary>
    static string[] Continents => ["Europa", "Asia", "Sudamerica", "Norteamerica", "Oceania", "Africa"];

    static string[] Buttons(Element root = null) => All<Button>(root).Select(b => b.Text).ToArray();

    /// <summary>
    /// The "//" makes an absolute route, which the Shell trims before matching it to a
    /// ShellContent's Route.
    /// </summary>
    static void Go(string route) => Shell.Current.GoToAsync("//" + route);

    [Fact]
    public void LaunchShowsHomeWithDefaults()
    {
        Launch();

        Assert.IsType<HomePage>(Shown);
        Assert.Equal("Europa", Preferences.Get("continent", ""));
        Assert.Equal("America/Mexico_City", Preferences.Get("timezone", ""));
        // 47 is the position of America/Mexico_City in the time zone list that the picker uses.
        Assert.Equal(47, Preferences.Get("timezoneindex", -1));
        // Launch serves no ads switch, so the app reads it as off; 411 is the screen width the app
        // records at launch.
        Assert.False(App.ShowAds);
        Assert.Equal(411, App.ScreenWidth);
    }

    [Fact]
    public void HomeShowsLanguageContinentsAndButtons()
    {
        Launch();

        Assert.Equal("english.png", All<Image>().First().Source.ToString());
        Assert.Contains("English", Texts());
        // With the default continent, only Europa, the first button, is Secondary.
        Assert.Equal([Secondary, Primary, Primary, Primary, Primary, Primary], Continents.Select(c => Continent(TranslateExtension.ProvideValue(c)).BackgroundColor));
        Assert.Equal(["Language", "Positions", "Scorers", "Round"], Buttons());
    }

    [Fact]
    public void ChoosingAContinentMarksItSavesItAndRebuildsTheShell()
    {
        Launch();
        Go("SelectContinent");
        var page = Shown;
        var shell = Shell.Current;

        Tap(Continent("Asia", page));

        // The old page object, captured before the tap, reflects the choice at once, even though
        // the whole Shell is replaced next.
        Assert.Equal([Primary, Secondary, Primary, Primary, Primary, Primary], Continents.Select(c => Continent(TranslateExtension.ProvideValue(c), page).BackgroundColor));
        Assert.Equal("Asia", Preferences.Get("continent", ""));
        Assert.NotSame(shell, Shell.Current);
        Assert.Equal(Secondary, Continent("Asia").BackgroundColor);

        // The discarded shell's pages no longer take the messages.
        Tap(Continent("Oceania"));
        // Asia is still marked on the old page after Oceania is chosen on the new shell.
        Assert.Equal(Secondary, Continent("Asia", page).BackgroundColor);
    }

    [Fact]
    public void PositionsShowsTheContinentsTables()
    {
        Launch();
        Click("Positions");

        Assert.IsType<PositionsPage>(Shown);
        // Europa has nine groups, and each gets its own table web view.
        Assert.Equal(9, Urls().Length);
        Assert.All(Urls(), u => Assert.Contains("worldcupqualificationeu/iframe/?type=table", u));
    }

    [Fact]
    public void ScorersShowsTheContinentsTopScorers()
    {
        Launch();
        Click("Scorers");

        Assert.Contains("worldcupqualificationeu/iframe=/?type=top-scorers", Assert.Single(Urls()));
    }

    [Fact]
    public void RoundShowsTheFixturesInTheChosenTimeZone()
    {
        Launch();
        Click("Round");

        // The query is checked exactly up to the timezone, which comes from the saved preference.
        Assert.Contains("type=league-scores&lang_id=2&country=689&stage=&timezone=America/Mexico_City&", Assert.Single(Urls()));
    }

    [Fact]
    public void WebViewWithLoaderShowsTheLoaderWhileLoadingAndCancelsLinksOutOfTheIframe()
    {
        Launch();
        Go("RoundPage");
        var webView = All<WebView>().Single();
        var loader = All<ActivityIndicator>().Single();
        Assert.True(webView.IsVisible && !loader.IsVisible && !loader.IsRunning);
        var cancelled = new List<bool>();
        // This handler is added after the app's own, so it records the Cancel value the app has
        // already set: a link without /iframe/ is cancelled and one with it is not.
        webView.Navigating += (_, e) => cancelled.Add(e.Cancel);
        webView.Load("https://www.fctables.com/team/");
        webView.Load("https://www.fctables.com/y/iframe/");
        Assert.Equal([true, false], cancelled);

        // A fresh WebViewWithLoader that is never shown, loaded by hand to watch its state during
        // Navigating and after Navigated.
        var view = new WebViewWithLoader();
        var whileLoading = new List<bool>();
        webView = All<WebView>(view).Single();
        loader = All<ActivityIndicator>(view).Single();
        webView.Navigating += (_, e) => whileLoading.Add(loader.IsVisible && loader.IsRunning && !webView.IsVisible);
        webView.Load("https://www.fctables.com/x/iframe/");
        Assert.Equal([true], whileLoading);
        Assert.True(webView.IsVisible && !loader.IsVisible);
    }

    [Fact]
    public void ConfigurationShowsTimeZoneVersionAndLanguage()
    {
        Launch();
        Go("ConfigurationPage");

        // The picker starts on the saved time zone.
        Assert.Equal("America/Mexico_City", All<Picker>().Single().SelectedItem);
        Assert.Contains("Version: 1.0 Build: 1", Texts());
        Assert.Contains("English", Texts());
        Assert.Equal("english.png", All<Image>().Single().Source.ToString());
    }

    [Fact]
    public void TimeZonePickerSavesOnlyAnotherZoneAndReturnsToConfiguration()
    {
        Launch();
        Go("ConfigurationPage");
        var picker = All<Picker>().Single();
        var shell = Shell.Current;

        // Picking another zone rebuilds the shell, saves the zone and shows ConfigurationPage
        // again.
        picker.SelectedIndex = picker.Items.IndexOf("Europe/London");
        Assert.NotSame(shell, Shell.Current);
        Assert.Equal("Europe/London", Preferences.Get("timezone", ""));
        Assert.IsType<ConfigurationPage>(Shown);

        shell = Shell.Current;
        var chosen = All<Picker>().Single();
        // Both changes fire SelectedIndexChanged, because each differs from the previous index: -1
        // gives a null SelectedItem and the second picks the zone already saved, and neither
        // replaces the shell.
        chosen.SelectedIndex = -1;
        chosen.SelectedIndex = picker.Items.IndexOf("Europe/London");
        Assert.Same(shell, Shell.Current);

        Go("RoundPage");
        // The new zone reaches the fixtures URL.
        Assert.Contains("timezone=Europe/London&", Urls().Single());
    }

    [Fact]
    public void LanguagePopupSetsTheLanguageAndCloses()
    {
        Launch();
        Click("Language");
        var popup = Assert.IsType<LanguageSelectorPopUp>(MopupService.Instance.PopupStack.Single());
        var list = All<ListView>(popup).Single();
        // The rows are built from the list's ItemTemplate, one label per language, so index 6 is
        // Spanish.
        Assert.Equal(["English", "Italian", "French", "German", "Dutch", "Portuguese", "Spanish"], list.CreateRows().SelectMany(r => Texts(r)));

        // Tapping Spanish closes the popup, saves "es", switches the UI culture and retranslates
        // every text, as the following asserts show.
        list.NotifyRowTapped(6);

        Assert.Empty(MopupService.Instance.PopupStack);
        Assert.Equal("es", Preferences.Get("language", ""));
        Assert.Equal("es", CultureInfo.CurrentUICulture.Name);
        Assert.Equal("Inicio", Shown.Title);
        Assert.Equal(["Idioma", "Posiciones", "Goleadores", "Fecha"], Buttons());

        Go("ConfigurationPage");
        Click("Idioma");
        // The popup's language names are translated too, so English appears as Inglés.
        Assert.Contains("Inglés", All<ListView>(MopupService.Instance.PopupStack.Single()).Single().CreateRows().SelectMany(r => Texts(r)));
        Click("Cerrar", MopupService.Instance.PopupStack.Single());
        Assert.Empty(MopupService.Instance.PopupStack);
    }

    [Fact]
    public void ShareAndRateOpenTheStoreLinks()
    {
        Launch();
        Go("ConfigurationPage");

        // Output captures Console writes made during the click; the share sheet and the browser
        // appear here as tagged lines.
        Assert.Contains($"[share sheet] {AppResources.ShareText} {AppResources.AndroidAppLink}", Output(() => Click("Share the app")));
        Assert.Contains($"[browser] {AppResources.AndroidRateAppLink}", Output(() => Click("Rate the app")));
    }

    [Fact]
    public void AnInterstitialShowsAtTheThirdCountedNavigation()
    {
        // Start sets AdCounter to 1; after these navigations, clicking Round shows the
        // interstitial and the count returns to 0.
        LaunchWithAdsSwitch("true!", showAds: true);
        Click("Positions");
        Go("HomePage");
        Click("Scorers");
        Go("HomePage");

        Assert.Contains($"[ad] interstitial {App.InterstitialAndroidId} shown", Output(() => Click("Round")));
        Assert.Equal(0, App.AdCounter);
    }

    [Fact]
    public void InterstitialCountRestartsAndIsOffWithAdsOff()
    {
        LaunchWithAdsSwitch("true!", showAds: true);
        foreach (var route in new[] { "PositionsPage", "ScorersPage", "HomePage", "SelectContinent", "ConfigurationPage" }) Go(route);
        // Starting from 1, these five routes leave the count at 2, and RoundPage then shows the ad
        // and resets it.
        Assert.Equal(2, App.AdCounter);
        Go("RoundPage");
        Assert.Equal(0, App.AdCounter);
        Go("PositionsPage");
        Go("PositionsPage");
        // From 0, two navigations to PositionsPage bring the count to 2 and a third resets it.
        Assert.Equal(2, App.AdCounter);
        Go("PositionsPage");
        Assert.Equal(0, App.AdCounter);

        // A plain Launch turns ads off: six navigations print no interstitial and leave the count
        // at 2.
        Launch();
        var output = Output(() => { for (int i = 0; i < 6; i++) Go("PositionsPage"); });
        Assert.DoesNotContain("interstitial", output);
        Assert.Equal(2, App.AdCounter);
    }

    [Fact]
    public void AdsSwitchReadsTheTextBeforeTheFirstBang()
    {
        // Only "false", the text before the first '!', decides the switch, so the "true" after it
        // is ignored.
        LaunchWithAdsSwitch("false!true", showAds: false);
        Assert.False(App.ShowAds);
        LaunchWithAdsSwitch("true!", showAds: true);
        Assert.True(App.ShowAds);
        // With no switch served, ads stay off.
        Launch();
        Assert.False(App.ShowAds);
    }

    [Fact]
    public void EachBannerAdLoadsItsAdUnit()
    {
        Launch();
        Go("PositionsPage");

        // Renderer connected a handler to each BannerAd when the page was shown, and its
        // PlatformView is the AdView; the medium rectangle comes before the banner on this page.
        var ads = All<BannerAd>().Select(a => (AdView)a.Handler.PlatformView).ToArray();
        Assert.Equal([App.BigBannerAndroidId, App.BannerAndroidId], ads.Select(a => a.AdUnitId));
        Assert.Equal([AdSize.MediumRectangle, AdSize.Banner], ads.Select(a => a.AdSize));
    }

    [Fact]
    public void TextsShowThePhonesLanguage()
    {
        // A Spanish phone locale gives Spanish texts, while Japanese, which has no translation,
        // falls back to English.
        Launch("es-MX");

        Assert.Equal("Inicio", Shown.Title);
        // The home page's labels, in tree order, are the language name and then the six
        // continents.
        Assert.Equal(["Español", "Europa", "Asia", "Sudamérica", "Norteamérica", "Oceanía", "África"], Texts());
        Assert.Equal("Posiciones", Shell.Current.Items[2].Title);

        Launch("ja-JP");
        Assert.Equal("Home", Shown.Title);
        Assert.Equal("English", Texts()[0]);
    }

    [Fact]
    public void CultureRules()
    {
        // The saved language "de" wins over the fr-FR phone locale.
        Launch("fr-FR", "de");
        Assert.Equal("de", CultureInfo.CurrentUICulture.Name);
        Assert.Equal("Deutsch", Texts()[0]);
        // The saved language is cleared first, so the mapping below comes only from the phone
        // culture.
        Preferences.Clear();
        foreach (var (phone, culture) in new[] { ("ms-MY", "ms"), ("in-ID", "id-ID"), ("gsw-CH", "de-CH"), ("pt-BR", "pt-BR") })
        {
            CultureInfo.CurrentUICulture = new CultureInfo(phone);
            Assert.Equal(culture, new Localize().GetCurrentCultureInfo().Name);
        }

        // Initials without a language, such as "ja", give English.
        Assert.Equal(["English", "Italian", "French", "German", "Dutch", "Portuguese", "Spanish", "English"],
            new[] { "en", "it", "fr", "de", "nl", "pt", "es", "ja" }.Select(TranslateExtension.GetLanguageFromInitials));
        // A key with no translation comes back as the key itself.
        Assert.Equal("NoSuchKey", TranslateExtension.ProvideValue("NoSuchKey"));
    }

    [Fact]
    public void EachContinentShowsItsTablesScorersAndFixtures()
    {
        // For each continent, the fctables path segment and the stage ids in the order the tables
        // are shown.
        var expected = new Dictionary<string, (string Url, int[] Stages)>
        {
            ["Europa"] = ("worldcupqualificationeu", [31608, 31609, 31610, 31611, 31612, 31613, 31614, 31615, 31616]),
            ["Sudamerica"] = ("worldcupqualificationsouthamerica", [37169]),
            ["Norteamerica"] = ("worldcupqualificationconcacaf", [38847, 38848, 38849, 38850, 38852, 38851]),
            ["Africa"] = ("worldcupqualificationafrica", [37560, 37561, 37562, 37563, 37564, 37566, 37567, 37559, 37565]),
            ["Asia"] = ("worldcupqualificationasia", [37570, 37572, 37569, 37573, 37574, 37575, 37576, 37571, 37577]),
            ["Oceania"] = ("worldcupqualificationoceania", [10852, 10853]),
        };
        foreach (var (continent, (url, stages)) in expected)
        {
            Launch();
            Go("SelectContinent");
            Tap(Continent(TranslateExtension.ProvideValue(continent)));

            Go("PositionsPage");
            // Each URL is cut after "country=" and compared with the base URL, one entry per
            // stage, which also checks the number of tables.
            Assert.Equal(stages.Select(s => $"https://www.fctables.com/{url}/iframe/?type=table&lang_id=2&country="), Urls().Select(u => u[..u.IndexOf("country=")] + "country="));
            // Splitting on '&' makes the fourth part the stage, as in
            // type=table&lang_id=2&country=...&stage=31608.
            Assert.Equal(stages.Select(s => "stage=" + s), Urls().Select(u => u.Split('&')[3]));
            // Each web view must be at least as tall as the height that its URL asks the iframe
            // for.
            Assert.All(All<WebView>(), w => Assert.True(w.HeightRequest >= int.Parse(HttpUtility.ParseQueryString(((UrlWebViewSource)w.Source).Url)["height"]), "A table is cut off"));
            Go("ScorersPage");
            Assert.StartsWith($"https://www.fctables.com/{url}/iframe=/?type=top-scorers", Urls().Single());
            Go("RoundPage");
            Assert.StartsWith($"https://www.fctables.com/{url}/iframe/?type=league-scores", Urls().Single());
        }
    }

    [Fact]
    public void FlyoutOpensWithTheEntriesAndItsHeaderButtonClosesIt()
    {
        Launch();
        Shell.Current.FlyoutIsPresented = true;

        // Six entries in flyout order, so Items[2] is the Positions entry checked in
        // TextsShowThePhonesLanguage.
        Assert.Equal(["HomePage", "SelectContinent", "PositionsPage", "ScorersPage", "RoundPage", "ConfigurationPage"], Shell.Current.Items.Select(i => i.Route));
        Assert.Equal(["Home", "Select continent", "Positions", "Scorers", "Round", "Settings"], Shell.Current.Items.Select(i => i.Title));
        // The header is built from its template when the flyout opens; its close button is the one
        // with the close.png image.
        All<Button>(Shell.Current.FlyoutHeader).Single(b => b.ImageSource.ToString() == "close.png").SendClicked();
        Assert.False(Shell.Current.FlyoutIsPresented);
    }
}
