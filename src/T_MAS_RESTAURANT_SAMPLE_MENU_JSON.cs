/*
 * Declares the JSON shape of one sample-menu row for the endpoint named "eosamplemenuapi". Each
 * DataMember name equals its property name, so JSON keys map one to one. The price is carried as a
 * string, and the three priority fields are ints that read 0 when the key is absent.
 */
using System.Runtime.Serialization;

namespace mitaVo
{
    [DataContract(Name = "eosamplemenuapi")]
    public class T_MAS_RESTAURANT_SAMPLE_MENU_JSON
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "restrID")]
        public int restrID { get; set; }
        
        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuDesc")]
        public string menuDesc { get; set; }

        [DataMember(Name = "menuSecDesc")]
        public string menuSecDesc { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }
}
