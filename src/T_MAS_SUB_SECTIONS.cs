/*
 * Data contract for one record returned by the commonhomeapi custom API; commonlist.getList
 * deserializes a list of these and copies each into a T_MAS_SUB_SECTION.
 */
using System.Runtime.Serialization;


namespace mitaVo
{
    /// <summary>
    /// The DataMember names are the lowercase JSON keys matched during deserialization, so changing
    /// a Name breaks the mapping even if the property name stays.
    /// </summary>
    [DataContract(Name = "commonhomeapi")]
   public class T_MAS_SUB_SECTIONS
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "sectiontype")]
        public string sectiontype{get; set;}
        [DataMember(Name = "subsectiontype")]
        public string subsectiontype{ get; set;}
        [DataMember(Name = "mobrestimageurl")]
        public string mobrestimageurl{ get; set;}
        /// <summary>
        /// Value-type members such as this and the bool flags keep 0 or false when their key is
        /// absent.
        /// </summary>
        [DataMember(Name = "mob_priorityno")]
        public int mob_priorityno {get; set;}
        [DataMember(Name = "subseckeyword")]
        public string subseckeyword{get; set;}
        [DataMember(Name = "topbannerid")]
        public string topbannerid{ get; set;}
        [DataMember(Name = "isandclient")]
        public bool isandclient { get; set; }
        [DataMember(Name = "isiosclient")]
        public bool isiosclient{ get; set; }
        [DataMember(Name = "ismobclient")]
        public bool ismobclient { get; set; }
        [DataMember(Name = "bottombannerid")]
        public string bottombannerid { get; set; }
        [DataMember(Name = "isurl")]
        public bool isurl { get; set; }
        [DataMember(Name = "url")]
        public string url { get; set; }
    }
}
