using System.Globalization;
using System.Net;
using System.Text;
using Android.App;
using Android.Runtime;
using eliminatorias2022;
using eliminatorias2022.Localization;
using eliminatorias2022.Platforms.Android;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Mopups.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eliminatorias2022.Tests;

// Starts the app as Android does, on a phone with a fresh state, and reaches its views as a person does.
static class Phone
{
    public static Page Shown => Shell.Current.CurrentPage;

    // Launches with the ads switch unreachable, and waits until the app has read it: ads off.
    public static void Launch(string phoneLocale = "", string savedLanguage = null)
    {
        Start(phoneLocale, savedLanguage, showAds: false);
        WaitForAdsSwitch(showAds: false);
    }

    // ShowAds starts as the other value, so the wait ends only when the switch's answer has been read.
    static void Start(string phoneLocale, string savedLanguage, bool showAds)
    {
        App.ShowAds = !showAds;
        Preferences.Clear();
        if (savedLanguage != null) Preferences.Set("language", savedLanguage);
        while (MopupService.Instance.PopupStack.Count > 0) MopupService.Instance.PopAsync();
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(phoneLocale);
        App.AdCounter = 1;
        // Same order as Android: the application is created, then the activity is created and
        // resumed.
        new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
        var activity = new MainActivity();
        var instrumentation = new Instrumentation();
        instrumentation.CallActivityOnCreate(activity, null);
        instrumentation.CallActivityOnResume(activity);
    }

    static void WaitForAdsSwitch(bool showAds) =>
        Assert.True(SpinWait.SpinUntil(() => App.ShowAds == showAds, TimeSpan.FromSeconds(10)), "The ads switch was not read");

    // Launches while this machine serves the ads switch at AndroidShowAdsUrl's port with the given text, answered
    // only once the launch is done, and waits until the app has read it.
    public static void LaunchWithAdsSwitch(string text, bool showAds)
    {
        using var launched = new ManualResetEventSlim();
        var answeredAfterLaunch = false;
        var url = new Uri(AppResources.AndroidShowAdsUrl);
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://{url.Authority}/");
        listener.Start();
        listener.BeginGetContext(result =>
        {
            var context = listener.EndGetContext(result);
            // The answer waits for the launch to finish. If Start were blocked waiting for the
            // switch, this wait times out and the flag stays false.
            answeredAfterLaunch = launched.Wait(TimeSpan.FromSeconds(5));
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(text));
            context.Response.Close();
        }, null);
        Start("", null, showAds);
        // This is set only after Start has returned, which shows the launch did not wait for the
        // switch.
        launched.Set();
        WaitForAdsSwitch(showAds);
        Assert.True(answeredAfterLaunch, "The launch waited for the ads switch");
    }

    /// <summary>
    /// Depth-first, with each element before its children, so First picks the earliest match on
    /// screen.
    /// </summary>
    public static IEnumerable<Element> Tree(Element element) => element.GetVisualChildren().SelectMany(Tree).Prepend(element);

    public static IEnumerable<T> All<T>(Element root = null) => Tree(root ?? Shown).OfType<T>();

    public static string[] Texts(Element root = null) => All<Label>(root).Select(l => l.Text).ToArray();

    public static void Click(string text, Element root = null) => All<Button>(root).First(b => b.Text == text).SendClicked();

    // The continent button (a frame with a tap recognizer) that shows this name.
    public static Frame Continent(string name, Element root = null) =>
        All<Frame>(root).First(f => f.GestureRecognizers.Count > 0 && Texts(f).Contains(name));

    public static void Tap(Frame frame) => frame.GestureRecognizers.Single().SendTapped(frame);

    public static string[] Urls(Element root = null) => All<WebView>(root).Select(w => ((UrlWebViewSource)w.Source).Url).ToArray();

    public static string Output(Action action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // The console is restored even if the action throws.
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }
}
