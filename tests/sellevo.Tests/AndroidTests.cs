using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Plugin.Connectivity;
using sellevo.Clases;
using sellevo.Droid.Services;
using sellevo.Stubs;
using Xamarin.Forms;
using Xunit;
using static sellevo.Tests.Telefono;

namespace sellevo.Tests
{
    public class AndroidTests
    {
        // Otro enlace de la emisora: lo que suena se detiene para que el próximo play lo abra.
        static string Stream(string nombre, string servidor = null)
        {
            var url = (servidor ?? Servidor.Direccion) + nombre;
            // The stop comes before the clear, so whatever the stop logs is dropped and later
            // comparisons see only the test's own events.
            DependencyService.Get<IAudio>().Stop(true);
            Dispositivo.Sucesos.Clear();
            App.Database.InsertarLinkEmisora(new LinkEmisora { id_proyecto = "1", url_radio = url });
            return url;
        }

        /// <summary>
        /// Copies the log under its lock, so callers read a fixed array while the player's
        /// background task may still be appending to the log.
        /// </summary>
        static string[] Sucesos()
        {
            lock (Dispositivo.Sucesos)
                return Dispositivo.Sucesos.ToArray();
        }

        /// <summary>
        /// Down is the default; LasTeclasDelAuricularLleganAlServicio also sends an up event to
        /// check that it has no effect.
        /// </summary>
        static void Tecla(Keycode tecla, KeyEventActions accion = KeyEventActions.Down) =>
            Android.App.Application.Context.SendBroadcast(new Intent(Intent.ActionMediaButton).PutExtra(Intent.ExtraKeyEvent, new KeyEvent(accion, tecla)));

        [Fact]
        public void PlayYPausaLlevanElStreamYAppPlayingLosSigue()
        {
            var pagina = Lanzar(false);
            var url = Stream("stream.wav");

            Tocar(pagina, "lblPlayMenu");
            Esperar(() => Sucedio("reproductor: sonando " + url) && App._Playing);
            Assert.NotNull(Pantalla.Buscar(pagina, "lblPauseMenu"));

            Tocar(pagina, "lblPauseMenu");
            Esperar(() => Sucedio("reproductor: en pausa") && !App._Playing);
            Assert.NotNull(Pantalla.Buscar(pagina, "lblPlayMenu"));

            // Pausa y play mientras el stream aún se prepara: suena cuando el servidor responde.
            var lento = new TcpListener(IPAddress.Loopback, 0);
            lento.Start();
            url = Stream("stream.wav", "http://" + lento.LocalEndpoint + "/");
            Tocar(pagina, "lblPlayMenu");
            Tocar(pagina, "lblPauseMenu");
            Tocar(pagina, "lblPlayMenu");
            var wav = File.ReadAllBytes(Path.Combine(ServidorEmisora.Datos, "stream.wav"));
            // Each connection gets a bare HTTP/1.1 200 response after one 4096-byte read of the
            // request, and Content-Length marks where the body ends. The loop ends when lento.Stop
            // makes AcceptTcpClient throw.
            Task.Run(() =>
            {
                while (true)
                    using (var cliente = lento.AcceptTcpClient())
                    {
                        var red = cliente.GetStream();
                        red.Read(new byte[4096], 0, 4096);
                        red.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + wav.Length + "\r\n\r\n"));
                        red.Write(wav);
                    }
            });
            // A pause during preparation must not cancel the play that follows it, so the slow URL
            // still reaches the sounding entry.
            Esperar(() => Sucedio("reproductor: sonando " + url) && App._Playing);
            lento.Stop();
        }

        [Fact]
        public void CuandoVuelveLaConexionMientrasSuenaElStreamSeReabre()
        {
            var pagina = Lanzar(false);
            var url = Stream("stream.wav");
            Tocar(pagina, "lblPlayMenu");
            Esperar(() => Sucedio("reproductor: sonando " + url));

            Dispositivo.Sucesos.Clear();
            // Simulate raises the event synchronously, so the empty log is checked after the
            // handlers have returned: losing the connection logs nothing.
            CrossConnectivity.Current.Simulate(false);
            Assert.Empty(Sucesos());
            CrossConnectivity.Current.Simulate(true);
            Esperar(() => Sucedio("reproductor: sonando " + url) && App._Playing);
            // Regaining the connection reopens the stream. The first entry after the clear is the
            // stop, and a new sounding entry for the same URL follows.
            Assert.Equal("reproductor: detenido", Sucesos().First());

            // Leaves nothing playing and an empty log for the tests that follow.
            DependencyService.Get<IAudio>().Stop(true);
            Dispositivo.Sucesos.Clear();
        }

        [Fact]
        public void UnStreamQueNoSeAlcanzaDejaDeSonar()
        {
            var pagina = Lanzar(false);
            // The request for a missing file fails, so the stub player logs that it cannot open
            // this URL and raises Error. No sounding entry may appear.
            var url = Stream("no-existe.wav");

            Tocar(pagina, "lblPlayMenu");
            Esperar(() => Sucedio("reproductor: no se puede abrir " + url) && !App._Playing);
            Assert.DoesNotContain(Sucesos(), s => s.StartsWith("reproductor: sonando"));
        }

        [Fact]
        public void SalirDetieneElStreamYCierraLaApp()
        {
            var pagina = Lanzar(false);
            Stream("stream.wav");
            Tocar(pagina, "lblPlayMenu");
            Esperar(() => App._Playing);

            Tocar(pagina, "lblHamburguerMenu");
            Tocar(pagina, "Salir");
            // Skip keeps the last two entries, so the stream's stop must come directly before the
            // close.
            Assert.Equal(new[] { "reproductor: detenido", "la aplicación se cierra" }, Sucesos().Skip(Sucesos().Length - 2));
            Assert.False(App._Playing);
            Assert.True(Dispositivo.Cerrada);
        }

        [Fact]
        public void CompartirAbreLaHojaConTituloTextoYEnlace()
        {
            App.Database.InsertarShareInfo(new ShareInfo { header = "Radio", content = "Escúchanos", link_android = "https://play.example/app", img_Uid = System.Guid.NewGuid().ToString() });
            var pagina = Lanzar(false);

            Tocar(pagina, "lblHamburguerMenu");
            Tocar(pagina, "Compartir");
            // The whole log must be this single entry, with the title, text and link in that
            // order.
            Assert.Equal(new[] { "compartir: Radio | Escúchanos | https://play.example/app" }, Sucesos());
        }

        [Fact]
        public void LasRedesAbrenSuAppInstaladaOSinElla()
        {
            App.Database.InsertarRedes(new Redes { ws_url = "+15555550199", fb_url = "https://facebook.com/r", ig_url = "https://www.instagram.com/r", tw_url = "https://twitter.com/r", tw_id = "42", Uid = System.Guid.NewGuid().ToString() });
            var iconos = new[] { "lblWhatsApp", "lblFacebook", "lblInstagram", "lblTwitter" };

            // Package names given to Lanzar count as installed, so each network opens through its
            // own app, with app-specific links for Facebook and Twitter.
            var pagina = Lanzar(false, "com.whatsapp", "com.facebook.katana", "com.instagram.android", "com.twitter.android");
            foreach (var icono in iconos)
                Tocar(pagina, icono);
            Assert.Equal(new[]
            {
                "com.whatsapp abre http://api.whatsapp.com/send?phone=+15555550199&text=",
                "com.facebook.katana abre fb://facewebmodal/f?href=https://facebook.com/r",
                "com.instagram.android abre https://www.instagram.com/r",
                "com.twitter.android abre twitter://user?user_id=42"
            }, Sucesos());

            // With nothing installed, WhatsApp logs nothing and the other three open their plain
            // link in the browser: four taps give three entries.
            pagina = Lanzar(false);
            foreach (var icono in iconos)
                Tocar(pagina, icono);
            Assert.Equal(new[]
            {
                "navegador abre https://facebook.com/r",
                "navegador abre https://www.instagram.com/r",
                "navegador abre https://twitter.com/r"
            }, Sucesos());

            // Un enlace que la app de Instagram no abre va al navegador.
            App.Database.InsertarRedes(new Redes { ig_url = "https://example.org/r", Uid = System.Guid.NewGuid().ToString() });
            // Even with the Instagram app installed, this link goes to the browser.
            pagina = Lanzar(false, "com.instagram.android");
            Tocar(pagina, "lblInstagram");
            Assert.Equal(new[] { "navegador abre https://example.org/r" }, Sucesos());
        }

        [Fact]
        public void LasTeclasDelAuricularLleganAlServicio()
        {
            Lanzar(false);
            var url = Stream("stream.wav");

            Tecla(Keycode.Headsethook);
            Esperar(() => Sucedio("reproductor: sonando " + url));
            // The up event must do nothing. If it also toggled, the log would show a pause and a
            // second sounding entry, not exactly the three entries expected below.
            Tecla(Keycode.MediaPlayPause, KeyEventActions.Up);
            Tecla(Keycode.MediaPlayPause);
            Esperar(() => Sucedio("reproductor: en pausa"));
            Tecla(Keycode.MediaStop);
            Assert.Equal(new[] { "reproductor: sonando " + url, "reproductor: en pausa", "reproductor: detenido" }, Sucesos());

            // Pausa y play después de detenerlo: el stream se abre de nuevo.
            Dispositivo.Sucesos.Clear();
            // After the stop the player has no stream, so play has to prepare it again before a
            // sounding entry can appear.
            Tecla(Keycode.MediaPause);
            Tecla(Keycode.MediaPlay);
            Esperar(() => Sucedio("reproductor: sonando " + url));
        }

        [Fact]
        public void ElServicioQueElSistemaReiniciaSinIntentSigueYAlDestruirseLiberaElReproductor()
        {
            Lanzar(false);
            var url = Stream("stream.wav");
            // The service is created and driven by hand. OnStartCommand with a null intent, as
            // after a system restart, must return Sticky.
            var servicio = new MediaPlayerService();
            servicio.OnCreate();
            Assert.Equal(StartCommandResult.Sticky, servicio.OnStartCommand(null, 0, 1));

            servicio.Play();
            Esperar(() => Sucedio("reproductor: sonando " + url));
            servicio.OnDestroy();
            // Destroying the service releases the player, so the release is the last logged event.
            Assert.Equal("reproductor: liberado", Sucesos().Last());
        }
    }
}
