/*
 * List-row property bag that also implements IComparable, ordering by contentNoKms so List.Sort
 * places 3 before 7; the contentKms string plays no part.
 */
namespace mitaVo
{
    public class MScontentList : System.IComparable<MScontentList>
    {
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string cuisineName { get; set; }
        public string restIcon { get; set; }
        public string restComment { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
        public int CompareTo(MScontentList other) { return contentNoKms.CompareTo(other.contentNoKms); }
    }
}
