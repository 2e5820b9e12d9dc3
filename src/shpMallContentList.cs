/*
 * Data holder for one shop or mall entry in a list: ID, name, areas, icon, order, and distance as
 * text and number.
 */
namespace mitaVo
{
    public class shpMallContentList
    {
        public string shpCntID { get; set; }
        public string shpCntName { get; set; }
        public string shpAreas { get; set; }
        public string shpIcon { get; set; }
        public string shpOrder { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
