/*
 * Maps a township member record to data-contract names for JSON exchange. Each property carries a
 * DataMember name, and all but LastName use the property's own name as the key.
 */
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    /// <summary>
    /// The contract name matches an API name, following the same pattern as eomenuapi in
    /// generalOrderItems_json.
    /// </summary>
    [DataContract(Name = "townshipmembersapi")]
    public class t_mas_township_member_details_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "restrID")]
        public string restrID { get; set; }

        [DataMember(Name = "firstName")]
        public string firstName { get; set; }

        /// <summary>
        /// This is the only member whose key differs from its property name: the key is "lastName"
        /// while the property is LastName, so data with "LastName" as the key would not bind here.
        /// </summary>
        [DataMember(Name = "lastName")]
        public string LastName { get; set; }

        [DataMember(Name = "buildingNo")]
        public string buildingNo { get; set; }

        [DataMember(Name = "flatNo")]
        public string flatNo { get; set; }

        [DataMember(Name = "areaName")]
        public string areaName { get; set; }

        [DataMember(Name = "streetName")]
        public string streetName { get; set; }

        [DataMember(Name = "wayNo")]
        public string wayNo { get; set; }

        [DataMember(Name = "emailID")]
        public string emailID { get; set; }

        [DataMember(Name = "telNo")]
        public string telNo { get; set; }

        [DataMember(Name = "mobileNo")]
        public string mobileNo { get; set; }

        [DataMember(Name = "password")]
        public string password { get; set; }

        [DataMember(Name = "townshipName")]
        public string townshipName { get; set; }

        [DataMember(Name = "sectionName")]
        public string sectionName { get; set; }
    }
}
