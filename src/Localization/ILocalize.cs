/*
 * Declares how a platform reports and sets the app's culture.
 */
using System.Globalization;

namespace eliminatorias2022.Localization;

public interface ILocalize
{
    CultureInfo GetCurrentCultureInfo();
    void SetLocale(CultureInfo ci);
}
