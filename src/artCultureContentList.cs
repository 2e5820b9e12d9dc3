/*
 * List-row property bag whose id, name, areas and icon use ac-prefixed names, beside the kms
 * string and contentNoKms integer.
 */
namespace mitaVo
{
    public class artCultureContentList
    {
        public string acCntID { get; set; }
        public string acCntName { get; set; }
        public string acAreas { get; set; }
        public string acIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
