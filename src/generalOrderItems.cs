/*
 * Defines two shapes of one menu item. generalOrderItems is the plain form used in the app.
 * generalOrderItems_json carries data-contract names for the eomenuapi call, and
 * generalOrderOnline copies its results field by field into the plain form.
 */
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    public class generalOrderItems
    {
        public string id { get; set; }
        public int restrid { get; set; }
        public string menutitle { get; set; }
        public string menuname { get; set; }
        /// <summary>
        /// The price stays as text and is displayed and passed on as-is, never parsed.
        /// </summary>
        public string menuprice { get; set; }
        public int priority { get; set; }
    }
    /// <summary>
    /// The contract name matches the API name that generalOrderOnline invokes, and each member name
    /// equals its property name.
    /// </summary>
    [DataContract(Name = "eomenuapi")]
    public class generalOrderItems_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "restrid")]
        public int restrid { get; set; }

        [DataMember(Name = "menutitle")]
        public string menutitle { get; set; }

        [DataMember(Name = "menuname")]
        public string menuname { get; set; }

        [DataMember(Name = "menuprice")]
        public string menuprice { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }
    }
}
