/*
 * Drives the page's slide-out menu. It flips the play and pause labels and toggles audio through
 * the platform audio service. It switches which content panel (about, line-up, DJs, socials) is
 * shown and loads the line-up list for a chosen day. Each panel handler closes the menu by sliding
 * gridMenu back to x 0, fading and hiding the gridopaci overlay and resetting the hamburger
 * labels' rotation, then hides whichever other panels are visible. SelectedLineUpDay is shared
 * state: zero means no day has been loaded yet, and cambiarLineUp compares against it so the same
 * day is not read from App.Database twice in a row.
 */
using Xamarin.Forms;
using System;
using Xamarin.Forms.Xaml;
using Plugin.Connectivity;
using System.Threading.Tasks;
using PCLStorage;
using sellevo.Clases;
using SQLite;

namespace sellevo
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// The play label turns edge-on to -90 degrees before it is hidden, then the pause label is
        /// shown and turned back to 0, so the swap looks like one flip. Audio toggles only after
        /// both awaited animations finish.
        /// </summary>
        async void OnTapGestureRecognizerTappedPlay(object sender, EventArgs args)
        {
            await lblPlayMenu.RotateYTo(-90, 200, Easing.SpringIn);
            lblPlayMenu.IsVisible = false;

            lblPauseMenu.IsVisible = true;
            await lblPauseMenu.RotateYTo(0, 200, Easing.SpringOut);

            // The play and pause handlers call the same toggle; in this code only the visible
            // label tells the two states apart.
            DependencyService.Get<IAudio>().Play_Pause();
        }

        async void OnTapGestureRecognizerTappedPause(object sender, EventArgs args)
        {
            await lblPauseMenu.RotateYTo(-90, 200, Easing.SpringIn);
            lblPauseMenu.IsVisible = false;

            lblPlayMenu.IsVisible = true;
            await lblPlayMenu.RotateYTo(0, 200, Easing.SpringOut);

            DependencyService.Get<IAudio>().Play_Pause();
        }

        async void OnTapGestureRecognizerTappedAbout(object sender, EventArgs args)
        {
            // The text is read from the database on every tap, before any panel changes, so it is
            // current even when the About panel is already open.
            LblAboutUs.Text = App.Database.GetAboutUsText();


            if (gridLineUp.IsVisible == true)
            {
                // This fade is not awaited, so the panel is hidden at once while the animation is
                // still starting.
                gridLineUp.FadeTo(0, 100, Easing.SinInOut);
                gridLineUp.IsVisible = false;
            }
            if (gridDJs.IsVisible == true)
            {
                gridDJs.RotateYTo(90, 200);
                gridDJs.IsVisible = false;
            }
            if (gridSocials.IsVisible == true)
            {
                await gridSocials.FadeTo(0, 100, Easing.SinInOut);
                gridSocials.IsVisible = false;
            }
            // The menu closes only when About is not already showing. The overlay fade runs
            // alongside the menu slide, and the overlay is hidden only after the slide completes.
            if (gridAbout.IsVisible == false)
            {
                gridopaci.FadeTo(0, 150);
                await gridMenu.TranslateTo(0, 0, 150);
                gridopaci.IsVisible = false;
                // A zero-length rotation resets the hamburger label at once.
                await lblHamburguerMenu.RotateTo(0, 0);
                await lblHamburguerMenu2.RotateTo(0, 0);
                gridAbout.IsVisible = true;
                await gridAbout.RotateYTo(0, 300);
            }

        }

        /// <summary>
        /// Closes every open panel. Each close is awaited, so two open panels animate one after
        /// another.
        /// </summary>
        async void OnTapGestureRecognizerTappedgoback1(object sender, EventArgs args)
        {
            if (gridAbout.IsVisible == true)

            {
                await gridAbout.RotateYTo(90, 200);
                gridAbout.IsVisible = false;
            }

            if (gridLineUp.IsVisible == true)
            {
                await gridLineUp.FadeTo(0, 100, Easing.SinInOut);
                gridLineUp.IsVisible = false;
            }

            if (gridDJs.IsVisible == true)
            {
                await gridDJs.FadeTo(0, 100, Easing.SinInOut);
                gridDJs.IsVisible = false;
            }

            if (gridSocials.IsVisible == true)
            {
                await gridSocials.FadeTo(0, 100, Easing.SinInOut);
                gridSocials.IsVisible = false;
            }


        }


        async void OnTapGestureRecognizerTappedWSNumber(object sender, EventArgs args)
        {
            DependencyService.Get<IRedes>().WhatsApp();
        }
        async void OnTapGestureRecognizerTappedLineUp(object sender, EventArgs args)
        {

            if (gridLineUp.IsVisible == false)
            {
                gridopaci.FadeTo(0, 150);
                await gridMenu.TranslateTo(0, 0, 150);
                gridopaci.IsVisible = false;
                gridLineUp.IsVisible = true;
                await lblHamburguerMenu.RotateTo(0, 0);
                await lblHamburguerMenu3.RotateTo(0, 0);

                await gridLineUp.FadeTo(1, 100, Easing.SinInOut);
                await gridLineUp.RotateYTo(0, 200);
            }
            if (gridAbout.IsVisible == true)
            {
                gridAbout.RotateYTo(90, 200);
                gridAbout.IsVisible = false;
            }
            if (gridDJs.IsVisible == true)
            {
                gridDJs.RotateYTo(90, 200);
                gridDJs.IsVisible = false;
            }
            if (gridSocials.IsVisible == true)
            {
                await gridSocials.FadeTo(0, 100, Easing.SinInOut);
                gridSocials.IsVisible = false;
            }
            // DayOfWeek counts Sunday as 0 through Saturday as 6, so day + 1 falls in 1 to 7, the
            // same ids that Btn1 to Btn7 use; a Wednesday (3) loads id 4.
            DateTime hoy = DateTime.Now;
            int day = (int)hoy.DayOfWeek;

            // The line-up for today is loaded only on the first opening; after that the last
            // chosen day is kept.
            if (SelectedLineUpDay == 0)
            {
                await cambiarLineUp(day + 1);
            }






        }



        async void OnTapGestureRecognizerTappedDJs(object sender, EventArgs args)
        {

            if (gridDJs.IsVisible == false)
            {
                gridopaci.FadeTo(0, 150);
                await gridMenu.TranslateTo(0, 0, 150);
                gridopaci.IsVisible = false;
                gridDJs.IsVisible = true;
                await lblHamburguerMenu.RotateTo(0, 0);
                await lblHamburguerMenu4.RotateTo(0, 0);

                await gridDJs.FadeTo(1, 100, Easing.SinInOut);
                await gridDJs.RotateYTo(0, 200);
            }

            if (gridSocials.IsVisible == true)
            {
                await gridSocials.FadeTo(0, 100, Easing.SinInOut);
                gridSocials.IsVisible = false;
            }
            if (gridAbout.IsVisible == true)
            {
                await gridAbout.RotateYTo(90, 200);
                gridAbout.IsVisible = false;
            }
            if (gridLineUp.IsVisible == true)
            {
                await gridLineUp.FadeTo(0, 100, Easing.SinInOut);
                gridLineUp.IsVisible = false;
            }


            // DJs are reloaded on every tap, even when the panel was already open.
            await cargarDJs();


        }



        /// <summary>
        /// Each button passes a fixed day id. The call is not awaited, so the handler returns
        /// before the list updates.
        /// </summary>
        async void OnTapGestureRecognizerBtn1(object sender, EventArgs args)
        {
            cambiarLineUp(1);

        }

        async void OnTapGestureRecognizerBtn2(object sender, EventArgs args)
        {
            cambiarLineUp(2);

        }
        async void OnTapGestureRecognizerBtn3(object sender, EventArgs args)
        {
            cambiarLineUp(3);

        }
        async void OnTapGestureRecognizerBtn4(object sender, EventArgs args)
        {
            cambiarLineUp(4);

        }
        async void OnTapGestureRecognizerBtn5(object sender, EventArgs args)
        {
            cambiarLineUp(5);

        }
        async void OnTapGestureRecognizerBtn6(object sender, EventArgs args)
        {
            cambiarLineUp(6);

        }
        async void OnTapGestureRecognizerBtn7(object sender, EventArgs args)
        {
            cambiarLineUp(7);

        }

        /// <summary>
        /// The menu highlight is updated first. The database is queried only when the id differs
        /// from the loaded day, so tapping Btn3 twice reads once.
        /// </summary>
        async Task cambiarLineUp(int id)
        {
            await seleccionarmenulineup(id);

            if (SelectedLineUpDay != id)
            {
                listLineUp = App.Database.GetAllLineUp(id);
                // The source is set to null before the new list is assigned, so the old items are
                // dropped first.
                listview1.ItemsSource = null;
                listview1.ItemsSource = listLineUp;

            }

            // The id is stored only after the comparison, so the next call can detect a repeat
            // tap.
            SelectedLineUpDay = id;

        }

    }
}
