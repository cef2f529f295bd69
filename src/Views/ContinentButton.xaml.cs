/*
 * Square tile for one continent. Its label is translated from the name and its image file is built
 * from it; it is highlighted in the secondary color when its name matches the saved "continent"
 * preference, which defaults to "Europa". A tap broadcasts "ContinentClicked" so the home page
 * resets every tile, then highlights this tile, saves its name and rebuilds the shell.
 */
using System;
using eliminatorias2022.Localization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
namespace eliminatorias2022.Views;

public partial class ContinentButton : ContentView
{
    string name;
    public ContinentButton(double height,string name)
	{
        InitializeComponent();

		this.name = name;
        frame.HeightRequest = height;
        frame.WidthRequest = height;
        label.Text = TranslateExtension.ProvideValue(name);
        image.Source = name.ToLower()+".png";
        // The image is 48 units smaller than the frame on each side; a 176 frame gives a 128
        // image.
        image.HeightRequest = height-48;
        image.WidthRequest = height-48;

        if (Preferences.Get("continent","Europa").Equals(name))
        {
            frame.BackgroundColor = Color.FromHex("#" + App.SecondaryColor);
        }
    }

    public void SetFrameBackground(Color Color)
    {
        frame.BackgroundColor = Color;
    }

    private void OnTapGestureRecognizerTapped(object sender, EventArgs args)
    {
        // The message is sent first, so the page's reset of all tiles runs before this tile colors
        // itself.
        MessagingCenter.Send((App)Application.Current, "ContinentClicked");
        frame.BackgroundColor = Color.FromHex("#"+App.SecondaryColor);
        Preferences.Set("continent", name);
        Application.Current.MainPage = new AppShell();
    }
}
