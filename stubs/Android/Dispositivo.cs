// Stand-in for the phone itself (launcher, other apps, browser, share sheet, dialogs): what the device does
// with what the app asks of it, and a record of it (Sucesos) for the phone console and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Android
{
    public static class Dispositivo
    {
        static Assembly apk;
        static readonly Dictionary<Type, Service> servicios = new Dictionary<Type, Service>();
        static TaskCompletionSource<bool> alerta;
        static string[] botones;

        // Qué enlaces abre cada aplicación conocida cuando está instalada.
        static readonly Dictionary<string, string> aplicaciones = new Dictionary<string, string>
        {
            ["com.whatsapp"] = "http://api.whatsapp.com/",
            ["com.facebook.katana"] = "fb://",
            ["com.instagram.android"] = "https://www.instagram.com/",
            ["com.twitter.android"] = "twitter://"
        };

        // Los paquetes instalados: ninguno, salvo que una corrida o una prueba lo diga.
        public static List<string> PaquetesInstalados { get; } = new List<string>();

        // Lo que hizo el teléfono: enlaces abiertos, compartir, alertas, el reproductor, el cierre de la app.
        public static List<string> Sucesos { get; } = new List<string>();

        public static bool Cerrada { get; private set; }

        // El lanzador abre la actividad MainLauncher de la app instalada.
        public static void Lanzar(Assembly app)
        {
            apk = app;
            Cerrada = false;
            Abrir(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        }

        internal static void Abrir(Type actividad) => ((Activity)Activator.CreateInstance(actividad)).Create();

        internal static void Abrir(Intent intent)
        {
            if (intent.Action == Intent.ActionSend)
            {
                Anotar("compartir: " + intent.GetStringExtra(Intent.ExtraSubject) + " | " + intent.GetStringExtra(Intent.ExtraText).Replace("\n", " | "));
                return;
            }
            var enlace = intent.Data.ToString();
            // Con Package, solo esa aplicación, y solo si abre ese enlace.
            var app = aplicaciones.Keys.FirstOrDefault(a => (intent.Package ?? a) == a && PaquetesInstalados.Contains(a) && enlace.StartsWith(aplicaciones[a]));
            if (app != null)
                Anotar(app + " abre " + enlace);
            else if (intent.Package == null && (intent.Data.Scheme == "http" || intent.Data.Scheme == "https"))
                Anotar("navegador abre " + enlace);
            else
                throw new ActivityNotFoundException("No Activity found to handle " + enlace);
        }

        internal static ComponentName Iniciar(Intent intent)
        {
            // Desde Android 5 un servicio se inicia solo con un intent explícito.
            var tipo = intent.Component ?? throw new ArgumentException("Service Intent must be explicit: " + intent.Action);
            var servicio = Servicio(tipo);
            // startId is always 1 here, whereas Android gives each start of a service a new,
            // increasing startId.
            servicio.OnStartCommand(intent, 0, 1);
            return new ComponentName(servicio, tipo);
        }

        internal static bool Enlazar(Intent intent, IServiceConnection conexion)
        {
            var servicio = Servicio(intent.Component);
            // This connects synchronously within the bind call, whereas Android calls
            // OnServiceConnected later on the main thread.
            conexion.OnServiceConnected(new ComponentName(servicio, intent.Component), servicio.OnBind(intent));
            return true;
        }

        internal static void Difundir(Context contexto, Intent intent)
        {
            foreach (var tipo in Filtrado(typeof(BroadcastReceiverAttribute), intent.Action))
                ((BroadcastReceiver)Activator.CreateInstance(tipo)).OnReceive(contexto, intent);
        }

        internal static void Cerrar()
        {
            Cerrada = true;
            Anotar("la aplicación se cierra");
        }

        internal static Task<bool> Alertar(string titulo, string mensaje, string aceptar, string cancelar)
        {
            botones = new[] { aceptar, cancelar };
            alerta = new TaskCompletionSource<bool>();
            Anotar("alerta: " + titulo + " | " + mensaje + " [" + aceptar + "] [" + cancelar + "]");
            return alerta.Task;
        }

        // Toca un botón de la alerta abierta; false si no hay alerta con ese botón.
        public static bool Responder(string boton)
        {
            if (alerta == null || !botones.Contains(boton))
                return false;
            var pendiente = alerta;
            alerta = null;
            pendiente.SetResult(boton == botones[0]);
            return true;
        }

        internal static void Anotar(string suceso)
        {
            lock (Sucesos)
                Sucesos.Add(suceso);
        }

        static Service Servicio(Type tipo)
        {
            lock (servicios)
            {
                if (!servicios.TryGetValue(tipo, out var servicio))
                {
                    servicios[tipo] = servicio = (Service)Activator.CreateInstance(tipo);
                    servicio.OnCreate();
                }
                return servicio;
            }
        }

        // Los componentes de la app cuyo [IntentFilter] lista la acción, como los declara el manifiesto.
        static IEnumerable<Type> Filtrado(Type componente, string accion) =>
            apk.GetTypes().Where(t => t.IsDefined(componente) && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(accion)));
    }
}
