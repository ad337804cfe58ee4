namespace sellevo.Clases
{
    /// <summary>
    /// Clase LineUp que contiene las propiedades y la firma para la serializacion de la misma y su 
    /// posterior uso como objeto
    /// </summary>
    public class LineUpCloud
    {
        //---CONTIENE TODAS LAS PROPIEDADES PARA QUE EN CASO QUE SE QUISIERA HACER CONSULTAS LOCALES DE UN OBJETO LOCAL

        string _url;//--VAR PARA QUE CONTIENE LA URL DE IMAGEN
        /// <summary>
        /// Carries no PrimaryKey attribute, unlike DJCloud.id_DJ.
        /// </summary>
        public int id_LineUp { get; set; }//---ID DE LINEUP
        public int line_no { get; set; }//---NUMERO DE LINEUP
        public int id_proyecto { get; set; }//-- ID DE PROYECTO O RELACION
        public string day { get; set; }//--- DIA DE LINEUP
        public string show { get; set; }//-- SHOW DEl LINE UP
        public string person { get; set; }//--PERSONA PERTENECIENTE AL LINEUP
        public string details { get; set; }//--DETALLES DEL LINEUP
        public string time { get; set; }//--TIEMPO DEL LINEUP

        /// <summary>
        /// PROPIEDAD QUE ANTEPONE LA RUTA DEL SERVIDOR AL NOMBRE DE LA IMAGEN
        /// </summary>
        public string url_img
        {
            // Evaluated on each read, so a changed Servidor changes the returned URL.
            get { return App.Servidor + "Imagenes/" + _url; }
            set { _url = value; }
        }

        /// <summary>
        /// Sincronizar deletes the local row when this is "0" and inserts the record otherwise.
        /// </summary>
        public string status { get; set; } //--CONTIENE EL ESTADO DEL REGISTRO EN SI ACTIVADO O DESACTIVADO
        public string img_Uid { get; set; }//---AQUI ESTA EL UID DE LA IMAGEN
    }
}
