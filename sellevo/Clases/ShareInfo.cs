namespace sellevo.Clases
{
    using sqlit = SQLite;
    public class ShareInfo
    {
        [sqlit.PrimaryKey]
        public int id_Info { get; set; }
        public int id_proyecto { get; set; }
        public string header { get; set; }
        public string content { get; set; }
        public string link_ios { get; set; }
        public string link_android { get; set; }
        public string img_Uid { get; set; }
    }
}
