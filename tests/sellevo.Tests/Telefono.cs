/*
 * Holds the shared setup that every test uses. Before any test runs, a module initializer points
 * HOME at a fresh temporary folder with a Documents subfolder, where Base opens the app's
 * info.db3. It also starts the station server on a free loopback port and points App.Servidor at
 * it. Test parallelization is turned off because all tests share the static database, server and
 * device state. The helpers build pages, launch the app, touch elements, read private page fields
 * and poll for background work.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Android;
using Plugin.Connectivity;
using sellevo.Stubs;
using SQLite;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sellevo.Tests
{
    // Lo que comparten las pruebas: la base de datos en una carpeta temporal, el servidor de la emisora
    // en un puerto libre, y el teléfono.
    static class Telefono
    {
        /// <summary>
        /// Static, so one server serves every test in the run.
        /// </summary>
        public static ServidorEmisora Servidor;

        /// <summary>
        /// Runs once when the assembly loads, before any test, so HOME is set before the app first
        /// opens its database.
        /// </summary>
        [ModuleInitializer]
        internal static void Iniciar()
        {
            var casa = Path.Combine(Path.GetTempPath(), "sellevo-pruebas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(casa, "Documents"));
            Environment.SetEnvironmentVariable("HOME", casa);
            // Binding to port 0 lets the system choose a free port. Stopping the listener releases
            // the port so the server can bind to it.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            var puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            Servidor = new ServidorEmisora(puerto, ServidorEmisora.Datos);
            App.Servidor = Servidor.Direccion;
        }

        /// <summary>
        /// Each call builds a new App and page, while the database file stays the same.
        /// </summary>
        public static MainPage NuevaPagina() => (MainPage)new App().MainPage;

        // Lanza la app como lo hace el teléfono, con o sin red y con las apps instaladas que se digan.
        public static MainPage Lanzar(bool red, params string[] apps)
        {
            // Sets the simulated connectivity and the installed-package list before the launch.
            // Sucesos is cleared after the launch, so the list starts empty when the launch
            // returns.
            CrossConnectivity.Current.Simulate(red);
            Dispositivo.PaquetesInstalados.Clear();
            Dispositivo.PaquetesInstalados.AddRange(apps);
            Dispositivo.Lanzar(typeof(sellevo.Droid.MainActivity).Assembly);
            Dispositivo.Sucesos.Clear();
            return (MainPage)Xamarin.Forms.Application.Current.MainPage;
        }

        /// <summary>
        /// Throws a test failure that names the element when it is not found, instead of passing
        /// null to Tocar.
        /// </summary>
        public static void Tocar(Page pagina, string nombreOTexto) =>
            Pantalla.Tocar(Pantalla.Buscar(pagina, nombreOTexto) ?? throw new Xunit.Sdk.XunitException("no se ve " + nombreOTexto));

        /// <summary>
        /// Reads a private instance field of MainPage by name through reflection. A wrong name
        /// makes GetField return null and the call throw.
        /// </summary>
        public static T Campo<T>(MainPage pagina, string nombre) =>
            (T)typeof(MainPage).GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pagina);

        /// <summary>
        /// Opens a separate connection to the app's database file, which callers dispose with
        /// using.
        /// </summary>
        public static SQLiteConnection Base() =>
            new SQLiteConnection(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Documents", "info.db3"));

        // Deja vacías las tablas de LineUp y DJs.
        public static void Limpiar()
        {
            // Reads App.Database first so the app sets up its own database before this second
            // connection clears the tables.
            _ = App.Database;
            using (var db = Base())
            {
                db.DeleteAll<Clases.LineUp>();
                db.DeleteAll<Clases.DJ>();
            }
        }

        public static void Esperar(Func<bool> condicion)
        {
            // Polls up to 100 times at 50 ms, about five seconds, then asserts the condition one
            // final time.
            for (var i = 0; i < 100 && !condicion(); i++)
                Thread.Sleep(50);
            Assert.True(condicion(), "no se cumplió a tiempo");
        }

        public static bool Sucedio(string suceso)
        {
            // Checks for the named event while holding a lock on the Sucesos list.
            lock (Dispositivo.Sucesos)
                return Dispositivo.Sucesos.Contains(suceso);
        }
    }
}
