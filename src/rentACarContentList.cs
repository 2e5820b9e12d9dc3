/*
 * Same shape as realEstateContentList: company id, name, areas, icon, and distance as text and as
 * an int.
 */
namespace mitaVo
{
    public class rentACarContentList
    {
        public string reCompID { get; set; }
        public string reCompName { get; set; }
        public string reAreas { get; set; }
        public string reIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
