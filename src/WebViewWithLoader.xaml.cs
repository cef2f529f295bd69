/*
 * Web view wrapper. It shows a spinner in place of the page during the first load and cancels any
 * navigation whose URL does not contain "iframe".
 */
using Microsoft.Maui.Controls;

namespace eliminatorias2022;

public partial class WebViewWithLoader : ContentView
{
    bool FirstTime;
    public WebViewWithLoader()
	{
		InitializeComponent();

        FirstTime = true;

        webView.Navigating += (sender, e) =>
        {
            //To only Navigate to the iframe Source
            if (!e.Url.Contains("iframe"))
            {

                e.Cancel = true;
            }
            // Only the first navigation hides the page behind the spinner; later navigations keep
            // it visible.
            if (FirstTime)
            {
                loader.IsVisible = true;
                loader.IsRunning = true;
                webView.IsVisible = false;
                FirstTime = false;
            }
        };

        // Any completed navigation hides the spinner again.
        webView.Navigated += (sender, e) =>
        {
            loader.IsVisible = false;
            loader.IsRunning = false;
            webView.IsVisible = true;
        };
    }

    /// <summary>
    /// Setting Source starts a navigation, so the URL must contain "iframe" or the Navigating
    /// handler cancels it.
    /// </summary>
    public void SetWebView(string Url,int width,int height)
    {
        webView.Source = Url;
        webView.WidthRequest = width;
        webView.HeightRequest = height;
    }
}
