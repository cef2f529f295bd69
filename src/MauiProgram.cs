/*
 * Builds the MAUI app. It maps the cross-platform BannerAd view to its Android handler, sets up
 * the Mopups services that the pages reach through MopupService.Instance, and registers two font
 * files under aliases.
 */
using eliminatorias2022.Admob;
using eliminatorias2022.Platforms.Android.Admob;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;
using Mopups.Hosting;

namespace eliminatorias2022;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.ConfigureMauiHandlers(handlers =>
        {
            // Without this mapping a BannerAd in a page would have no native view to render.
            handlers.AddHandler(typeof(BannerAd),typeof(BannerAdHandler));
        });
        builder
            .UseMauiApp<App>()
            .ConfigureMopups()
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias that layouts use as the FontFamily.
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            });

        return builder.Build();
    }
}
