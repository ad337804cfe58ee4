/*
 * Single-row record of about-us text, replaced whenever its Uid version changes.
 */
namespace sellevo.Clases
{
    using SQLite;
    public class AboutUs
    {
        [PrimaryKey]
        public int id_proyecto { get; set; }
        public string about_us { get; set; }
        public string Uid { get; set; }
    }
}
