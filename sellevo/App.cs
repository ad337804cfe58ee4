using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Plugin.Connectivity;
using sellevo.Clases;
using Xamarin.Forms;

namespace sellevo
{
    public partial class App : Application
    {
        static SqlHelper database;

        //Indica si la emisora está sonando
        public static bool _Playing;
        //Indica que el servicio de audio ya está enlazado
        public static bool Replay;
        //Dirección del servidor de la emisora; SELLEVO_SERVIDOR la cambia
        public static string Servidor = Environment.GetEnvironmentVariable("SELLEVO_SERVIDOR") ?? "http://203.0.113.10/sellevo/";

        public App()
        {
            // These are added before MainPage is built, so its XAML finds these keys when it is
            // constructed.
            Resources.Add("ByteArrayToImage", new ByteArrayToImage());
            Resources.Add("FontAwesomeSolid", "Font Awesome 5 Free Solid");
            MainPage = new MainPage();
        }

        /// <summary>
        /// Base de datos local, creada la primera vez que se usa
        /// </summary>
        public static SqlHelper Database
        {
            get
            {
                if (database == null)
                {
                    database = new SqlHelper();
                }
                return database;
            }
        }

        protected override async void OnStart()
        {
            // Syncs only when connected at start; otherwise no request is made and the stored data
            // stays.
            if (CrossConnectivity.Current.IsConnected)
            {
                await Sincronizar();
            }
        }

        /// <summary>
        /// Descarga del servidor de la emisora el link, el LineUp, los DJs, el about, las redes y el share,
        /// y los guarda en la base de datos; los registros desactivados se borran
        /// </summary>
        async Task Sincronizar()
        {
            try
            {
                // BaseAddress needs its trailing slash. With ".../sellevo/", the name "link.json"
                // resolves to ".../sellevo/link.json"; without the slash, "sellevo" would be
                // replaced.
                using (var cliente = new HttpClient { BaseAddress = new Uri(Servidor) })
                {
                    // The downloads run in order. The first failure skips the remaining ones,
                    // while earlier writes stay.
                    Database.InsertarLinkEmisora(await Leer<LinkEmisora>(cliente, "link.json"));
                    foreach (var item in await Leer<List<LineUpCloud>>(cliente, "lineup.json"))
                    {
                        // status "0" marks a record to delete by its id; any other value is
                        // inserted.
                        if (item.status == "0")
                        {
                            Database.DeleteLineUp(item.id_LineUp);
                        }
                        else
                        {
                            Database.InsertarLineUp(item);
                        }
                    }
                    foreach (var item in await Leer<List<DJCloud>>(cliente, "djs.json"))
                    {
                        if (item.status == "0")
                        {
                            Database.DeleteDJ(item.id_DJ);
                        }
                        else
                        {
                            Database.InsertarDJ(item);
                        }
                    }
                    Database.InsertarAboutUs(await Leer<AboutUs>(cliente, "about.json"));
                    Database.InsertarRedes(await Leer<Redes>(cliente, "redes.json"));
                    Database.InsertarShareInfo(await Leer<ShareInfo>(cliente, "share.json"));
                }
            }
            catch (Exception ex)
            {
                //sin servidor se quedan los datos guardados
            }
        }

        static async Task<T> Leer<T>(HttpClient cliente, string documento)
        {
            // System.Text.Json matches property names case-sensitively by default, so JSON keys
            // must match names such as id_LineUp exactly.
            return JsonSerializer.Deserialize<T>(await cliente.GetStringAsync(documento));
        }
    }
}
