/*
 * Drives the main page the way a user would, by touching elements found by name or visible text,
 * and then checks which grids and labels are visible and what the lists and web view hold. Each
 * test seeds its data first, either through the App.Database insert methods or by writing rows
 * straight into the SQLite file. Tests that count rows call Limpiar first, because every test
 * shares one database file. The about-us and social records get a fresh Uid so that they replace
 * whatever an earlier test stored.
 */
using System;
using System.Linq;
using sellevo.Clases;
using sellevo.Stubs;
using Xamarin.Forms;
using Xunit;
using static sellevo.Tests.Telefono;

namespace sellevo.Tests
{
    public class PaginaTests
    {
        /// <summary>
        /// Day tab captions, indexed by day number minus one, where day 1 is Sunday, matching the
        /// day values stored in LineUp rows.
        /// </summary>
        static readonly string[] Dias = { "DOM", "LUN", "MAR", "MIE", "JUE", "VIE", "SAB" };

        [Fact]
        public void LaHamburguesaAbreElMenuEInicioCierraMenuYPaginas()
        {
            var pagina = NuevaPagina();
            // Buscar returns null for the "Inicio" entry until the hamburger is touched, so the
            // menu entries are not on screen at start.
            Assert.Null(Pantalla.Buscar(pagina, "Inicio"));

            Tocar(pagina, "lblHamburguerMenu");
            Assert.True(Campo<Grid>(pagina, "gridopaci").IsVisible);
            Tocar(pagina, "DJs");
            // After choosing DJs, both the menu and the player's play label are gone from the
            // screen.
            Assert.Null(Pantalla.Buscar(pagina, "Inicio"));
            Assert.Null(Pantalla.Buscar(pagina, "lblPlayMenu"));

            // Each section has its own hamburger label; the DJs view uses the one ending in 4.
            Tocar(pagina, "lblHamburguerMenu4");
            Tocar(pagina, "Inicio");
            Assert.False(Campo<Grid>(pagina, "gridDJs").IsVisible);
            Assert.False(Campo<Grid>(pagina, "gridopaci").IsVisible);
            Assert.Null(Pantalla.Buscar(pagina, "Inicio"));
            Assert.NotNull(Pantalla.Buscar(pagina, "lblPlayMenu"));
        }

        [Fact]
        public void AcercaDeMuestraElTextoGuardadoYRegresa()
        {
            // The fresh Uid makes this record replace any about-us text saved earlier, so the page
            // shows this text.
            App.Database.InsertarAboutUs(new AboutUs { id_proyecto = 1, about_us = "La radio de la ciudad", Uid = Guid.NewGuid().ToString() });
            var pagina = NuevaPagina();

            Tocar(pagina, "lblHamburguerMenu");
            Tocar(pagina, "Acerca de");
            // Buscar returns a general element, so the text is read through the bound
            // Label.TextProperty.
            Assert.Equal("La radio de la ciudad", Pantalla.Buscar(pagina, "LblAboutUs").GetValue(Label.TextProperty));

            Tocar(pagina, "lblGoBack");
            Assert.Null(Pantalla.Buscar(pagina, "LblAboutUs"));
            Assert.NotNull(Pantalla.Buscar(pagina, "lblPlayMenu"));
        }

        [Fact]
        public void ElLineUpAbreEnHoyLasPestanasMuestranSuDiaYUnShowSusDetalles()
        {
            Limpiar();
            // DayOfWeek counts Sunday as 0, so hoy runs 1 to 7. The modulo wraps the week: on
            // Saturday, hoy is 7 and manana is 7 % 7 + 1 = 1. On a Wednesday, hoy is 4, manana is
            // 5 and vacio is 6.
            var hoy = (int)DateTime.Now.DayOfWeek + 1;
            var manana = hoy % 7 + 1;
            var vacio = manana % 7 + 1;
            using (var db = Base())
            {
                // The rows are inserted against their line_no order, so the expected "Mañana",
                // "Tarde" result shows that the list sorts by line_no.
                db.Insert(new LineUp { id_LineUp = 1, day = hoy.ToString(), line_no = 2, show = "Tarde", time = "15:00" });
                db.Insert(new LineUp { id_LineUp = 2, day = hoy.ToString(), line_no = 1, show = "Mañana", time = "08:00" });
                db.Insert(new LineUp { id_LineUp = 3, day = manana.ToString(), line_no = 1, show = "Noche", person = "Eva", details = "Jazz", time = "22:00", img = new byte[] { 1, 2, 3 } });
            }
            var pagina = NuevaPagina();
            var lista = Campo<ListView>(pagina, "listview1");
            // ItemsSource is read afresh on every call because each day tab replaces the list's
            // source.
            Func<string[]> shows = () => lista.ItemsSource.Cast<LineUp>().Select(l => l.show).ToArray();

            Tocar(pagina, "lblHamburguerMenu");
            Tocar(pagina, "Line Up");
            Assert.Equal(new[] { "Mañana", "Tarde" }, shows());
            // The active-tab marker labels use English three-letter day names, picked with the
            // same hoy - 1 index.
            Assert.True(Campo<Label>(pagina, "lbl" + new[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" }[hoy - 1] + "LineUpActive").IsVisible);

            // Leaves for the social page and comes back, so the day tabs are checked on a Line Up
            // that was reopened from another section.
            Tocar(pagina, "lblHamburguerMenu3");
            Tocar(pagina, "Redes Sociales");
            Tocar(pagina, "lblHamburguerSocials");
            Tocar(pagina, "Line Up");

            // vacio has no rows, so its tab must leave the list empty.
            Tocar(pagina, Dias[vacio - 1]);
            Assert.Empty(shows());
            Tocar(pagina, Dias[manana - 1]);
            Assert.Equal(new[] { "Noche" }, shows());

            // Setting SelectedItem directly stands in for tapping the single row and fills the
            // detail labels.
            lista.SelectedItem = lista.ItemsSource.Cast<LineUp>().Single();
            Assert.Equal("Noche", Campo<Label>(pagina, "lblshowd").Text);
            Assert.Equal("Eva", Campo<Label>(pagina, "lblpersond").Text);
            Assert.Equal("Jazz", Campo<Label>(pagina, "lbldetailsd").Text);
            // The detail label puts "Al Aire desde: " in front of the stored time.
            Assert.Equal("Al Aire desde: 22:00", Campo<Label>(pagina, "lbltimed").Text);
            Assert.Contains("imgLineUpD: [imagen 3 bytes]", Pantalla.Texto(pagina));

            // Going back hides the show details and shows the list again.
            Tocar(pagina, "lblGoBack");
            Assert.False(Campo<Grid>(pagina, "gridShowInfo").IsVisible);
            Assert.NotNull(Pantalla.Buscar(pagina, "listview1"));
        }

        [Fact]
        public void LosDJsSeListanConFotoNombreYDetalles()
        {
            // Limpiar is needed here because the regex expects exactly these two DJs, numbered 1
            // and 2.
            Limpiar();
            using (var db = Base())
            {
                db.Insert(new DJ { id_DJ = 1, name_dj = "DJ Uno", details = "Salsa", img = new byte[] { 9, 9 } });
                db.Insert(new DJ { id_DJ = 2, name_dj = "DJ Dos", details = "Rock", img = new byte[] { 7, 7, 7 } });
            }
            var pagina = NuevaPagina();

            Tocar(pagina, "lblHamburguerMenu");
            Tocar(pagina, "DJs");
            var pantalla = Pantalla.Texto(pagina);
            // The \s+ gaps let the rows span lines in the screen text. Each row holds its number,
            // its image size, the name label and the details, in id order.
            Assert.Matches(@"1\.\s+\[imagen 2 bytes\]\s+lblgotoLineUp: DJ Uno\s+Salsa\s+2\.\s+\[imagen 3 bytes\]\s+lblgotoLineUp: DJ Dos\s+Rock", pantalla);

            // A round trip through Line Up and back checks that the DJ list is still filled when
            // DJs is reopened.
            Tocar(pagina, "lblHamburguerMenu4");
            Tocar(pagina, "Line Up");
            Tocar(pagina, "lblHamburguerMenu3");
            Tocar(pagina, "DJs");
            Assert.Contains("lblgotoLineUp: DJ Uno", Pantalla.Texto(pagina));
        }

        [Fact]
        public void LasRedesMuestranElEnlaceGuardadoYLasPestanasLoCambian()
        {
            App.Database.InsertarRedes(new Redes { fb_url = "https://facebook.com/a", ig_url = "https://www.instagram.com/a", tw_url = "https://twitter.com/a", Uid = Guid.NewGuid().ToString() });
            var pagina = NuevaPagina();
            // Reads the web view's current URL, which the Facebook, Instagram and Twitter tabs
            // set.
            Func<string> web = () => ((UrlWebViewSource)Campo<WebView>(pagina, "webview1").Source).Url;

            Tocar(pagina, "lblHamburguerMenu");
            Tocar(pagina, "Redes Sociales");
            // Opening the social page selects the Facebook link by default.
            Assert.Equal("https://facebook.com/a", web());
            Tocar(pagina, "Instagram");
            Assert.Equal("https://www.instagram.com/a", web());
            Assert.True(Campo<Label>(pagina, "lblInstagramLineUpActive").IsVisible);
            Assert.False(Campo<Label>(pagina, "lblFacebookLineUpActive").IsVisible);
            Tocar(pagina, "Twitter");
            Assert.Equal("https://twitter.com/a", web());

            // A newer record with no URLs replaces the links. The Facebook tab reads it on the
            // next touch and falls back to the bare site address.
            App.Database.InsertarRedes(new Redes { Uid = Guid.NewGuid().ToString() });
            Tocar(pagina, "Facebook");
            Assert.Equal("https://facebook.com/", web());
        }
    }
}
