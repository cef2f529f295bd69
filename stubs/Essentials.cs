// Stand-in for the phone's services that .NET MAUI Essentials reaches (Microsoft.Maui.Storage, Devices, ApplicationModel,
// ApplicationModel.DataTransfer): preferences kept in memory for the run, one Android phone, and the share sheet and
// browser written to standard output.
using System.Reflection;
using Android.Util;

namespace Microsoft.Maui.Storage
{
    public static class Preferences
    {
        static readonly Dictionary<string, object> values = new();
        public static bool ContainsKey(string key) => values.ContainsKey(key);
        public static string Get(string key, string defaultValue) => values.TryGetValue(key, out var v) ? (string)v : defaultValue;
        public static int Get(string key, int defaultValue) => values.TryGetValue(key, out var v) ? (int)v : defaultValue;
        public static void Set(string key, string value) => values[key] = value;
        public static void Set(string key, int value) => values[key] = value;
        public static void Clear() => values.Clear();
    }
}

namespace Microsoft.Maui.Devices
{
    public readonly record struct DevicePlatform(string Name)
    {
        public static DevicePlatform Android { get; } = new("Android");
        public static DevicePlatform iOS { get; } = new("iOS");
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public readonly record struct DisplayInfo(double Width, double Density);

    public sealed class DeviceDisplay
    {
        public static DeviceDisplay Current { get; } = new();

        // The same screen that Android's DisplayMetrics reports, in pixels.
        public DisplayInfo MainDisplayInfo
        {
            get
            {
                var metrics = new DisplayMetrics();
                return new(metrics.WidthPixels, metrics.Density);
            }
        }
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public sealed class AppInfo
    {
        public static AppInfo Current { get; } = new();

        // ApplicationDisplayVersion and ApplicationVersion of the app's project, which Maui.targets writes into its assembly.
        static string Read(string key) => Controls.Application.Current.GetType().Assembly
            .GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == key).Value;

        public string VersionString => Read("ApplicationDisplayVersion");
        public string BuildString => Read("ApplicationVersion");
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public sealed class Browser
    {
        public static Browser Default { get; } = new();

        /// <summary>
        /// Ignores launchMode and opens nothing. MAUI opens SystemPreferred in an in-app browser
        /// (custom tabs on Android) and External in the browser app.
        /// </summary>
        public Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine($"[browser] {uri}");
            return Task.FromResult(true);
        }
    }
}

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public class ShareTextRequest
    {
        public string Uri { get; set; }
        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine($"[share sheet] {request.Title} {request.Uri}");
            return Task.CompletedTask;
        }
    }
}
