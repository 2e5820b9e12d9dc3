/*
 * Holds one listing entry as settable properties: id, name, areas and icon strings, plus distance
 * as text and as an int.
 */
namespace mitaVo
{
    public class nightLifeContentList
    {
        public string nlCntID { get; set; }
        public string nlCntName { get; set; }
        public string nlAreas { get; set; }
        public string nlIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
