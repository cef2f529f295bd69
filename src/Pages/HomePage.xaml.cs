/*
 * Home screen. It shows the current language the same way the settings page does, lays six
 * continent tiles in a two-column, three-row grid sized from the screen width, and has buttons
 * that navigate to the positions, scorers and round pages. Selection highlighting is coordinated
 * through MessagingCenter. A tapped tile first sends "ContinentClicked", and this page's
 * subscription repaints all six tiles in the primary color; the tile then colors itself in the
 * secondary color, so only one stays highlighted.
 */
using System;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using eliminatorias2022.Views;
using eliminatorias2022.Localization;
using Microsoft.Maui.Controls;
using Mopups.Services;
using eliminatorias2022.PopUps;

namespace eliminatorias2022.Pages;

public partial class HomePage : ContentPage
{
    public HomePage()
    {
            InitializeComponent();

            string language;
            if (Preferences.ContainsKey("language"))
            {
                language = TranslateExtension.GetLanguageFromInitials(Preferences.Get("language", "en"));
            }
            else
            {
                language = TranslateExtension.GetLanguageFromInitials(DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName);
            }
            languageIcon.Source = language.ToLower() + ".png";
            languageText.Text = TranslateExtension.ProvideValue(language);

            // Used as both width and height of each square tile; a ScreenWidth of 392 gives 196 −
            // 20 = 176, so two tiles fit across with margin.
            double buttonSize = (App.ScreenWidth / 2) - 20;
            // Each name string is also the translation key, the image file stem and the value
            // saved as the "continent" preference, so the spellings must match across all three.
            var EuropeButton = new ContinentButton(buttonSize,"Europa");
            var AsiaButton = new ContinentButton(buttonSize, "Asia");
            var SudamericaButton = new ContinentButton(buttonSize, "Sudamerica");
            var NorteamericaButton = new ContinentButton(buttonSize, "Norteamerica");
            var OceaniaButton = new ContinentButton(buttonSize, "Oceania");
            var AfricaButton = new ContinentButton(buttonSize, "Africa");

            // Arguments are view, column, row.
            continentsGrid.Add(EuropeButton, 0, 0);
            continentsGrid.Add(AsiaButton, 1, 0);
            continentsGrid.Add(SudamericaButton,0,1);
            continentsGrid.Add(NorteamericaButton, 1, 1);
            continentsGrid.Add(OceaniaButton, 0, 2);
            continentsGrid.Add(AfricaButton, 1, 2);

            // Application.Current is the subscriber and an App instance must be the sender, which
            // is what ContinentButton sends.
            MessagingCenter.Subscribe<App>(Application.Current, "ContinentClicked", sender =>
            {
                // The stored color has no "#", so it is prefixed before parsing.
                var backgroundColor = Color.FromHex("#" + App.PrimaryColor);
                EuropeButton.SetFrameBackground(backgroundColor);
                AsiaButton.SetFrameBackground(backgroundColor);
                SudamericaButton.SetFrameBackground(backgroundColor);
                NorteamericaButton.SetFrameBackground(backgroundColor);
                OceaniaButton.SetFrameBackground(backgroundColor);
                AfricaButton.SetFrameBackground(backgroundColor);
            });
    }

    private void Handle_Language_Clicked(object sender, EventArgs e)
    {
        MopupService.Instance.PushAsync(new LanguageSelectorPopUp(), true);
    }

    /// <summary>
    /// The "//" prefix is an absolute Shell route, so the target page replaces the current
    /// navigation stack.
    /// </summary>
    private void Handle_Positions_Clicked(object sender, EventArgs e)
    {
        Shell.Current.GoToAsync("//PositionsPage", true);
    }

    private void Handle_Scorers_Clicked(object sender, EventArgs e)
    {
        Shell.Current.GoToAsync("//ScorersPage", true);
    }

    private void Handle_Round_Clicked(object sender, EventArgs e)
    {
        Shell.Current.GoToAsync("//RoundPage", true);
    }

}
