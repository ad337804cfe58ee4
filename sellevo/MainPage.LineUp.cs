/*
 * Drives the Lineup section of MainPage: seven day labels with matching per-day grids, and a
 * detail panel for a show picked from a list. seleccionarmenulineup takes a day number from 1 to 7
 * and sets which day's Active label and grid are visible, doing nothing when that number equals
 * SelectedLineUpDay. listview1SelectedItem reacts to a row being selected in listview1. It copies
 * that LineUp item's show, person, details and time into labels and passes its image bytes to
 * cargarimgSwhowdet. It then shows gridShowInfo and fades it in. The methods share no state of
 * their own; they work only through the page's XAML controls and the SelectedLineUpDay member.
 */
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using sellevo.Clases;
using Xamarin.Forms;

namespace sellevo {
    public partial class MainPage : Xamarin.Forms.ContentPage {
        // Realiza acción en menú superior de Lineup
        private async Task seleccionarmenulineup(int id) {
            // id picks the day by the control name prefixes: 1 Sun, 2 Mon, 3 Tue, 4 Wed, 5 Thu, 6
            // Fri, 7 Sat. Any other value, such as 0 or 8, matches no case, so no control changes.
            // The method is async but contains no await, so the whole switch runs on the calling
            // thread and the returned task is already complete when the caller gets it.
            switch (id) {
                // Sunday. Every case has the same three blocks: Inactive labels, Active labels and
                // day grids. Only the position of the single control turned on in the second and
                // third blocks differs from case to case, so a change to the layout has to be
                // repeated in all seven cases.
                case 1:
                    // Picking the day already held in SelectedLineUpDay leaves every control as it
                    // is. The method only reads SelectedLineUpDay and never assigns it, so its
                    // value is the same before and after the call.
                    if (SelectedLineUpDay != id) {

                        // First block: every Inactive label is made visible, including the chosen
                        // day's, so the full row of day names is present whatever day was shown
                        // before.
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        // Second block: only the chosen day's Active label is shown and the other
                        // six are hidden, so after any case runs exactly one Active label is
                        // visible. Example: coming from Monday, lblMonLineUpActive goes from
                        // visible to hidden and lblSunLineUpActive from hidden to visible.
                        if (lblSunLineUpActive.IsVisible == false) {
                            lblSunLineUpActive.IsVisible = true;
                        }
                        // Each check only writes when the value differs. The end state is the same
                        // as setting the property outright, so the checks do not change which
                        // controls end up visible.
                        if (lblMonLineUpActive.IsVisible == true) {
                            lblMonLineUpActive.IsVisible = false;
                        }
                        if (lblTueLineUpActive.IsVisible == true) {
                            lblTueLineUpActive.IsVisible = false;
                        }
                        if (lblWedLineUpActive.IsVisible == true) {
                            lblWedLineUpActive.IsVisible = false;
                        }
                        if (lblThuLineUpActive.IsVisible == true) {
                            lblThuLineUpActive.IsVisible = false;
                        }
                        if (lblFriLineUpActive.IsVisible == true) {
                            lblFriLineUpActive.IsVisible = false;
                        }
                        if (lblSatLineUpActive.IsVisible == true) {
                            lblSatLineUpActive.IsVisible = false;
                        }

                        // Third block: the chosen day's grid is shown and the other six are
                        // hidden, so the visible grid always matches the visible Active label. The
                        // grid names mix casing (GridSunLineUp next to GridMONLineUp) and must be
                        // used exactly as written.
                        if (GridSunLineUp.IsVisible == false) {
                            GridSunLineUp.IsVisible = true;
                        }
                        if (GridMONLineUp.IsVisible == true) {
                            GridMONLineUp.IsVisible = false;
                        }
                        if (GridTUELineUp.IsVisible == true) {
                            GridTUELineUp.IsVisible = false;
                        }
                        if (GridWEDLineUp.IsVisible == true) {
                            GridWEDLineUp.IsVisible = false;
                        }
                        if (GridTHULineUp.IsVisible == true) {
                            GridTHULineUp.IsVisible = false;
                        }
                        if (GridFRILineUp.IsVisible == true) {
                            GridFRILineUp.IsVisible = false;
                        }
                        if (GridSATLineUp.IsVisible == true) {
                            GridSATLineUp.IsVisible = false;
                        }
                    }
                    // The break is reached whether or not the guard let the blocks run, so control
                    // never falls into the next day's case.
                    break;
                // Monday: the same three blocks as Sunday. lblMonLineUpActive and GridMONLineUp
                // are the only Active label and grid left visible.
                case 2:
                    if (SelectedLineUpDay != id) {
                        // The Inactive block is identical in all seven cases; it does not depend
                        // on id.
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        // Sunday's Active label, which case 1 leaves visible, is hidden here
                        // first. Monday's is the one turned on.
                        if (lblSunLineUpActive.IsVisible == true) {
                            lblSunLineUpActive.IsVisible = false;
                        }
                        if (lblMonLineUpActive.IsVisible == false) {
                            lblMonLineUpActive.IsVisible = true;
                        }
                        if (lblTueLineUpActive.IsVisible == true) {
                            lblTueLineUpActive.IsVisible = false;
                        }
                        if (lblWedLineUpActive.IsVisible == true) {
                            lblWedLineUpActive.IsVisible = false;
                        }
                        if (lblThuLineUpActive.IsVisible == true) {
                            lblThuLineUpActive.IsVisible = false;
                        }
                        if (lblFriLineUpActive.IsVisible == true) {
                            lblFriLineUpActive.IsVisible = false;
                        }
                        if (lblSatLineUpActive.IsVisible == true) {
                            lblSatLineUpActive.IsVisible = false;
                        }

                        // GridSunLineUp is turned off in the same call that turns GridMONLineUp
                        // on, so only one grid is visible when the call returns.
                        if (GridSunLineUp.IsVisible == true) {
                            GridSunLineUp.IsVisible = false;
                        }
                        if (GridMONLineUp.IsVisible == false) {
                            GridMONLineUp.IsVisible = true;
                        }
                        if (GridTUELineUp.IsVisible == true) {
                            GridTUELineUp.IsVisible = false;
                        }
                        if (GridWEDLineUp.IsVisible == true) {
                            GridWEDLineUp.IsVisible = false;
                        }
                        if (GridTHULineUp.IsVisible == true) {
                            GridTHULineUp.IsVisible = false;
                        }
                        if (GridFRILineUp.IsVisible == true) {
                            GridFRILineUp.IsVisible = false;
                        }
                        if (GridSATLineUp.IsVisible == true) {
                            GridSATLineUp.IsVisible = false;
                        }
                    }
                    break;
                // Tuesday, id 3: lblTueLineUpActive and GridTUELineUp are the controls kept
                // visible.
                case 3:
                    if (SelectedLineUpDay != id) {
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        if (lblSunLineUpActive.IsVisible == true) {
                            lblSunLineUpActive.IsVisible = false;
                        }
                        if (lblMonLineUpActive.IsVisible == true) {
                            lblMonLineUpActive.IsVisible = false;
                        }
                        // Tuesday's Active label is the third in the list and the only one set to
                        // true in this block.
                        if (lblTueLineUpActive.IsVisible == false) {
                            lblTueLineUpActive.IsVisible = true;
                        }
                        if (lblWedLineUpActive.IsVisible == true) {
                            lblWedLineUpActive.IsVisible = false;
                        }
                        if (lblThuLineUpActive.IsVisible == true) {
                            lblThuLineUpActive.IsVisible = false;
                        }
                        if (lblFriLineUpActive.IsVisible == true) {
                            lblFriLineUpActive.IsVisible = false;
                        }
                        if (lblSatLineUpActive.IsVisible == true) {
                            lblSatLineUpActive.IsVisible = false;
                        }

                        if (GridSunLineUp.IsVisible == true) {
                            GridSunLineUp.IsVisible = false;
                        }
                        if (GridMONLineUp.IsVisible == true) {
                            GridMONLineUp.IsVisible = false;
                        }
                        // GridTUELineUp is the one grid shown. The six others, including Monday's
                        // and Wednesday's neighbours, are hidden.
                        if (GridTUELineUp.IsVisible == false) {
                            GridTUELineUp.IsVisible = true;
                        }
                        if (GridWEDLineUp.IsVisible == true) {
                            GridWEDLineUp.IsVisible = false;
                        }
                        if (GridTHULineUp.IsVisible == true) {
                            GridTHULineUp.IsVisible = false;
                        }
                        if (GridFRILineUp.IsVisible == true) {
                            GridFRILineUp.IsVisible = false;
                        }
                        if (GridSATLineUp.IsVisible == true) {
                            GridSATLineUp.IsVisible = false;
                        }
                    }
                    break;
                // Wednesday, id 4. Trace from Sunday: the guard passes because 1 differs from 4,
                // and all seven Inactive labels stay visible. lblSunLineUpActive and GridSunLineUp
                // are hidden, and lblWedLineUpActive and GridWEDLineUp are shown. The other ten
                // Active labels and grids are already hidden, so their checks skip the write.
                case 4:
                    if (SelectedLineUpDay != id) {
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        if (lblSunLineUpActive.IsVisible == true) {
                            lblSunLineUpActive.IsVisible = false;
                        }
                        if (lblMonLineUpActive.IsVisible == true) {
                            lblMonLineUpActive.IsVisible = false;
                        }
                        if (lblTueLineUpActive.IsVisible == true) {
                            lblTueLineUpActive.IsVisible = false;
                        }
                        // Wednesday's Active label sits in the middle of the seven and is the only
                        // one switched on here.
                        if (lblWedLineUpActive.IsVisible == false) {
                            lblWedLineUpActive.IsVisible = true;
                        }
                        if (lblThuLineUpActive.IsVisible == true) {
                            lblThuLineUpActive.IsVisible = false;
                        }
                        if (lblFriLineUpActive.IsVisible == true) {
                            lblFriLineUpActive.IsVisible = false;
                        }
                        if (lblSatLineUpActive.IsVisible == true) {
                            lblSatLineUpActive.IsVisible = false;
                        }

                        if (GridSunLineUp.IsVisible == true) {
                            GridSunLineUp.IsVisible = false;
                        }
                        if (GridMONLineUp.IsVisible == true) {
                            GridMONLineUp.IsVisible = false;
                        }
                        if (GridTUELineUp.IsVisible == true) {
                            GridTUELineUp.IsVisible = false;
                        }
                        // GridWEDLineUp is the one grid made visible for id 4.
                        if (GridWEDLineUp.IsVisible == false) {
                            GridWEDLineUp.IsVisible = true;
                        }
                        if (GridTHULineUp.IsVisible == true) {
                            GridTHULineUp.IsVisible = false;
                        }
                        if (GridFRILineUp.IsVisible == true) {
                            GridFRILineUp.IsVisible = false;
                        }
                        if (GridSATLineUp.IsVisible == true) {
                            GridSATLineUp.IsVisible = false;
                        }
                    }
                    break;
                // Thursday, id 5: lblThuLineUpActive and GridTHULineUp stay visible and every
                // other Active label and grid is hidden.
                case 5:
                    if (SelectedLineUpDay != id) {
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        if (lblSunLineUpActive.IsVisible == true) {
                            lblSunLineUpActive.IsVisible = false;
                        }
                        if (lblMonLineUpActive.IsVisible == true) {
                            lblMonLineUpActive.IsVisible = false;
                        }
                        if (lblTueLineUpActive.IsVisible == true) {
                            lblTueLineUpActive.IsVisible = false;
                        }
                        if (lblWedLineUpActive.IsVisible == true) {
                            lblWedLineUpActive.IsVisible = false;
                        }
                        // Thursday's Active label is turned on. The four before it and the two
                        // after it are hidden.
                        if (lblThuLineUpActive.IsVisible == false) {
                            lblThuLineUpActive.IsVisible = true;
                        }
                        if (lblFriLineUpActive.IsVisible == true) {
                            lblFriLineUpActive.IsVisible = false;
                        }
                        if (lblSatLineUpActive.IsVisible == true) {
                            lblSatLineUpActive.IsVisible = false;
                        }

                        if (GridSunLineUp.IsVisible == true) {
                            GridSunLineUp.IsVisible = false;
                        }
                        if (GridMONLineUp.IsVisible == true) {
                            GridMONLineUp.IsVisible = false;
                        }
                        if (GridTUELineUp.IsVisible == true) {
                            GridTUELineUp.IsVisible = false;
                        }
                        if (GridWEDLineUp.IsVisible == true) {
                            GridWEDLineUp.IsVisible = false;
                        }
                        // GridTHULineUp is the only grid shown for id 5.
                        if (GridTHULineUp.IsVisible == false) {
                            GridTHULineUp.IsVisible = true;
                        }
                        if (GridFRILineUp.IsVisible == true) {
                            GridFRILineUp.IsVisible = false;
                        }
                        if (GridSATLineUp.IsVisible == true) {
                            GridSATLineUp.IsVisible = false;
                        }
                    }
                    break;
                // Friday, id 6: lblFriLineUpActive and GridFRILineUp are the controls kept
                // visible.
                case 6:
                    if (SelectedLineUpDay != id) {
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        if (lblSunLineUpActive.IsVisible == true) {
                            lblSunLineUpActive.IsVisible = false;
                        }
                        if (lblMonLineUpActive.IsVisible == true) {
                            lblMonLineUpActive.IsVisible = false;
                        }
                        if (lblTueLineUpActive.IsVisible == true) {
                            lblTueLineUpActive.IsVisible = false;
                        }
                        if (lblWedLineUpActive.IsVisible == true) {
                            lblWedLineUpActive.IsVisible = false;
                        }
                        if (lblThuLineUpActive.IsVisible == true) {
                            lblThuLineUpActive.IsVisible = false;
                        }
                        // Friday's Active label is switched on. Only Saturday's follows it and is
                        // hidden.
                        if (lblFriLineUpActive.IsVisible == false) {
                            lblFriLineUpActive.IsVisible = true;
                        }
                        if (lblSatLineUpActive.IsVisible == true) {
                            lblSatLineUpActive.IsVisible = false;
                        }

                        if (GridSunLineUp.IsVisible == true) {
                            GridSunLineUp.IsVisible = false;
                        }
                        if (GridMONLineUp.IsVisible == true) {
                            GridMONLineUp.IsVisible = false;
                        }
                        if (GridTUELineUp.IsVisible == true) {
                            GridTUELineUp.IsVisible = false;
                        }
                        if (GridWEDLineUp.IsVisible == true) {
                            GridWEDLineUp.IsVisible = false;
                        }
                        if (GridTHULineUp.IsVisible == true) {
                            GridTHULineUp.IsVisible = false;
                        }
                        // GridFRILineUp becomes the visible grid; GridSATLineUp, checked next, is
                        // hidden.
                        if (GridFRILineUp.IsVisible == false) {
                            GridFRILineUp.IsVisible = true;
                        }
                        if (GridSATLineUp.IsVisible == true) {
                            GridSATLineUp.IsVisible = false;
                        }
                    }
                    break;
                // Saturday, id 7, the highest day number handled. lblSatLineUpActive and
                // GridSATLineUp are the last entries in their blocks and the ones shown.
                case 7:
                    if (SelectedLineUpDay != id) {
                        if (lblSunLineUpInactive.IsVisible == false) {
                            lblSunLineUpInactive.IsVisible = true;
                        }
                        if (lblMonLineUpInactive.IsVisible == false) {
                            lblMonLineUpInactive.IsVisible = true;
                        }
                        if (lblTueLineUpInactive.IsVisible == false) {
                            lblTueLineUpInactive.IsVisible = true;
                        }
                        if (lblWedLineUpInactive.IsVisible == false) {
                            lblWedLineUpInactive.IsVisible = true;
                        }
                        if (lblThuLineUpInactive.IsVisible == false) {
                            lblThuLineUpInactive.IsVisible = true;
                        }
                        if (lblFriLineUpInactive.IsVisible == false) {
                            lblFriLineUpInactive.IsVisible = true;
                        }
                        if (lblSatLineUpInactive.IsVisible == false) {
                            lblSatLineUpInactive.IsVisible = true;
                        }

                        if (lblSunLineUpActive.IsVisible == true) {
                            lblSunLineUpActive.IsVisible = false;
                        }
                        if (lblMonLineUpActive.IsVisible == true) {
                            lblMonLineUpActive.IsVisible = false;
                        }
                        if (lblTueLineUpActive.IsVisible == true) {
                            lblTueLineUpActive.IsVisible = false;
                        }
                        if (lblWedLineUpActive.IsVisible == true) {
                            lblWedLineUpActive.IsVisible = false;
                        }
                        if (lblThuLineUpActive.IsVisible == true) {
                            lblThuLineUpActive.IsVisible = false;
                        }
                        if (lblFriLineUpActive.IsVisible == true) {
                            lblFriLineUpActive.IsVisible = false;
                        }
                        // Saturday's Active label is the last in the list, so all six checks
                        // before it hide labels.
                        if (lblSatLineUpActive.IsVisible == false) {
                            lblSatLineUpActive.IsVisible = true;
                        }

                        if (GridSunLineUp.IsVisible == true) {
                            GridSunLineUp.IsVisible = false;
                        }
                        if (GridMONLineUp.IsVisible == true) {
                            GridMONLineUp.IsVisible = false;
                        }
                        if (GridTUELineUp.IsVisible == true) {
                            GridTUELineUp.IsVisible = false;
                        }
                        if (GridWEDLineUp.IsVisible == true) {
                            GridWEDLineUp.IsVisible = false;
                        }
                        if (GridTHULineUp.IsVisible == true) {
                            GridTHULineUp.IsVisible = false;
                        }
                        if (GridFRILineUp.IsVisible == true) {
                            GridFRILineUp.IsVisible = false;
                        }
                        // GridSATLineUp is made visible after the six other grids have been
                        // hidden.
                        if (GridSATLineUp.IsVisible == false) {
                            GridSATLineUp.IsVisible = true;
                        }
                    }
                    // After this break the switch ends. Values outside 1 to 7 arrive here without
                    // any control having been touched.
                    break;
            }
        }

        /// <summary>
        /// Handles a row selection in listview1 by filling the show detail panel from the selected
        /// LineUp item and fading it in. It is async void, so no caller can await it or see its
        /// exceptions, and the try below catches every failure.
        /// </summary>
        private async void listview1SelectedItem(object s, SelectedItemChangedEventArgs e) {
            try {
                // The cast requires the list to hold Clases.LineUp items; any other type throws
                // InvalidCastException, which the catch absorbs with the panel unchanged. A null
                // SelectedItem casts to null without error, and the first property read then
                // throws instead.
                var ObjLineUp = (Clases.LineUp)e.SelectedItem;
                // Clearing the selection lets the same row be picked again, because ItemSelected
                // is raised only when the selection changes. Setting it to null raises
                // ItemSelected once more with a null item. In that nested call, reading show
                // throws and the catch ends it with no change. The outer call then goes on with
                // the item it has already read.
                listview1.SelectedItem = null;
                // The labels are filled one after another. If a later step throws, the earlier
                // labels keep the new show's values while the later ones still hold the previous
                // show's.
                lblshowd.Text = ObjLineUp.show;
                lblpersond.Text = ObjLineUp.person;
                // The image is set between the person and the details. cargarimgSwhowdet contains
                // no await, so awaiting it does not yield and the next line runs at once.
                await cargarimgSwhowdet(ObjLineUp.img);
                lbldetailsd.Text = ObjLineUp.details;
                // The time is shown after a fixed Spanish caption. For example, a time of "08:00"
                // appears as "Al Aire desde: 08:00".
                lbltimed.Text = "Al Aire desde: " + ObjLineUp.time;
                // The panel is made visible before the fade, because an element with IsVisible
                // false is not drawn while its opacity animates.
                gridShowInfo.IsVisible = true;
                // FadeTo animates Opacity to 1 over 100 milliseconds with a sine ease. This method
                // never lowers the opacity, so the fade is only seen if Opacity was below 1
                // beforehand; at 1 there is nothing to animate.
                await gridShowInfo.FadeTo(1, 100, Easing.SinInOut);
            } catch (Exception) {
                return;
            }
        }

        /// <summary>
        /// Builds the detail image from the show's raw bytes. It is marked async but has no await,
        /// so it finishes synchronously and returns an already completed task.
        /// </summary>
        private async Task cargarimgSwhowdet(byte[] img) {
            // FromStream takes a factory rather than a stream. Each time the image is loaded, the
            // lambda wraps the same byte array in a new MemoryStream starting at position 0, so a
            // reload reads from the beginning. The stream is created and decoded at load time, not
            // at this line, so a null or unreadable array does not throw inside the caller's try
            // block.
            imgLineUpD.Source = ImageSource.FromStream(() => new MemoryStream(img));
        }
    }
}
