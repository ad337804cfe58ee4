using System;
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
    }
}
