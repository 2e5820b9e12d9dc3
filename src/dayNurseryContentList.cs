/*
 * Plain data holder for one day nursery row: ID, name, areas, icon, distance caption and whole
 * distance.
 */
namespace mitaVo
{
    public class dayNurseryContentList
    {
        public string dnCntID { get; set; }
        public string dnCntName { get; set; }
        public string dnAreas { get; set; }
        public string dnIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
