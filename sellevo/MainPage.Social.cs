/*
 * Handles the page's menu and social-panel taps: hiding the info overlay, going home, opening the
 * social panel, switching the embedded web view between three social links, loading the DJ list
 * once, and exiting or sharing through platform services. The home and social handlers share one
 * pattern: slide the side menu back, fade out and hide the dim overlay, snap the hamburger icons
 * back, then hide whichever content grid is open. After any of the three social button handlers
 * runs, only the tapped network's active label is visible. The social panel reads that label state
 * to decide whether to reload the Facebook link.
 */
using Plugin.Connectivity;
using System;
using System.Threading.Tasks;
using sellevo.Clases;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace sellevo
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Fades the info overlay out before clearing IsVisible, so it leaves with an animation,
        /// and does nothing when the overlay is already hidden.
        /// </summary>
        private async void OnTapGestureRecognizerTappedgoback3(object sender, EventArgs args)
        {
            if (gridShowInfo.IsVisible)
            {
                await gridShowInfo.FadeTo(0, 100, Easing.SinInOut);
                gridShowInfo.IsVisible = false;
            }
        }

        /// <summary>
        /// Queries the database only while listDJ is null, so later calls keep the cached list. It
        /// awaits nothing, so it runs to completion synchronously.
        /// </summary>
        private async Task cargarDJs()
        {
            if (listDJ == null) {
                listDJ = App.Database.GetAllDJs();
                // Setting the source to null first makes the list view drop any earlier binding
                // before the new list is attached.
                listviewDJs.ItemsSource = null;
                listviewDJs.ItemsSource = listDJ;
            }
        }

        private async void OnTapGestureRecognizerTappedHome(object sender, EventArgs args)
        {
            // The overlay fade is not awaited, so it runs alongside the menu slide back to x=0.
            // The overlay is hidden only after the slide finishes.
            gridopaci.FadeTo(0, 150, Easing.Linear);
            await gridMenu.TranslateTo(0, 0, 150, null);
            gridopaci.IsVisible = false;

            // A zero duration makes the icons snap straight back to no rotation.
            await lblHamburguerMenu.RotateTo(0, 0, null);
            await lblHamburguerMenu4.RotateTo(0, 0, null);

            if (gridDJs.IsVisible)
            {
                // The flip is started but not awaited, so IsVisible is cleared at once, unlike
                // gridAbout below, which waits for its flip.
                gridDJs.RotateYTo(90, 200);
                gridDJs.IsVisible = false;
            }



            if (gridSocials.IsVisible)
            {
                await gridSocials.FadeTo(0, 100, Easing.SinInOut);
                gridSocials.IsVisible = false;
            }

            if (gridAbout.IsVisible)
            {
                await gridAbout.RotateYTo(90, 200);
                gridAbout.IsVisible = false;
            }

            if (gridLineUp.IsVisible)
            {
                await gridLineUp.FadeTo(0, 100, Easing.SinInOut);
                gridLineUp.IsVisible = false;
            }
        }

        private async void OnTapGestureRecognizerTappedSocial(object sender, EventArgs args)
        {
            // The menu close and panel fade-in run only when the social panel is closed. The other
            // grids are hidden whether or not it was already open.
            if(!gridSocials.IsVisible)
            {
                gridopaci.FadeTo(0, 150, Easing.Linear);
                await gridMenu.TranslateTo(0, 0, 150, null);
                gridopaci.IsVisible = false;
                // The panel is made visible before fading to opacity 1, since the home handler
                // leaves it at opacity 0.
                gridSocials.IsVisible = true;

                await lblHamburguerMenu.RotateTo(0, 0, null);
                await lblHamburguerMenu3.RotateTo(0, 0, null);

                await gridSocials.FadeTo(1, 100, Easing.SinInOut);
                // A hidden Facebook inactive label means Facebook is the selected network, so its
                // link is reloaded. Otherwise the web view keeps its current source.
                if (!lblFacebookLineUpInactive.IsVisible)
                {
                    webview1.Source = App.Database.GetLinkFacebook();
                }
            }

            if (gridAbout.IsVisible)
            {
                gridAbout.RotateYTo(90, 200);
                gridAbout.IsVisible = false;
            }

            if (gridDJs.IsVisible)
            {
                gridDJs.RotateYTo(90, 200);
                gridDJs.IsVisible = false;
            }
            if (gridLineUp.IsVisible)
            {
                gridLineUp.RotateYTo(90, 200);
                gridLineUp.IsVisible = false;
            }


        }

        private async void OnTapGestureRecognizerBtnFacebook(object sender, EventArgs args)
        {
            // Loads the Facebook link, then sets the label pairs so Facebook shows active and the
            // other two show inactive. Each flag is checked first, so a label already in the
            // wanted state is left alone.
            webview1.Source = App.Database.GetLinkFacebook();

            if (lblFacebookLineUpInactive.IsVisible)
            {
                lblFacebookLineUpInactive.IsVisible = false;
            }
            if (!lblInstagramLineUpInactive.IsVisible)
            {
                lblInstagramLineUpInactive.IsVisible = true;
            }

            if (!lblTwitterLineUpInactive.IsVisible)
            {
                lblTwitterLineUpInactive.IsVisible = true;
            }

            if (!lblFacebookLineUpActive.IsVisible)
            {
                lblFacebookLineUpActive.IsVisible = true;
            }
            if (lblInstagramLineUpActive.IsVisible)
            {
                lblInstagramLineUpActive.IsVisible = false;
            }
            if (lblTwitterLineUpActive.IsVisible)
            {
                lblTwitterLineUpActive.IsVisible = false;
            }

        }

        private async void OnTapGestureRecognizerBtnInstagram(object sender, EventArgs args)
        {
            // Follows the Facebook handler's pattern with Instagram as the selected network.
            webview1.Source = App.Database.GetLinkInstagram();

            if (!lblFacebookLineUpInactive.IsVisible)
            {
                lblFacebookLineUpInactive.IsVisible = true;
            }
            if (lblInstagramLineUpInactive.IsVisible)
            {
                lblInstagramLineUpInactive.IsVisible = false;
            }
            if (!lblTwitterLineUpInactive.IsVisible)
            {
                lblTwitterLineUpInactive.IsVisible = true;
            }

            if (lblFacebookLineUpActive.IsVisible)
            {
                lblFacebookLineUpActive.IsVisible = false;
            }
            if (!lblInstagramLineUpActive.IsVisible)
            {
                lblInstagramLineUpActive.IsVisible = true;
            }
            if (lblTwitterLineUpActive.IsVisible)
            {
                lblTwitterLineUpActive.IsVisible = false;
            }
        }

        private async void OnTapGestureRecognizerBtnTwitter(object sender, EventArgs args)
        {
            // Follows the same pattern with Twitter as the selected network.
            webview1.Source = App.Database.GetLinkTwitter();

            if (!lblFacebookLineUpInactive.IsVisible)
            {
                lblFacebookLineUpInactive.IsVisible = true;
            }
            if (!lblInstagramLineUpInactive.IsVisible)
            {
                lblInstagramLineUpInactive.IsVisible = true;
            }
            if (lblTwitterLineUpInactive.IsVisible)
            {
                lblTwitterLineUpInactive.IsVisible = false;
            }

            

            if (lblFacebookLineUpActive.IsVisible)
            {
                lblFacebookLineUpActive.IsVisible = false;
            }
            if (lblInstagramLineUpActive.IsVisible)
            {
                lblInstagramLineUpActive.IsVisible = false;
            }
            if (!lblTwitterLineUpActive.IsVisible)
            {
                lblTwitterLineUpActive.IsVisible = true;
            }
        }


        private async void OnTapGestureRecognizerTappedExit(object sender, EventArgs args)
        {
            // Audio is stopped through the platform service before the platform is asked to close
            // the app.
            DependencyService.Get<IAudio>().Stop(true);
            DependencyService.Get<ICloseApplication>().SetCloseApplication();
        }

        private async void OnTapGestureRecognizerTappedShare(object sender, EventArgs args)
        {
            // Sharing is left entirely to the platform's IShare implementation.
            DependencyService.Get<IShare>().share();
        }
    }
}
