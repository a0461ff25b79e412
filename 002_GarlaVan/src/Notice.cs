/*
 * Plain public-field record for one notice, deserialized from JSON or built as defaults.
 */
namespace GarlaVan
{
    public class Notice
    {
        public int id;
        public string title;
        public string url;
        public string color;
        public int type;
    }
}
