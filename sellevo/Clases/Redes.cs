/*
 * Single-row SQLite record of social links and account ids; Uid versions the row, and a different
 * incoming Uid replaces the whole table contents.
 */
namespace sellevo.Clases
{
    using SQLite;
    public class Redes
    {
        [PrimaryKey]
        public int id_redes { get; set; }
        public int id_proyecto { get; set; }
        public string ws_url { get; set; }
        public string fb_url { get; set; }
        public string fb_id { get; set; }
        public string tw_url { get; set; }
        public string tw_id { get; set; }
        public string ig_url { get; set; }
        public string ig_id { get; set; }
        public string Uid { get; set; }
    }
}
