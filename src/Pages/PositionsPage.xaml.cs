/*
 * Builds a standings screen. It reads the saved "continent" preference and fills the page's
 * VerticalStack with embedded web views, each pointing at a remote HTML table. The constructor
 * picks exactly one Create* method through a string switch. Each of those methods repeats the same
 * four steps per table: create a new WebViewWithLoader, pass it a URL plus App.WebViewWidth and a
 * fixed height, give it a 10-unit bottom margin, and append it to the stack. The shared field wv
 * only points at the view currently being set up. The stack's children keep every view alive and
 * set the on-screen order.
 */
using eliminatorias2022.Admob;

namespace eliminatorias2022.Pages;

public partial class PositionsPage : ContentPage
{
    /// <summary>
    /// Scratch reference reused by every Create* method; after construction it holds the last table
    /// added. Reassigning it does not remove earlier views, because VerticalStack.Children already
    /// holds references to them.
    /// </summary>
    WebViewWithLoader wv;

    /// <summary>
    /// Does the whole layout in one pass: load the XAML, read the preference, then add the tables
    /// for that one region. The preference is read only here, so the set of tables is chosen once,
    /// when the page is constructed.
    /// </summary>
    public PositionsPage()
    {
        // Must run first. It creates VerticalStack from the XAML, and every Create* method appends
        // to it, so calling any of them earlier would find the stack still null.
        InitializeComponent();
        // Preferences.Get returns the stored string, or "Europa" when the key has never been
        // written, so a first run shows the European tables. The key "continent" must match the
        // key used wherever the preference is saved.
        string continent = Preferences.Get("continent", "Europa");
        // Matching is exact and case-sensitive. For example, a stored "europa" or "Sudamérica"
        // reaches none of the cases below and falls through to default.
        switch (continent)
        {
            case "Europa":
                // Each case calls exactly one builder and then breaks, so tables from two regions
                // never end up in the same stack.
                CreateEuropa();
                break;
            case "Sudamerica":
                // One of the two regions with a single-view or two-view layout; see the builder
                // for its sizes.
                CreateSudamerica();
                break;
            case "Norteamerica":
                // Builds six tables; the other multi-table regions build nine, except Oceania with
                // two.
                CreateNorteamerica();
                break;
            case "Africa":
                CreateAfrica();
                break;
            case "Asia":
                CreateAsia();
                break;
            case "Oceania":
                CreateOceania();
                break;
            // An unrecognized value adds nothing, leaving VerticalStack with only what the XAML
            // declares. No fallback region is chosen and no error is raised.
            default:
                break;
        }   
    }

    /// <summary>
    /// Adds nine tables, all with height 197. The nine URLs are identical except for the stage
    /// value in the query string. To add or replace a table, copy one four-line block and change
    /// only that value.
    /// </summary>
    private void CreateEuropa()
    {
        // Each table gets its own instance, so the stack ends this method with nine separate
        // children rather than one view loaded nine times.
        wv = new WebViewWithLoader();
        // The third argument, 197, repeats the height value in the query string. The width
        // argument comes from App.WebViewWidth, while the URL's own width value is the literal 320
        // and does not follow it.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31608&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        // Thickness(0, 0, 0, 10) sets left, top, right and bottom, so only a 10-unit gap below
        // each table separates it from the next. The last table in the stack keeps that gap as
        // well.
        wv.Margin = new Thickness(0, 0, 0, 10);
        // Children.Add appends, so the tables appear top to bottom in the order these blocks run.
        VerticalStack.Children.Add(wv);
        // Overwrites wv with a fresh view. The previous view stays on screen because the stack now
        // owns a reference to it.
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31609&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        // Same pattern as above; only the stage value in the URL differs from the first block.
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31610&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31611&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31612&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31613&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31614&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31615&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=2&country=689&stage=31616&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        // Last append in this method; from here on, wv refers to the ninth European table.
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Adds a single, taller table with height 297, the same value as in its URL, so this region
    /// shows one view instead of a list.
    /// </summary>
    private void CreateSudamerica()
    {
        wv = new WebViewWithLoader();
        // Compared with the European URLs, the path and the country value differ; the display
        // options after them are the same text apart from the height value.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationsouthamerica/iframe/?type=table&lang_id=2&country=694&stage=37169&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=297&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      297);
        // Uses the same 10-unit bottom margin as the other regions, so spacing stays consistent
        // even with only one child.
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Adds six tables of height 194 whose URLs differ only in the stage value. The path and
    /// country value are shared by all six.
    /// </summary>
    private void CreateNorteamerica()
    {
        wv = new WebViewWithLoader();
        // The URL's height value, 194, is passed again as the third argument, so the view's
        // requested size and the embedded table's height value agree.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=table&lang_id=2&country=690&stage=38847&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=194&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      194);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=table&lang_id=2&country=690&stage=38848&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=194&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      194);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=table&lang_id=2&country=690&stage=38849&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=194&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      194);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=table&lang_id=2&country=690&stage=38850&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=194&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      194);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        // Placement follows call order, not the numeric stage value. The block with stage 38852
        // runs before the one with 38851, so it appears above it. Swapping these two blocks swaps
        // the two tables on screen.
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=table&lang_id=2&country=690&stage=38852&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=194&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      194);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationconcacaf/iframe/?type=table&lang_id=2&country=690&stage=38851&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=194&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      194);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Adds nine tables whose URLs share one path and country value and differ only in the stage
    /// value. Each view is given the height argument 197.
    /// </summary>
    private void CreateAfrica()
    {
        // Same create, configure, margin, append sequence as every other block; wv is reassigned
        // nine times in this method.
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37560&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37561&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37562&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37563&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37564&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37566&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37567&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        // Stage 37559 is appended eighth, after 37567, and 37565 comes last. The screen order is
        // therefore the order of these blocks, not the ascending stage values.
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37559&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37565&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Adds nine tables, each of height 197 both as an argument and in the query string, built the
    /// same way as the other regions.
    /// </summary>
    private void CreateAsia()
    {
        wv = new WebViewWithLoader();
        // Apart from the path, the country value, the stage value and the height value, the query
        // strings on this page are the same. Editing one shared display option therefore means
        // editing every URL.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37570&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37572&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        // Stage 37569 is added third, after 37570 and 37572, and 37571 comes eighth. To reorder
        // the tables, move whole blocks rather than editing stage values, since the stage value
        // alone selects which table each view shows.
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37569&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37573&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37574&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37575&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37576&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37571&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationasia/iframe/?type=table&lang_id=2&country=691&stage=37577&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        // Ninth and last Asian table; after this append the method returns to the constructor's
        // switch, which breaks.
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Adds two tables of height 122, the smallest height used on this page.
    /// </summary>
    private void CreateOceania()
    {
        wv = new WebViewWithLoader();
        // The query string also carries height 122, matching the argument passed.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationoceania/iframe/?type=table&lang_id=2&country=693&stage=10852&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=122&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      122);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
        // Second and last table; once it is appended, wv points here and the constructor's switch
        // breaks, ending layout.
        wv = new WebViewWithLoader();
        wv.SetWebView("https://www.fctables.com/worldcupqualificationoceania/iframe/?type=table&lang_id=2&country=693&stage=10853&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=122&font=Verdana&fs=12&lh=22&bg=c5c8cd&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=103c91&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=103c91&hfc=FFFFFF",
                      App.WebViewWidth,
                      122);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }
}
