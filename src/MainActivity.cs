/*
 * Android entry activity: it stores the screen width in density-independent units for the shared
 * layout code before MAUI starts, then keeps a static reference to itself.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Microsoft.Maui;

namespace eliminatorias2022;

/// <summary>
/// Listed configuration changes, rotation among them, do not recreate the activity, so OnCreate and
/// the stored width do not rerun.
/// </summary>
[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density )]
public class MainActivity : MauiAppCompatActivity
{
    public static MainActivity instance; 
    protected override void OnCreate(Bundle savedInstanceState)
    {
        // For example, 1080 pixels at density 2.75 gives 392.7, which the cast truncates to 392.
        App.ScreenWidth = (int)(this.Resources.DisplayMetrics.WidthPixels / this.Resources.DisplayMetrics.Density);
        base.OnCreate(savedInstanceState);
        instance = this;
    }
}
