/*
 * Local SQLite row for one DJ, keyed by id_DJ, holding profile text, social URLs and downloaded
 * image bytes; img_Uid records which server image is stored.
 */
namespace sellevo.Clases
{
    using SQLite;
    public class DJ
    {
        [PrimaryKey]
        public int id_DJ { get; set; }
        public int id_proyecto { get; set; }
        public string name_dj { get; set; }
        public string details { get; set; }
        public string url_fb { get; set; }
        public string url_twitter { get; set; }
        public string url_ig { get; set; }
        public byte[] img { get; set; }
        public string status { get; set; }
        public string img_Uid { get; set; }
    }
}
