/*
 * Builds a two-column grid of six continent buttons sized to half the screen. Whenever the app
 * sends a "ContinentClicked" message, it repaints all six button frames in the app's primary
 * colour.
 */
using System;
using Microsoft.Maui.Controls;

namespace eliminatorias2022.Pages;

public partial class SelectContinentPage : ContentPage
{
    public SelectContinentPage()
    {
        InitializeComponent();

        // Each button gets half the screen width less 20, so a screen 400 wide gives buttons 180
        // wide.
        double width = (App.ScreenWidth / 2) - 20;

        var EuropeButton = new Views.ContinentButton(width, "Europa");
        var AsiaButton = new Views.ContinentButton(width, "Asia");
        var SudamericaButton = new Views.ContinentButton(width, "Sudamerica");
        var NorteamericaButton = new Views.ContinentButton(width, "Norteamerica");
        var OceaniaButton = new Views.ContinentButton(width, "Oceania");
        var AfricaButton = new Views.ContinentButton(width, "Africa");

        // Add takes the column before the row, so the buttons fill two columns across three rows,
        // left to right.
        continentsGrid.Add(EuropeButton, 0, 0);
        continentsGrid.Add(AsiaButton, 1, 0);
        continentsGrid.Add(SudamericaButton, 0, 1);
        continentsGrid.Add(NorteamericaButton, 1, 1);
        continentsGrid.Add(OceaniaButton, 0, 2);
        continentsGrid.Add(AfricaButton, 1, 2);

        // The handler captures the six local buttons, so it can reach them whenever a message
        // arrives after the constructor returns.
        MessagingCenter.Subscribe<App>(Application.Current, "ContinentClicked", sender =>
        {
            // App.PrimaryColor is stored without the leading hash, so one is prefixed here before
            // parsing.
            Color PrimaryColor = Color.FromHex("#" + App.PrimaryColor);

            EuropeButton.SetFrameBackground(PrimaryColor);
            AsiaButton.SetFrameBackground(PrimaryColor);
            SudamericaButton.SetFrameBackground(PrimaryColor);
            NorteamericaButton.SetFrameBackground(PrimaryColor);
            OceaniaButton.SetFrameBackground(PrimaryColor);
            AfricaButton.SetFrameBackground(PrimaryColor);
        });
    }
}
