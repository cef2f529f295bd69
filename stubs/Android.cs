// Stand-in for the Android device and the .NET for Android bindings the app calls (Android.*, Java.Util), and for
// Google Mobile Ads (Android.Gms.Ads), an ad service: every ad is blank, and loading or showing one writes its ad unit
// id to standard output.
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Gms.Ads;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }
}

namespace Android.OS
{
    public sealed class Bundle { }
}

namespace Android.Content
{
    public class Context { }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple, SingleTop, SingleTask, SingleInstance }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800, Density = 0x1000 }
}

namespace Android.Util
{
    // One phone screen: 1080 pixels wide at density 2.625 (411 dp).
    public sealed class DisplayMetrics
    {
        public int WidthPixels { get; } = 1080;
        public float Density { get; } = 2.625f;
    }
}

namespace Android.Content.Res
{
    public sealed class Resources
    {
        public Util.DisplayMetrics DisplayMetrics { get; } = new();
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.LaunchMode LaunchMode { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : Context
    {
        public virtual void OnCreate() { }
    }

    public class Activity : Context
    {
        public Content.Res.Resources Resources { get; } = new();
        protected internal virtual void OnCreate(OS.Bundle savedInstanceState) { }
        protected internal virtual void OnResume() { }
    }

    // What Android calls on an activity it starts, in its order.
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, OS.Bundle icicle) => activity.OnCreate(icicle);
        public void CallActivityOnResume(Activity activity) => activity.OnResume();
    }
}

namespace Java.Util
{
    public sealed class Locale(string name)
    {
        // The phone's language, from the process's UI culture, written the Android way (es_MX).
        public static Locale Default => new(CultureInfo.CurrentUICulture.Name.Replace('-', '_'));
        public override string ToString() => name;
    }
}

namespace Android.Gms.Ads
{
    public sealed class AdSize(int width, int height)
    {
        public static readonly AdSize Banner = new(320, 50), MediumRectangle = new(300, 250);
        public override string ToString() => $"{width}x{height}";
    }

    public sealed class AdRequest
    {
        public sealed class Builder
        {
            public AdRequest Build() => new();
        }
    }

    public class AdView(Context context) : IDisposable
    {
        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }
        /// <summary>
        /// The Google Mobile Ads AdView fetches an ad over the network and reports through its
        /// AdListener; this one only prints and loads nothing.
        /// </summary>
        public void LoadAd(AdRequest request) => Console.WriteLine($"[ad] banner {AdUnitId} {AdSize} loaded");
        public void Dispose() { }
    }
}

namespace Android.Gms.Ads.Interstitial
{
    public abstract class InterstitialAdLoadCallback
    {
        public virtual void OnAdLoaded(InterstitialAd interstitialAd) { }
    }

    public sealed class InterstitialAd
    {
        string adUnitId;

        public static void Load(Context context, string adUnitId, AdRequest adRequest, InterstitialAdLoadCallback loadCallback)
        {
            Console.WriteLine($"[ad] interstitial {adUnitId} loaded");
            // Calls OnAdLoaded before Load returns and never fails, unlike the real
            // InterstitialAd.load, which returns at once and later calls OnAdLoaded or
            // OnAdFailedToLoad.
            loadCallback.OnAdLoaded(new InterstitialAd { adUnitId = adUnitId });
        }

        public void Show(Activity activity) => Console.WriteLine($"[ad] interstitial {adUnitId} shown");
    }
}
