using System;
using System.Globalization;
using System.Threading;
using eliminatorias2022.Localization;
using Java.Util;
using Microsoft.Maui.Storage;

namespace eliminatorias2022.Platforms.Android;

public class Localize : ILocalize
{
    /// <summary>
    /// Sets both the formatting culture and the UI culture, on the current thread only.
    /// </summary>
    public void SetLocale(CultureInfo ci)
    {
        Thread.CurrentThread.CurrentCulture = ci;
        Thread.CurrentThread.CurrentUICulture = ci;
    }

    public CultureInfo GetCurrentCultureInfo()
    {
        string androidLanguage = "es";
        Locale androidLocale = Locale.Default;

        // A saved language takes precedence over the device locale.
        if (Preferences.ContainsKey("language"))
        {
            androidLanguage = Preferences.Get("language", "es");
        }
        else
        {
            // Java locales use underscores, so "en_US" becomes "en-US" for .NET.
            androidLanguage = AndroidToDotnetLanguage(androidLocale.ToString().Replace("_", "-"));
        }

        var netLanguage = androidLanguage;
        CultureInfo ci = null;
        // Tries the full tag, then its language part via PlatformCulture, then falls back to "en".
        try
        {
            ci = new CultureInfo(netLanguage);
        }
        catch (CultureNotFoundException)
        {
            // Iterate on all variations of the language in case the lang-REGION does not work
            try
            {
                var platCulture = new PlatformCulture(androidLanguage);
                netLanguage = ToDotnetFallbackLanguage(platCulture);
                ci = new CultureInfo(netLanguage);
            }
            catch (CultureNotFoundException)
            {
                // Fallback to english if software localization not found
                ci = new CultureInfo("en");
            }

        }

        return ci;
    }
    /// <summary>
    /// Maps Android tags that .NET rejects or spells differently. Any other tag passes through
    /// unchanged.
    /// </summary>
    string AndroidToDotnetLanguage(string androidLanguage)
    {
        var netLanguage = androidLanguage;
        //certain languages need to be converted to CultureInfo equivalent
        switch (androidLanguage)
        {
            case "ms-BN":      // "Malaysian (Brunei)" not supported .NET culture
            case "ms-MY":      // "Malaysian (Malaysia)" not supported .NET culture
            case "ms-SG":      // "Malaysian (Singapore)" not supported .NET culture
                netLanguage = "ms"; // closest supported
                break;
            case "in-ID":  // "Indonesian (Indonesia)" has different code in  .NET
                netLanguage = "id-ID"; // correct code for .NET
                break;
            case "gsw-CH":  // "Schwiizertüütsch (Swiss German)" not supported .NET culture
                netLanguage = "de-CH"; // closest supported
                break;
        }
        return netLanguage;
    }

    /// <summary>
    /// Keeps only the language code, except "gsw", which maps to "de-CH".
    /// </summary>
    string ToDotnetFallbackLanguage(PlatformCulture platCulture)
    {
        var netLanguage = platCulture.LanguageCode; // use the first part of the identifier (two chars, usually);

        switch (platCulture.LanguageCode)
        {
            case "gsw":
                netLanguage = "de-CH";  // equivalent to German (Switzerland) for this app
                break;
        }
        return netLanguage;
    }
}
