namespace sellevo.Clases
{
    using sqlit=SQLite;
    public class AboutUs
    {
        [sqlit.PrimaryKey]
        public int id_proyecto { get; set; }
        public string about_us { get; set; }
        public string Uid { get; set; }
    }
}
