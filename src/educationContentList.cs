/*
 * Data holder for one education row; CompareTo orders rows by contentNoKms ascending, so sorting
 * puts the smallest value first, and a null other throws.
 */
namespace mitaVo
{
    public class educationContentList : System.IComparable<educationContentList>
    {
        public string eduCntID { get; set; }
        public string eduCntName { get; set; }
        public string eduAreas { get; set; }
        public string eduIcon { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
        public int CompareTo(educationContentList other) { return contentNoKms.CompareTo(other.contentNoKms); }
    }
}
