// Stand-in for the station's web server (http://203.0.113.10/sellevo/ in the code), which can't be had here:
// serves a folder of sample data (JSON documents, pictures under Imagenes/, a short audio file as the stream)
// over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace sellevo.Stubs
{
    public sealed class ServidorEmisora : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string carpeta;

        public ServidorEmisora(int puerto, string carpeta)
        {
            this.carpeta = Path.GetFullPath(carpeta) + Path.DirectorySeparatorChar;
            Direccion = "http://127.0.0.1:" + puerto + "/";
            listener.Prefixes.Add(Direccion);
            listener.Start();
            Task.Run(Atender);
        }

        public string Direccion { get; }

        // La carpeta de datos de ejemplo que acompaña al servidor.
        public static string Datos => Path.Combine(AppContext.BaseDirectory, "datos");

        async Task Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Responder(contexto));
            }
        }

        void Responder(HttpListenerContext contexto)
        {
            var ruta = Path.GetFullPath(Path.Combine(carpeta, Uri.UnescapeDataString(contexto.Request.Url.AbsolutePath.TrimStart('/'))));
            try
            {
                if (!ruta.StartsWith(carpeta) || !File.Exists(ruta))
                {
                    contexto.Response.StatusCode = 404;
                    return;
                }
                var bytes = File.ReadAllBytes(ruta);
                contexto.Response.ContentType = Path.GetExtension(ruta) switch
                {
                    ".json" => "application/json",
                    ".png" => "image/png",
                    ".wav" => "audio/wav",
                    _ => "application/octet-stream"
                };
                contexto.Response.ContentLength64 = bytes.Length;
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
                // el cliente cortó la conexión
            }
            finally
            {
                contexto.Response.Close();
            }
        }

        public void Dispose() => listener.Close();

        // StationServer [puerto]: el puerto también se toma de SELLEVO_PUERTO; por defecto 8085.
        static void Main(string[] args)
        {
            var puerto = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SELLEVO_PUERTO") ?? "8085");
            using (var servidor = new ServidorEmisora(puerto, Datos))
            {
                Console.WriteLine("Servidor de la emisora en " + servidor.Direccion);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
