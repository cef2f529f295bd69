/*
 * Turns a resource key from XAML into its AppResources text for AppResources.Culture, or into the
 * key itself when no string exists. The static ProvideValue lets code use the same lookup.
 * GetLanguageFromInitials names a language in English from its two-letter code, and gives English
 * for any code not listed.
 */
using System;
using Microsoft.Maui.Controls.Xaml;

namespace eliminatorias2022.Localization;

public class TranslateExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return ProvideValue(Text);
    }

    // The AppResources string named key in the current language, or key itself where there is none.
    public static string ProvideValue(string key)
    {
        return AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
    }

    public static string GetLanguageFromInitials(string initials)
    {
        switch (initials)
        {
            case "it":
                return "Italian";
            case "fr":
                return "French";
            case "de":
                return "German";
            case "nl":
                return "Dutch";
            case "pt":
                return "Portuguese";
            case "es":
                return "Spanish";
            default:
                return "English";
        }
    }
}
