/*
 * Holds one listing entry as settable properties: id, name, areas and icon strings, plus distance
 * as text and as an int.
 */
namespace mitaVo
{
    public class giftContentList
    {
        public string gsCntID { get; set; }
        public string gsCntName { get; set; }
        public string gsAreas { get; set; }
        public string gsIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
