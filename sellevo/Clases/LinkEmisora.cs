namespace sellevo.Clases
{
    /// <summary>
    /// CLASE LINKEMISORA QUE CONTIENE LAS PROPIEDADES
    /// </summary>
    public class LinkEmisora
    {
        /// <summary>
        /// Both values are strings and stay null until assigned.
        /// </summary>
        public string id_proyecto { get; set; }
        public string url_radio { get; set; }
    }
}
