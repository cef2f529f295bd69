/*
 * Builds the address of an embedded league-scores table for the qualifying region stored in
 * preferences and loads it into the page's Fixture view. The region is read once, in the
 * constructor, so a changed preference only shows up on a newly created page. The stored
 * "timezone" preference, or App.defaultTimeZone when none is stored, is inserted into each address
 * as its timezone query parameter.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using eliminatorias2022.Localization;

namespace eliminatorias2022.Pages
{
    public partial class RoundPage : ContentPage
    {
        public RoundPage()
        {
            // InitializeComponent must run first because it creates the Fixture element that every
            // case below calls; before it, Fixture is not yet assigned.
            InitializeComponent();

            // "Europa" is used only when no "continent" key is stored. A stored value that matches
            // none of the six exact, case-sensitive labels below falls through the switch, so no
            // source is set and the view stays empty.
            var continent = Preferences.Get("continent", "Europa");
            switch (continent)
            {
                case "Europa":
                    // All six addresses follow the same pattern: two fixed halves joined around
                    // the stored timezone. They differ only in the competition path segment and
                    // the country parameter. For example, a stored "America/Bogota" gives
                    // "...&timezone=America/Bogota&time=24...".
                    string euSource = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=league-scores&lang_id=2&country=689&stage=&timezone="
                                    + Preferences.Get("timezone", App.defaultTimeZone)
                                    + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&scoreb=222325&scorefc=FFFFFF&sgdcoreb=222325&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    // The 440 passed here matches height=440 in the query. The view's width comes
                    // from App.WebViewWidth, not from the width=320 in the query.
                    Fixture.SetWebView(euSource, App.WebViewWidth, 440);
                    break;
                case "Sudamerica":
                    string saSource = "https://www.fctables.com/worldcupqualificationsouthamerica/iframe/?type=league-scores&lang_id=2&country=694&stage=&timezone="
                                    + Preferences.Get("timezone", App.defaultTimeZone)
                                    + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&scoreb=222325&scorefc=FFFFFF&sgdcoreb=222325&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Fixture.SetWebView(saSource, App.WebViewWidth, 440);
                    break;
                case "Norteamerica":
                    string naSource = "https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=league-scores&lang_id=2&country=690&stage=&timezone="
                                    + Preferences.Get("timezone", App.defaultTimeZone)
                                    + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&scoreb=222325&scorefc=FFFFFF&sgdcoreb=222325&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Fixture.SetWebView(naSource, App.WebViewWidth, 440);
                    break;
                case "Africa":
                    string afSource = "https://www.fctables.com/worldcupqualificationafrica/iframe/?type=league-scores&lang_id=2&country=692&stage=&timezone="
                                    + Preferences.Get("timezone", App.defaultTimeZone)
                                    + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&scoreb=222325&scorefc=FFFFFF&sgdcoreb=222325&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Fixture.SetWebView(afSource, App.WebViewWidth, 440);
                    break;
                case "Asia":
                    string asSource = "https://www.fctables.com/worldcupqualificationasia/iframe/?type=league-scores&lang_id=2&country=691&stage=&timezone="
                                    + Preferences.Get("timezone", App.defaultTimeZone)
                                    + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&scoreb=222325&scorefc=FFFFFF&sgdcoreb=222325&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Fixture.SetWebView(asSource, App.WebViewWidth, 440);
                    break;
                // This is the last recognised region. Nothing follows the switch, so any other
                // value leaves Fixture untouched.
                case "Oceania":
                    string ocSource = "https://www.fctables.com/worldcupqualificationoceania/iframe/?type=league-scores&lang_id=2&country=693&stage=&timezone="
                                    + Preferences.Get("timezone", App.defaultTimeZone)
                                    + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&scoreb=222325&scorefc=FFFFFF&sgdcoreb=222325&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Fixture.SetWebView(ocSource, App.WebViewWidth, 440);
                    break;
            }
        }
    }
}
