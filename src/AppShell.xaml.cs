/*
 * Shows the app's flyout shell at full screen width and counts navigations to three routes,
 * showing an interstitial ad once the shared App counter reaches App.PagesLoadedTillShowAd.
 */
using eliminatorias2022.Pages;

namespace eliminatorias2022
{
    public partial class AppShell : Shell
    {
        string[] interstitialRoutes = { "PositionsPage", "ScorersPage", "RoundPage" };
        public AppShell()
        {
            // This shell builds its pages anew: the replaced shell's pages stop taking the continent messages.
            MessagingCenter.Unsubscribe<App>(Application.Current, "ContinentClicked");
            InitializeComponent();
            // Pixel width divided by density gives device-independent units, so the flyout spans
            // the whole screen.
            FlyoutWidth = DeviceDisplay.Current.MainDisplayInfo.Width /
          DeviceDisplay.Current.MainDisplayInfo.Density;

        }
        private void OnCloseButtonClicked(object sender, EventArgs args)
        {
            Shell.Current.FlyoutIsPresented = false;
        }

        protected override void OnNavigating(ShellNavigatingEventArgs args)
        {
            base.OnNavigating(args);

            Console.WriteLine("Contador: " + App.AdCounter);

            // Slashes are stripped so that, for example, "//RoundPage" matches "RoundPage".
            string currentRoute = args.Target.Location.OriginalString.Replace("/", "");
            if (interstitialRoutes.Contains(currentRoute))
            {
                // With a threshold of 3, the first three matching navigations raise the counter to
                // 3 and the fourth tries the ad; the counter resets only if ShowAd succeeds, so a
                // failed show is retried next time.
                if (App.AdCounter < App.PagesLoadedTillShowAd)
                    App.AdCounter++;
                else
                {
                    if (App.adInterstitial.ShowAd())
                    {
                        App.AdCounter = 0;
                    }
                }
            }
        }
    }
}
