using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace sellevo
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MainPage : ContentPage
  {
    #region PROPIEDADES

    //Propiedad para almacenar el URI del breezer
    Uri uri;
    //Propiedad que almacena el tipo de multimedia que está devolviendo la propiedad Uri
    string Mimetype;
    #endregion
    #region MAINTHREAD
    /// <summary>
    /// Constructor principal de la clase
    /// </summary>
    public MainPage()
    {
      #region INICIALIZACION MAIN

      Mimetype = "mp3";
      #endregion

      // InitializeComponent builds every grid, label and list the handlers use. Those fields are
      // null until it runs, so no handler may run before this call.
      InitializeComponent();

    }
    #endregion
    #region EVENTOS PRINCIPALES

    /// <summary>
    /// Evento que ejecuta el link de la página de facebook
    /// </summary>
    async void TapFacebook_Tapped(object sender, EventArgs e)
    {
      // DependencyService.Get returns null when no platform implementation is registered. That
      // case also lands in the catch, so it falls back to the web link stored in the database, as
      // does any exception thrown by the native call.
      try
      {
        Xamarin.Forms.DependencyService.Get<IRedes>().Facebook();
      }
      catch (Exception ex)
      {
        // The stored link must be an absolute URI, because the Uri constructor throws otherwise
        // and this line is not inside the try.
        Device.OpenUri(new Uri(App.Database.GetLinkFacebook()));
      }

    }
    /// <summary>
    /// Evento que ejecuta el link de la página de instragram
    /// </summary>
    async void TapInstagram_Tapped(object sender, EventArgs e)
    {
      try
      {
        Xamarin.Forms.DependencyService.Get<IRedes>().Instagram();
      }
      catch (Exception x)
      {
        Device.OpenUri(new Uri(App.Database.GetLinkInstagram()));
      }
    }
    /// <summary>
    /// Evento que ejecuta el link de la página de twitter
    /// </summary>
    async void TapTwitter_Tapped(object sender, EventArgs e)
    {
      try
      {
        Xamarin.Forms.DependencyService.Get<IRedes>().Twitter();
      }
      catch (Exception x)
      {
        Device.OpenUri(new Uri(App.Database.GetLinkTwitter()));
      }
    }
    #endregion
    #region EVENTOS MENÚ PRINCIPAL

    /// <summary>
    /// Evento que muestra el menú principal
    /// </summary>
    private void TapHamburguerMenu_Tapped(object sender, EventArgs e)
    {
      // The overlay and the menu are shown by visibility alone; position and opacity are left as
      // they are.
      gridopaci.IsVisible = true;
      gridMenu.IsVisible = true;
    }

    /// <summary>
    /// Evento que oculta el menú principal
    /// </summary>           
    void TapCloseMenu_Tapped(object sender, EventArgs e)
    {
      // All pages sit in one cell of the root grid above the home stack, so hiding these pages
      // shows home unless another page is still visible.
      gridopaci.IsVisible = false;
      gridMenu.IsVisible = false;
      gridAbout.IsVisible = false;
      gridLineUp.IsVisible = false;
      gridShowInfo.IsVisible = false;
      gridDJs.IsVisible = false;
    }
    /// <summary>
    /// Evento que muestra la página de la emisora en el menú principal
    /// </summary>
    private void TapMenuHome_Tapped(object sender, EventArgs e)
    {
      gridMenu.IsVisible = false;
    }
    /// <summary>
    /// Evento que muestra la página LineUp en el menú principal, además carga la lista los dias de la semana que se realiza el lineup
    /// </summary>
    private void TapLineUpMenu_Tapped(object sender, EventArgs e)
    {
      // DayOfWeek counts Sunday as 0 and Saturday as 6, so adding 1 gives the 1..7 numbering the
      // day tabs use. On a Wednesday this asks for day 3 + 1 = 4, the same list
      // TapWEDLineUp_Tapped loads. No day tab is restyled here, so none is marked for the list
      // loaded on opening.
      listview1.ItemsSource = App.Database.GetAllLineUp((int)DateTime.Now.DayOfWeek + 1);
      gridMenu.IsVisible = false;
      gridLineUp.IsVisible = true;
    }
    /// <summary>
    /// Evento que muestra la página DJs en el menú principal
    /// </summary>
    private void TapDJsMenu_Tapped(object sender, EventArgs e)
    {
      // The DJ list is read from the database on every opening, so changes there appear on the
      // next visit.
      listviewDJs.ItemsSource = App.Database.GetAllDJs();
      gridMenu.IsVisible = false;
      gridDJs.IsVisible = true;

    }
    /// <summary>
    /// Evento que muestra la página WebView  en el menú principal cargando la página de las redes sociales de la estación
    /// </summary>
    private void TapMenuSocial_Tapped(object sender, EventArgs e)
    {
      // The page opens on Facebook, matching the Facebook tab that InitializeComponent already
      // marks as active. The string reaches Source through WebViewSource's implicit conversion to
      // a URL source.
      webview1.Source = App.Database.GetLinkFacebook();
      gridMenu.IsVisible = false;
      gridSocials.IsVisible = true;
    }
    /// <summary>
    /// Evento que muestra la advertencia de si se desea cerrar la aplicación
    /// </summary>
    async void TapExitMenu_Tapped(object sender, EventArgs e)
    {
      // The menu is hidden before the dialog, so it is already gone whichever answer is chosen.
      gridMenu.IsVisible = false;
      bool answer = await DisplayAlert("AVISO", "¿DESEA SALIR?", "SI", "NO");
      if (answer == true)
      {
        // Audio is stopped before the close request; a "NO" answer leaves both playback and the
        // app untouched.
        DependencyService.Get<IAudio>().Stop(true);
        DependencyService.Get<ICloseApplication>().SetCloseApplication();
      }
    }

    #endregion
    #region EVENTOS MENÚ ABOUT

    /// <summary>
    /// Evento que oculta la página About
    /// </summary>
    void TapCloseAbout_Tapped(object sender, EventArgs e)
    {
      // Closing About reveals the page below it in the stack, home if none is visible.
      gridAbout.IsVisible = false;
    }
    /// <summary>
    /// Evento que muestra la página About
    /// </summary>
    void TaprgAbout_Tapped(object sender, EventArgs e)
    {
      gridMenu.IsVisible = false;
      gridAbout.IsVisible = true;
    }
    #endregion
    #region EVENTOS MENÚ LINEUP
    /// <summary>
    /// Evento que muestra los programas del lunes, y oculta los demás
    /// </summary>
    void TapMONTLineUp_Tapped(object sender, EventArgs e)
    {
      // Monday is day 2. All seven tabs must be reset in each handler, because a tab left out
      // would stay marked as active next to the chosen one.
      listview1.ItemsSource = App.Database.GetAllLineUp(2);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblMonLineUpActive.IsVisible = true;
      lblMonLineUpInactive.IsVisible = false;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSunLineUpActive.IsVisible = false;
      lblSunLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTueLineUpActive.IsVisible = false;
      lblTueLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblWedLineUpActive.IsVisible = false;
      lblWedLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#198B83");
      lblThuLineUpActive.IsVisible = false;
      lblThuLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFriLineUpActive.IsVisible = false;
      lblFriLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSatLineUpActive.IsVisible = false;
      lblSatLineUpInactive.IsVisible = true;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra los programas del martes, y oculta los demás
    /// </summary>
    void TapTUELineUp_Tapped(object sender, EventArgs e)
    {
      // Tuesday is day 3; the same one-active, six-reset pattern as the other day handlers.
      listview1.ItemsSource = App.Database.GetAllLineUp(3);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblMonLineUpActive.IsVisible = false;
      lblMonLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSunLineUpActive.IsVisible = false;
      lblSunLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblTueLineUpActive.IsVisible = true;
      lblTueLineUpInactive.IsVisible = false;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblWedLineUpActive.IsVisible = false;
      lblWedLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#198B83");
      lblThuLineUpActive.IsVisible = false;
      lblThuLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFriLineUpActive.IsVisible = false;
      lblFriLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSatLineUpActive.IsVisible = false;
      lblSatLineUpInactive.IsVisible = true;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra los programas del domingo, y oculta los demás
    /// </summary>
    void TapDOMLineUp_Tapped(object sender, EventArgs e)
    {
      // Sunday is day 1, matching DayOfWeek + 1 used when the page opens. Every day handler gives
      // the chosen tab #0B6888 and its bold label, and puts the other six back to #198B83, the
      // page colour. That way exactly one tab shows as active afterwards.
      listview1.ItemsSource = App.Database.GetAllLineUp(1);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblMonLineUpActive.IsVisible = false;
      lblMonLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblSunLineUpActive.IsVisible = true;
      lblSunLineUpInactive.IsVisible = false;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTueLineUpActive.IsVisible = false;
      lblTueLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblWedLineUpActive.IsVisible = false;
      lblWedLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#198B83");
      lblThuLineUpActive.IsVisible = false;
      lblThuLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFriLineUpActive.IsVisible = false;
      lblFriLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSatLineUpActive.IsVisible = false;
      lblSatLineUpInactive.IsVisible = true;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra los programas del miécoles, y oculta los demás
    /// </summary>
    void TapWEDLineUp_Tapped(object sender, EventArgs e)
    {
      // Wednesday is day 4.
      listview1.ItemsSource = App.Database.GetAllLineUp(4);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblMonLineUpActive.IsVisible = false;
      lblMonLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSunLineUpActive.IsVisible = false;
      lblSunLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTueLineUpActive.IsVisible = false;
      lblTueLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblWedLineUpActive.IsVisible = true;
      lblWedLineUpInactive.IsVisible = false;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#198B83");
      lblThuLineUpActive.IsVisible = false;
      lblThuLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFriLineUpActive.IsVisible = false;
      lblFriLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSatLineUpActive.IsVisible = false;
      lblSatLineUpInactive.IsVisible = true;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra los programas del jueves, y oculta los demás
    /// </summary>
    void TapTHULineUp_Tapped(object sender, EventArgs e)
    {
      // Thursday is day 5.
      listview1.ItemsSource = App.Database.GetAllLineUp(5);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblMonLineUpActive.IsVisible = false;
      lblMonLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSunLineUpActive.IsVisible = false;
      lblSunLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTueLineUpActive.IsVisible = false;
      lblTueLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblWedLineUpActive.IsVisible = false;
      lblWedLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblThuLineUpActive.IsVisible = true;
      lblThuLineUpInactive.IsVisible = false;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFriLineUpActive.IsVisible = false;
      lblFriLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSatLineUpActive.IsVisible = false;
      lblSatLineUpInactive.IsVisible = true;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra los programas del viernes, y oculta los demás
    /// </summary>
    void TapVIELineUp_Tapped(object sender, EventArgs e)
    {
      // Friday is day 6.
      listview1.ItemsSource = App.Database.GetAllLineUp(6);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblMonLineUpActive.IsVisible = false;
      lblMonLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSunLineUpActive.IsVisible = false;
      lblSunLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTueLineUpActive.IsVisible = false;
      lblTueLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblWedLineUpActive.IsVisible = false;
      lblWedLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#198B83");
      lblThuLineUpActive.IsVisible = false;
      lblThuLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblFriLineUpActive.IsVisible = true;
      lblFriLineUpInactive.IsVisible = false;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSatLineUpActive.IsVisible = false;
      lblSatLineUpInactive.IsVisible = true;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra los programas del sábado, y oculta los demás
    /// </summary>
    void TapSATLineUp_Tapped(object sender, EventArgs e)
    {
      // Saturday is day 7, the highest value DayOfWeek + 1 can produce.
      listview1.ItemsSource = App.Database.GetAllLineUp(7);
      //--------------------------------------//
      GridMONLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblMonLineUpActive.IsVisible = false;
      lblMonLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSunLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblSunLineUpActive.IsVisible = false;
      lblSunLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTUELineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTueLineUpActive.IsVisible = false;
      lblTueLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridWEDLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblWedLineUpActive.IsVisible = false;
      lblWedLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridTHULineUp.BackgroundColor = Color.FromHex("#198B83");
      lblThuLineUpActive.IsVisible = false;
      lblThuLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridFRILineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFriLineUpActive.IsVisible = false;
      lblFriLineUpInactive.IsVisible = true;
      //--------------------------------------//
      GridSATLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblSatLineUpActive.IsVisible = true;
      lblSatLineUpInactive.IsVisible = false;
      //--------------------------------------//

    }
    /// <summary>
    /// Evento que muestra la cuadrilla del programa
    /// </summary>
    void TapLineUp_Tapped(object sender, EventArgs e)
    {
      // Pages share the root grid cell, so showing one means hiding the other. The line up keeps
      // its ItemsSource for the way back.
      gridLineUp.IsVisible = false;
      gridShowInfo.IsVisible = true;

    }
    #endregion
    #region EVENTOS MENÚ PAST LINEUP

    /// <summary>
    /// Evento que muestra la cuadrilla del programa
    /// </summary>
    void TaprgPast_Tapped(object sender, EventArgs e)
    {
      gridLineUp.IsVisible = false;
      gridShowInfo.IsVisible = true;
    }
    /// <summary>
    /// Evento que oculta la página PastLineUp
    /// </summary>
    void TapClosePast_Tapped(object sender, EventArgs e)
    {
      // Only the line up is hidden, so whatever lies below it in the stack shows, home if nothing
      // else is visible.
      gridLineUp.IsVisible = false;
    }
    #endregion
    #region EVENTOS MENÚ SHOW INFO
    /// <summary>
    /// Evento que oculta la página showInfo
    /// </summary>
    void TapCloseShow_Tapped(object sender, EventArgs e)
    {
      gridShowInfo.IsVisible = false;
    }
    /// <summary>
    /// Evento que regresa a la página de LineUp
    /// </summary>
    void TapDgoBackLineUp_Tapped(object sender, EventArgs e)
    {
      // The line up reappears with the day list it had, since nothing changes ItemsSource while
      // show info is open.
      gridShowInfo.IsVisible = false;
      gridLineUp.IsVisible = true;
    }
    #endregion
    #region EVENTOS MENÚ DJs

    /// <summary>
    /// Evento que oculta la página DJs
    /// </summary>
    void TapCloseDJ_Tapped(object sender, EventArgs e)
    {
      gridDJs.IsVisible = false;
    }
    /// <summary>
    /// Evento que muestra el menú principal permitiendo la navegación entre las páginas, pero se muestra en la página de DJs
    /// </summary>
    void TapHamburguerDJ_Tapped(object sender, EventArgs e)
    {
      // Only the menu's visibility changes; the overlay stays as it was.
      gridMenu.IsVisible = true;
    }
    #endregion
    #region EVENTOS MENÚ SOCIAL NETWORK

    /// <summary>
    /// Evento que oculta la página SocialNetwork
    /// </summary>
    void TapgobackSN_Tapped(object sender, EventArgs e)
    {
      gridSocials.IsVisible = false;
    }
    /// <summary>
    /// Evento que muestra el menú principal permitiendo la navegación entre las páginas, pero se muestra en la página SocialNetwork
    /// </summary>
    void TapHamburguerSN_Tapped(object sender, EventArgs e)
    {
      // Only the menu's visibility changes; the overlay stays as it was.
      gridMenu.IsVisible = true;
    }
    /// <summary>
    /// Evento que muestra la página de facebook y que para otras redes sociales muestren sus páginas en el WebView correspondiente
    /// </summary>
    void TapFacebookLineup_Tapped(object sender, EventArgs e)
    {
      // The chosen network gets #0B6888 and its bold label, and the other two go back to #198B83.
      // Each assignment to Source loads a new page in the same WebView.
      webview1.Source = App.Database.GetLinkFacebook();
      GridInstagramLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblInstagramLineUpActive.IsVisible = false;
      lblInstagramLineUpInactive.IsVisible = true;
      GridTwitterLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTwitterLineUpActive.IsVisible = false;
      lblTwitterLineUpInactive.IsVisible = true;
      GridFacebookLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblFacebookLineUpActive.IsVisible = true;
      lblFacebookLineUpInactive.IsVisible = false;
    }
    /// <summary>
    /// Evento que muestra la página de instagram y que para otras redes sociales muestren sus páginas en el WebView correspondiente
    /// </summary>
    void TapInstagramLineup_Tapped(object sender, EventArgs e)
    {
      // Instagram becomes the only active tab; the same three-tab reset as the Facebook handler.
      webview1.Source = App.Database.GetLinkInstagram();
      GridInstagramLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblInstagramLineUpActive.IsVisible = true;
      lblInstagramLineUpInactive.IsVisible = false;
      GridTwitterLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblTwitterLineUpActive.IsVisible = false;
      lblTwitterLineUpInactive.IsVisible = true;
      GridFacebookLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFacebookLineUpActive.IsVisible = false;
      lblFacebookLineUpInactive.IsVisible = true;
    }
    /// <summary>
    /// Evento que muestra la página de twitter y que para otras redes sociales muestren sus páginas en el WebView correspondiente
    /// </summary>
    void TapTwitterLineup_Tapped(object sender, EventArgs e)
    {
      // Twitter becomes the only active tab; the same three-tab reset as the Facebook handler.
      webview1.Source = App.Database.GetLinkTwitter();
      GridInstagramLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblInstagramLineUpActive.IsVisible = false;
      lblInstagramLineUpInactive.IsVisible = true;
      GridTwitterLineUp.BackgroundColor = Color.FromHex("#0B6888");
      lblTwitterLineUpActive.IsVisible = true;
      lblTwitterLineUpInactive.IsVisible = false;
      GridFacebookLineUp.BackgroundColor = Color.FromHex("#198B83");
      lblFacebookLineUpActive.IsVisible = false;
      lblFacebookLineUpInactive.IsVisible = true;
    }
    #endregion
  }
}
