/*
 * List-row property bag read by ElectronicDefault, which shows only name, cuisine, icon and kms
 * text; subsecType, isurl, url, restComment and contentNoKms are not used there.
 */
namespace mitaVo
{
    public class ElectcontentList
    {
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string cuisineName { get; set; }
        public string restIcon { get; set; }
        public string restComment { get; set; }
        public string subsecType { get; set; }
        public bool isurl { get; set; }
        public string url { get; set; }
        public string contentKms { get; set; }
        public int contentNoKms { get; set; }
    }
}
