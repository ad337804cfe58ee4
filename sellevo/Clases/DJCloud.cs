namespace sellevo.Clases
{
    /// <summary>
    /// Clase DJCloud que contiene las propiedades y la firma para la serializacion de la misma y su 
    /// posterior uso como objeto
    /// </summary>
    public class DJCloud
    {
        //---CONTIENE TODAS LAS PROPIEDADES PARA QUE EN CASO QUE SE QUISIERA HACER CONSULTAS LOCALES DE UN OBJETO LOCAL
        string _url;
        [SQLite.PrimaryKey]
        public int id_DJ { get; set; }
        public int id_proyecto { get; set; }
        public string name_dj { get; set; }
        public string details { get; set; }
        public string url_fb { get; set; }
        public string url_twitter { get; set; }
        public string url_ig { get; set; }
        /// <summary>
        /// The getter prefixes App.Servidor and "Imagenes/", so a value of "a.jpg" reads back as
        /// Servidor + "Imagenes/a.jpg". If it is never set, it still returns the folder path.
        /// </summary>
        public string url_img
        {
            get { return App.Servidor + "Imagenes/" + _url; }
            set { _url = value; }
        }
        public string status { get; set; }
        public string img_Uid { get; set; }
    }
}
