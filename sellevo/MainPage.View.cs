/*
 * Builds MainPage's whole view tree in code. It makes a home bar, hidden section pages (about,
 * line-up, show detail, DJs, socials), a dimming overlay and an off-screen side menu, and stacks
 * them in one Grid in that order, so later children draw on top. Helpers create tap-enabled
 * labels, page frames with a back arrow and an optional menu icon, and tabs whose out parameters
 * hand back the grids and labels that tap handlers toggle. Pages start hidden and transparent; the
 * hamburger handler shows the overlay and slides the menu in.
 */
using System;
using System.Collections.Generic;
using sellevo.Clases;
using Xamarin.Forms;

namespace sellevo
{
    /// <summary>
    /// Vista de la página principal, construida en C# como las plantillas de las listas
    /// </summary>
    public partial class MainPage : ContentPage
    {
        //Día elegido en el LineUp (1 = domingo ... 7 = sábado), 0 si ninguno
        int SelectedLineUpDay;
        List<LineUp> listLineUp;
        List<DJ> listDJ;

        Grid gridopaci, gridMenu, gridAbout, gridLineUp, gridShowInfo, gridDJs, gridSocials;
        Grid GridSunLineUp, GridMONLineUp, GridTUELineUp, GridWEDLineUp, GridTHULineUp, GridFRILineUp, GridSATLineUp;
        Grid GridFacebookLineUp, GridInstagramLineUp, GridTwitterLineUp;
        Label lblSunLineUpActive, lblMonLineUpActive, lblTueLineUpActive, lblWedLineUpActive, lblThuLineUpActive, lblFriLineUpActive, lblSatLineUpActive;
        Label lblSunLineUpInactive, lblMonLineUpInactive, lblTueLineUpInactive, lblWedLineUpInactive, lblThuLineUpInactive, lblFriLineUpInactive, lblSatLineUpInactive;
        Label lblFacebookLineUpActive, lblInstagramLineUpActive, lblTwitterLineUpActive;
        Label lblFacebookLineUpInactive, lblInstagramLineUpInactive, lblTwitterLineUpInactive;
        Label lblPlayMenu, lblPauseMenu, lblHamburguerMenu, lblHamburguerMenu2, lblHamburguerMenu3, lblHamburguerMenu4;
        Label LblAboutUs, lblshowd, lblpersond, lbldetailsd, lbltimed;
        Image imgLineUpD;
        ListView listview1, listviewDJs;
        WebView webview1;

        private sealed partial class LineUpTemplate
        {
            /// <summary>
            /// Gives the line-up item template access to the page; it is set when listview1's
            /// template is created.
            /// </summary>
            internal MainPage root;
        }

        private void InitializeComponent()
        {
            var fondo = Color.FromHex("#198B83");

            var home = new StackLayout();
            home.Children.Add(lblHamburguerMenu = Etiqueta("\uF0C9", OnTapGestureRecognizerTappedHamburguer));
            home.Children.Add(lblPlayMenu = Etiqueta("\uF04B", OnTapGestureRecognizerTappedPlay));
            home.Children.Add(lblPauseMenu = Etiqueta("\uF04C", OnTapGestureRecognizerTappedPause));
            lblPauseMenu.IsVisible = false;
            lblPauseMenu.RotationY = -90;
            home.Children.Add(Etiqueta("\uF232", OnTapGestureRecognizerTappedWSNumber, "lblWhatsApp"));
            home.Children.Add(Etiqueta("\uF39E", TapFacebook_Tapped, "lblFacebook"));
            home.Children.Add(Etiqueta("\uF16D", TapInstagram_Tapped, "lblInstagram"));
            home.Children.Add(Etiqueta("\uF099", TapTwitter_Tapped, "lblTwitter"));

            gridAbout = Pagina(fondo, lblHamburguerMenu2 = Etiqueta("\uF0C9", OnTapGestureRecognizerTappedHamburguer));
            gridAbout.RotationY = 90;
            gridAbout.Opacity = 1;
            gridAbout.Children.Add(LblAboutUs = new Label());

            gridLineUp = Pagina(fondo, lblHamburguerMenu3 = Etiqueta("\uF0C9", OnTapGestureRecognizerTappedHamburguer));
            var dias = new StackLayout();
            dias.Children.Add(Pestana("DOM", OnTapGestureRecognizerBtn1, out GridSunLineUp, out lblSunLineUpActive, out lblSunLineUpInactive));
            dias.Children.Add(Pestana("LUN", OnTapGestureRecognizerBtn2, out GridMONLineUp, out lblMonLineUpActive, out lblMonLineUpInactive));
            dias.Children.Add(Pestana("MAR", OnTapGestureRecognizerBtn3, out GridTUELineUp, out lblTueLineUpActive, out lblTueLineUpInactive));
            dias.Children.Add(Pestana("MIE", OnTapGestureRecognizerBtn4, out GridWEDLineUp, out lblWedLineUpActive, out lblWedLineUpInactive));
            dias.Children.Add(Pestana("JUE", OnTapGestureRecognizerBtn5, out GridTHULineUp, out lblThuLineUpActive, out lblThuLineUpInactive));
            dias.Children.Add(Pestana("VIE", OnTapGestureRecognizerBtn6, out GridFRILineUp, out lblFriLineUpActive, out lblFriLineUpInactive));
            dias.Children.Add(Pestana("SAB", OnTapGestureRecognizerBtn7, out GridSATLineUp, out lblSatLineUpActive, out lblSatLineUpInactive));
            gridLineUp.Children.Add(dias);
            listview1 = new ListView { ItemTemplate = new DataTemplate(new LineUpTemplate { root = this }.LoadDataTemplate) };
            listview1.ItemSelected += listview1SelectedItem;
            gridLineUp.Children.Add(listview1);

            gridShowInfo = Pagina(fondo, null, OnTapGestureRecognizerTappedgoback3);
            gridShowInfo.Children.Add(imgLineUpD = new Image { Aspect = Aspect.AspectFit });
            gridShowInfo.Children.Add(lblshowd = new Label { FontAttributes = FontAttributes.Bold });
            gridShowInfo.Children.Add(lblpersond = new Label());
            gridShowInfo.Children.Add(lbldetailsd = new Label());
            gridShowInfo.Children.Add(lbltimed = new Label());

            gridDJs = Pagina(fondo, lblHamburguerMenu4 = Etiqueta("\uF0C9", OnTapGestureRecognizerTappedHamburguer));
            gridDJs.Children.Add(listviewDJs = new ListView { ItemTemplate = new DataTemplate(LoadDjTemplate) });

            gridSocials = Pagina(fondo, Etiqueta("\uF0C9", OnTapGestureRecognizerTappedHamburguer, "lblHamburguerSocials"));
            var redes = new StackLayout();
            redes.Children.Add(Pestana("Facebook", OnTapGestureRecognizerBtnFacebook, out GridFacebookLineUp, out lblFacebookLineUpActive, out lblFacebookLineUpInactive));
            redes.Children.Add(Pestana("Instagram", OnTapGestureRecognizerBtnInstagram, out GridInstagramLineUp, out lblInstagramLineUpActive, out lblInstagramLineUpInactive));
            redes.Children.Add(Pestana("Twitter", OnTapGestureRecognizerBtnTwitter, out GridTwitterLineUp, out lblTwitterLineUpActive, out lblTwitterLineUpInactive));
            GridFacebookLineUp.IsVisible = GridInstagramLineUp.IsVisible = GridTwitterLineUp.IsVisible = true;
            lblFacebookLineUpActive.IsVisible = true;
            lblFacebookLineUpInactive.IsVisible = false;
            gridSocials.Children.Add(redes);
            gridSocials.Children.Add(webview1 = new WebView());

            gridopaci = new Grid { IsVisible = false, Opacity = 0, BackgroundColor = Color.FromHex("#000000") };

            //El menú queda fuera de la pantalla a la izquierda hasta que se desplaza
            gridMenu = new Grid { WidthRequest = 260, Margin = new Thickness(-260, 0, 0, 0), BackgroundColor = Color.FromHex("#0B6888") };
            var opciones = new StackLayout();
            opciones.Children.Add(Etiqueta("Inicio", OnTapGestureRecognizerTappedHome));
            opciones.Children.Add(Etiqueta("Acerca de", OnTapGestureRecognizerTappedAbout));
            opciones.Children.Add(Etiqueta("Line Up", OnTapGestureRecognizerTappedLineUp));
            opciones.Children.Add(Etiqueta("DJs", OnTapGestureRecognizerTappedDJs));
            opciones.Children.Add(Etiqueta("Redes Sociales", OnTapGestureRecognizerTappedSocial));
            opciones.Children.Add(Etiqueta("Compartir", OnTapGestureRecognizerTappedShare));
            opciones.Children.Add(Etiqueta("Salir", OnTapGestureRecognizerTappedExit));
            gridMenu.Children.Add(opciones);

            var pantalla = new Grid { BackgroundColor = fondo };
            foreach (var vista in new View[] { home, gridAbout, gridLineUp, gridShowInfo, gridDJs, gridSocials, gridopaci, gridMenu })
            {
                pantalla.Children.Add(vista);
            }
            Content = pantalla;
        }

        /// <summary>
        /// Etiqueta con su evento de toque; las de icono llevan su nombre en StyleId
        /// </summary>
        Label Etiqueta(string texto, EventHandler tocar = null, string nombre = null)
        {
            // A one-character text is treated as an icon glyph and gets the FontAwesomeSolid
            // family, while longer texts such as menu entries keep the default font. App's
            // constructor adds that resource before creating MainPage, so the lookup finds it.
            var label = new Label { Text = texto, TextColor = Color.White, StyleId = nombre };
            if (texto.Length == 1)
            {
                label.FontFamily = (string)Application.Current.Resources["FontAwesomeSolid"];
            }
            // A null handler gives a plain label with no gesture.
            if (tocar != null)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += tocar;
                label.GestureRecognizers.Add(tap);
            }
            return label;
        }

        /// <summary>
        /// Página oculta con su menú y su flecha de regreso
        /// </summary>
        Grid Pagina(Color fondo, Label menu, EventHandler regresar = null)
        {
            // Pages start invisible at opacity 0, so showing one means setting IsVisible and
            // raising Opacity; the about page alone is set to opacity 1 up front.
            var pagina = new Grid { IsVisible = false, Opacity = 0, BackgroundColor = fondo };
            var cabecera = new StackLayout();
            // Without a regresar handler the arrow uses OnTapGestureRecognizerTappedgoback1. The
            // show-detail page passes its own handler and no menu icon.
            cabecera.Children.Add(Etiqueta("\uF060", regresar ?? OnTapGestureRecognizerTappedgoback1, "lblGoBack"));
            if (menu != null)
            {
                cabecera.Children.Add(menu);
            }
            pagina.Children.Add(cabecera);
            return pagina;
        }

        /// <summary>
        /// Pestaña con su etiqueta activa, la inactiva y la marca de la pestaña elegida
        /// </summary>
        Grid Pestana(string texto, EventHandler tocar, out Grid marca, out Label activa, out Label inactiva)
        {
            var pestana = new Grid();
            // The tap is on the whole tab grid, not on a label, so swapping which label is visible
            // does not move the tap target.
            var tap = new TapGestureRecognizer();
            tap.Tapped += tocar;
            pestana.GestureRecognizers.Add(tap);
            // Every tab starts unselected: the mark and the bold label are hidden, and the plain
            // label is shown.
            pestana.Children.Add(marca = new Grid { IsVisible = false, BackgroundColor = Color.White });
            pestana.Children.Add(inactiva = new Label { Text = texto, TextColor = Color.White });
            pestana.Children.Add(activa = new Label { Text = texto, TextColor = Color.White, FontAttributes = FontAttributes.Bold, IsVisible = false });
            return pestana;
        }

        /// <summary>
        /// Evento que abre el menú principal, al revés de como lo cierran los demás eventos
        /// </summary>
        async void OnTapGestureRecognizerTappedHamburguer(object sender, EventArgs args)
        {
            // The overlay is made visible before it fades to half opacity. FadeTo is not awaited,
            // so the fade runs alongside the menu slide.
            gridopaci.IsVisible = true;
            gridopaci.FadeTo(0.5, 150);
            // Translating by WidthRequest (260) cancels the -260 left margin and brings the menu
            // to x = 0; the tapped icon then turns 90 degrees.
            await gridMenu.TranslateTo(gridMenu.WidthRequest, 0, 150);
            await ((View)sender).RotateTo(90, 150);
        }
    }
}
