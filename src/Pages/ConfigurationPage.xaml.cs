/*
 * Settings page. It holds a time zone picker saved to Preferences, a version and build label, the
 * current language, and buttons that open the language popup, share the store link or open the
 * rating page. Choosing a new time zone saves the choice, rebuilds the whole shell and navigates
 * back here, so every page is created again with the stored zone. The shown language comes from
 * the saved "language" preference, or from the device culture through ILocalize when nothing is
 * saved.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using eliminatorias2022.Localization;
using Microsoft.Maui.Controls;
using Mopups.Services;
using eliminatorias2022.PopUps;
using System;

namespace eliminatorias2022.Pages;

public partial class ConfigurationPage : ContentPage
{
    public ConfigurationPage()
	{
		InitializeComponent();

		// The handler is attached before the constructor assigns SelectedIndex below, so that
		// assignment fires it; the comparison with the stored index keeps construction from
		// rebuilding the shell.
		TimeZonePicker.SelectedIndexChanged += (sender, e) =>
		{
		    var picker = (Picker)sender;
			var selectedIndex = picker.SelectedIndex;
			// -1 means no item is selected.
			if (selectedIndex != -1 && selectedIndex != Preferences.Get("timezoneindex", App.defaultTimeZoneIndex))
			{
  				// Both the item text and its index are saved; the index restores the picker, and
  				// the text holds the zone itself.
  				Preferences.Set("timezone",picker.Items[selectedIndex]);
				Preferences.Set("timezoneindex",selectedIndex);
				// Replacing MainPage with a new AppShell recreates every page; the navigation that
				// follows returns the user to this settings page.
				Application.Current.MainPage = new AppShell();
                Shell.Current.GoToAsync("//ConfigurationPage");
            }
        };
		// When no index has been saved yet, App.defaultTimeZoneIndex is selected.
		TimeZonePicker.SelectedIndex = Preferences.Get("timezoneindex",App.defaultTimeZoneIndex);
		VersionAndBuildNumber.Text = "Version: " + AppInfo.Current.VersionString  + " Build: " + AppInfo.Current.BuildString;

        string language;
        // A language the user picked earlier takes precedence over the device culture.
        if (Preferences.ContainsKey("language"))
        {
            language = TranslateExtension.GetLanguageFromInitials(Preferences.Get("language", "en"));
        }
        else
        {
            language = TranslateExtension.GetLanguageFromInitials(DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName);
        }
        // The icon file is the lowercased language name plus ".png", the same naming as
        // Language.Icon in the language popup.
        languageIcon.Source = language.ToLower() + ".png";
        languageText.Text = TranslateExtension.ProvideValue(language);
    }

    private void Handle_Language_Clicked(object sender, EventArgs e)
    {
        MopupService.Instance.PushAsync(new LanguageSelectorPopUp(), true);
    }

    private async void Handle_Shared_Clicked(object sender, EventArgs e)
    {
        //Shared
        var link = AppResources.IOSAppLink;
        // Only Android switches to its own link; every other platform keeps the iOS link.
        if (Device.RuntimePlatform == Device.Android) { link = AppResources.AndroidAppLink; }
        await Share.RequestAsync(new ShareTextRequest
        {
            Uri = link,
            Title = AppResources.ShareText
        });
    }

    private async void Handle_Rated_Clicked(object sender, EventArgs e)
    {
        //Rate
        var link = AppResources.IOSRateAppLink;
        if (Device.RuntimePlatform == Device.Android) { link = AppResources.AndroidRateAppLink; }
        // The Uri constructor throws if the resource text is not an absolute URI.
        var uri = new Uri(link);
        await Browser.Default.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
    }
}
