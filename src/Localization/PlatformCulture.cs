namespace eliminatorias2022.Localization;

public class PlatformCulture
{
    public string LanguageCode { get; }

    // A platform culture string such as "gsw-CH": its language part comes before the first '-'.
    public PlatformCulture(string platformCultureString)
    {
        LanguageCode = platformCultureString.Split('-')[0];
    }
}
