/*
 * Shows a top-scorers table for the qualifying region stored in preferences by loading an embedded
 * page into the Scorers view. The constructor picks one of six fixed addresses by the stored
 * region, with "Europa" as the default when none is stored. It passes the chosen address with
 * App.WebViewWidth and a height of 341. Unlike the round page, these addresses carry a fixed
 * timezone in their query rather than the stored timezone preference.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using eliminatorias2022.Localization;

namespace eliminatorias2022.Pages
{
    public partial class ScorersPage : ContentPage
    {
        public ScorersPage()
        {
            // InitializeComponent creates the named Scorers element used by every case below, so
            // it has to run before the switch.
            InitializeComponent();

            // The region is read once, at construction. A stored value that matches none of the
            // six labels reaches no case and leaves the Scorers view without a source.
            var continent = Preferences.Get("continent", "Europa");
            switch (continent)
            {
                case "Europa":
                    // The six addresses differ chiefly in the competition path segment and the
                    // country parameter. The rest of each query is the same fixed layout and
                    // styling string.
                    string euSource = "https://www.fctables.com/worldcupqualificationeu/iframe=/?type=top-scorers&lang_id=2&country=689&stage=&team=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=341&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    // 341 matches the height=341 requested in the query. The width comes from
                    // App.WebViewWidth rather than from width=320 in the query.
                    Scorers.SetWebView(euSource, App.WebViewWidth, 341);
                    break;
                case "Sudamerica":
                    string saSource = "https://www.fctables.com/worldcupqualificationsouthamerica/iframe=/?type=top-scorers&lang_id=2&country=694&stage=&team=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=341&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Scorers.SetWebView(saSource, App.WebViewWidth, 341);
                    break;
                case "Norteamerica":
                    string naSource = "https://www.fctables.com/worldcupqualificationconcacaf/iframe=/?type=top-scorers&lang_id=2&country=690&stage=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=341&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Scorers.SetWebView(naSource, App.WebViewWidth, 341);
                    break;
                case "Africa":
                    string afSource = "https://www.fctables.com/worldcupqualificationafrica/iframe=/?type=top-scorers&lang_id=2&country=692&stage=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=341&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Scorers.SetWebView(afSource, App.WebViewWidth, 341);
                    break;
                case "Asia":
                    string asSource = "https://www.fctables.com/worldcupqualificationasia/iframe=/?type=top-scorers&lang_id=2&country=691&stage=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=341&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Scorers.SetWebView(asSource, App.WebViewWidth, 341);
                    break;
                // This is the last recognised region. Since there is no default case, other values
                // fall through without loading anything.
                case "Oceania":
                    string ocSource = "https://www.fctables.com/worldcupqualificationoceania/iframe=/?type=top-scorers&lang_id=2&country=693&stage=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=341&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF";
                    Scorers.SetWebView(ocSource, App.WebViewWidth, 341);
                    break;
            }
        }
    }
}
