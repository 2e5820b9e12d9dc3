/*
 * Holds a township member record with name, address parts, phone numbers, email, password, and
 * township and section names, all as string properties. It has the same members as
 * t_mas_township_member_details_json, whose contract maps LastName to a lowercase key.
 */
using Newtonsoft.Json;

namespace mitaVo
{
    public class t_mas_township_member_details
    {
        public string id { get; set; }
        public string restrID { get; set; }
        public string firstName { get; set; }
        public string LastName { get; set; }
        public string buildingNo { get; set; }
        public string flatNo { get; set; }
        public string areaName { get; set; }
        public string streetName { get; set; }
        public string wayNo { get; set; }
        public string emailID { get; set; }
        public string telNo { get; set; }
        public string mobileNo { get; set; }
        public string password { get; set; }
        public string townshipName { get; set; }
        public string sectionName { get; set; }
    }
}
