/*
 * Holds one listing entry as settable properties, carrying both contentID and contentrowID, a
 * comment string, and distance as text and as an int.
 */
namespace mitaVo
{
    public class furcontentList
    {
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string contentrowID { get; set; }
        public string cuisineName { get; set; }
        public string restIcon { get; set; }
        public string restComment { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
