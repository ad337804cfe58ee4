/*
 * Single-row SQLite record of share text and store links, versioned by img_Uid; a different
 * incoming img_Uid replaces it wholesale.
 */
namespace sellevo.Clases
{
    using SQLite;
    public class ShareInfo
    {
        [PrimaryKey]
        public int id_Info { get; set; }
        public int id_proyecto { get; set; }
        public string header { get; set; }
        public string content { get; set; }
        public string link_ios { get; set; }
        public string link_android { get; set; }
        public string img_Uid { get; set; }
    }
}
