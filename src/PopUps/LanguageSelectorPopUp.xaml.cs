/*
 * Popup that lists seven languages. A tap saves the chosen two-letter code as the "language"
 * preference, closes the popup, applies the culture to the thread and to AppResources, resets the
 * ad counter and rebuilds the shell, so that every page is created again with the new strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Mopups.Pages;
using Mopups.Services;
using eliminatorias2022.Localization;

namespace eliminatorias2022.PopUps;

public partial class LanguageSelectorPopUp : PopupPage
{
    public LanguageSelectorPopUp()
	{
		InitializeComponent();
		// The arguments are the English name, which picks the icon file, the translated display
		// name, and the culture code saved on tap.
		List<Language> list = new List<Language>()
		{
            new Language("English", AppResources.English,"en"),
			new Language("Italian", AppResources.Italian,"it"),
			new Language("French", AppResources.French,"fr"),
			new Language("German", AppResources.German,"de"),
			new Language("Dutch", AppResources.Dutch,"nl"),
			new Language("Portuguese", AppResources.Portuguese,"pt"),
			new Language("Spanish", AppResources.Spanish,"es")
        };
        listView.ItemsSource = list;
        int height = 50;
        listView.RowHeight = height;

        // With seven rows of 50 the list is given 350 units of height, enough to show every row at
        // once.
        listView.HeightRequest = height * list.Count;
        // The popup frame takes about two thirds of the screen width.
        FrameExtContainer.WidthRequest = (App.ScreenWidth/3) * 2;
  
    }

    private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        // A tap that carries no item is ignored.
        if (e.Item == null) return;
        Language selected = e.Item as Language;
        Console.WriteLine("El tapped es: "+selected.CultureInfo);
        Preferences.Set("language", selected.CultureInfo);
        MopupService.Instance.PopAsync(true);
        // The value was just saved, so the "en" default applies only if the set did not persist.
        var culture = new CultureInfo(Preferences.Get("language", "en"));
        DependencyService.Get<ILocalize>().SetLocale(culture);
        AppResources.Culture = culture;
        App.AdCounter = 0;
        // The shell is rebuilt only after the culture is set, so the new pages pick up the
        // translated resources.
        Application.Current.MainPage = new AppShell();
    }

    private void Close_Clicked(object sender, EventArgs e)
    {
        MopupService.Instance.PopAsync(true);
    }
    public class Language
    {
        public string Name { get; set; }
        public string TranslatedName { get; set; }
        public string CultureInfo { get; set; }
        /// <summary>
        /// For example, "English" gives "english.png".
        /// </summary>
        public string Icon { get { return Name.ToLower() + ".png"; } }
        public Language(string Name, string TranslatedName, string CultureInfo)
        {
            this.Name = Name;
            this.TranslatedName = TranslatedName;
            this.CultureInfo = CultureInfo;
        }
    }
}
