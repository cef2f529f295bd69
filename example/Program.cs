// The host: does Android's part for the app. It starts the app as Android does, prints the screen, and takes a
// person's taps as typed commands: go ROUTE, menu, tap TEXT, pick TEXT, link URL (one a line, until the end of input).
using Android.App;
using Android.Gms.Ads;
using Android.Runtime;
using eliminatorias2022;
using eliminatorias2022.Admob;
using eliminatorias2022.Platforms.Android;
using Microsoft.Maui.Controls;
using Mopups.Services;

// Android's order is the application, then the activity created and resumed. In the stubs OnResume
// starts the app and shows its main page, so PrintScreen, which reads Shell.Current, must come
// after.
new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
var activity = new MainActivity();
var instrumentation = new Instrumentation();
instrumentation.CallActivityOnCreate(activity, null);
instrumentation.CallActivityOnResume(activity);
PrintScreen();

while (Console.ReadLine() is { } line)
{
    // Splits at the first space only: "tap  Next page " gives ("tap", "Next page") and "menu"
    // gives ("menu", ""). A blank line gives an empty command, which is skipped below.
    var (command, argument) = line.Trim().Split(' ', 2) is [var c, var a] ? (c, a.Trim()) : (line.Trim(), "");
    if (command.Length == 0) continue;
    Console.WriteLine("> " + line.Trim());
    // Each handler either acts and returns true, or prints its reason through Fail and returns
    // false, so the screen is reprinted only after a command that acted.
    var done = command switch
    {
        "go" => Go(argument),
        "menu" => Menu(),
        "tap" => Tap(Screen(), argument),
        "pick" => Pick(argument),
        "link" => Link(argument),
        _ => Fail($"Unknown command '{command}': go ROUTE, menu, tap TEXT, pick TEXT, link URL"),
    };
    if (done) PrintScreen();
}

static Shell Shell() => Microsoft.Maui.Controls.Shell.Current;

// What a tap reaches: the top popup, else the open flyout's header, else the page.
static Element Screen() => (Element)MopupService.Instance.PopupStack.LastOrDefault() ?? (Shell().FlyoutIsPresented ? Shell().FlyoutHeader : Shell().CurrentPage);

// Pre-order walk: a page holding a layout with a Label and a Button yields page, layout, Label,
// Button.
static IEnumerable<Element> Tree(Element element) => element.GetVisualChildren().SelectMany(Tree).Prepend(element);

static bool Fail(string message)
{
    Console.WriteLine(message);
    return false;
}

static bool Go(string route)
{
    // Only top-level Shell items qualify. The "//" prefix makes the route absolute, so Shell
    // switches to that item.
    if (!Shell().Items.Any(i => i.Route == route)) return Fail($"No flyout entry with the route '{route}'");
    Shell().GoToAsync("//" + route);
    return true;
}

static bool Menu()
{
    Shell().FlyoutIsPresented = true;
    return true;
}

// The first match in tree order wins, and text must match exactly. A match is a Button's text or
// image source, a Label inside a view with gesture recognizers (every recognizer then fires), or a
// ListView row. Parents come first, so a tappable Frame around a Label "Ok" fires before a Button
// "Ok" inside it.
static bool Tap(Element screen, string text)
{
    foreach (var element in Tree(screen))
    {
        if (element is Button button && (button.Text == text || button.ImageSource?.ToString() == text))
        {
            button.SendClicked();
            return true;
        }
        if (element is View { GestureRecognizers.Count: > 0 } view && Tree(view).OfType<Label>().Any(l => l.Text == text))
        {
            foreach (var recognizer in view.GestureRecognizers) recognizer.SendTapped(view);
            return true;
        }
        // FindIndex gives -1 when no row shows the text, and the >= 0 pattern rejects that.
        if (element is ListView list && list.CreateRows().ToList().FindIndex(r => Tree(r).OfType<Label>().Any(l => l.Text == text)) is var row and >= 0)
        {
            list.NotifyRowTapped(row);
            return true;
        }
    }
    return Fail($"Nothing on the screen shows '{text}'");
}

static bool Pick(string text)
{
    // Only the current page's first Picker is searched, not popups or the flyout. If the text
    // appears twice, IndexOf selects the first.
    var picker = Tree(Shell().CurrentPage).OfType<Picker>().FirstOrDefault();
    if (picker == null || !picker.Items.Contains(text)) return Fail($"No picker on the screen offers '{text}'");
    picker.SelectedIndex = picker.Items.IndexOf(text);
    return true;
}

static bool Link(string url)
{
    var webView = Tree(Shell().CurrentPage).OfType<WebView>().FirstOrDefault();
    if (webView == null) return Fail("No web view on the screen");
    var followed = false;
    // Only a Navigated event raised before Load returns counts, because the handler is removed
    // right after. Either way the command returns true and the screen is reprinted.
    EventHandler<WebNavigatedEventArgs> navigated = (_, _) => followed = true;
    webView.Navigated += navigated;
    webView.Load(url);
    webView.Navigated -= navigated;
    Console.WriteLine(followed ? $"The web view went to {url}" : $"The web view cancelled {url}");
    return true;
}

static void PrintScreen()
{
    var shell = Shell();
    Console.WriteLine($"=== {shell.CurrentPage.Title}");
    Print(shell.CurrentPage, 1);
    if (shell.FlyoutIsPresented)
    {
        Console.WriteLine("=== flyout");
        Print(shell.FlyoutHeader, 1);
        foreach (var item in shell.Items) Console.WriteLine($"  [{item.Route}] {item.Title}");
    }
    foreach (var popup in MopupService.Instance.PopupStack)
    {
        Console.WriteLine("=== popup");
        Print(popup, 1);
    }
    Console.WriteLine();
}

static void Print(Element element, int depth)
{
    // Unlisted elements give null: nothing is printed for them, but their children are walked at
    // the same depth. So a Label in a page's unlisted layout prints two spaces in.
    var line = element switch
    {
        Label label => "Label: " + label.Text,
        Button button => "Button: " + (button.Text ?? button.ImageSource?.ToString()),
        Image image => "Image: " + image.Source,
        Frame frame => "Frame: " + frame.BackgroundColor?.ToHex(),
        Picker picker => "Picker: " + picker.SelectedItem,
        ListView list => "List:",
        WebView web => $"WebView: {(web.Source as UrlWebViewSource)?.Url} {web.WidthRequest}x{web.HeightRequest} {(web.IsVisible ? "shown" : "hidden")}",
        ActivityIndicator loader => "Loader: " + (loader.IsRunning ? "running" : "stopped"),
        BannerAd ad => ad.Handler?.PlatformView is AdView view ? $"Ad: {view.AdUnitId} {view.AdSize}" : "Ad: none",
        _ => null,
    };
    if (line != null) Console.WriteLine(new string(' ', depth * 2) + line);
    var children = element is ListView rows ? rows.CreateRows() : element.GetVisualChildren();
    foreach (var child in children) Print(child, line == null ? depth : depth + 1);
}
