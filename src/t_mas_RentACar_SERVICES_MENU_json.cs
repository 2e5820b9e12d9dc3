/*
 * Maps one menu service entry, with string identifiers, type, services and title plus an integer
 * priority, onto properties that DataContract serialization fills by member name.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// The serializer sees this contract Name, not the class name.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class t_mas_RentACar_SERVICES_MENU_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }

        /// <summary>
        /// The only non-string member, so an absent value leaves it at 0.
        /// </summary>
        [DataMember(Name = "servicePriority")]
        public int servicePriority { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

    }


}
