/*
 * Local SQLite row for one line-up entry, keyed by id_LineUp; day selects the day's list, line_no
 * orders it, and img holds downloaded bytes whose version img_Uid records.
 */
namespace sellevo.Clases
{
    using SQLite;
    public class LineUp
    {
        [PrimaryKey]
        public int id_LineUp { get; set; }
        public int line_no { get; set; }
        public int id_proyecto { get; set; }
        public string day { get; set; }
        public string show { get; set; }
        public string person { get; set; }
        public string details { get; set; }
        public string time { get; set; }
        public byte[] img { get; set; }
        public string status { get; set; }
        public string img_Uid { get; set; }
    }
}
