/*
 * Describes one record of the preowneddealersapi contract: a pre-owned car dealer with contact
 * details, make, logos, extra-detail text and links, flags, priorities, posting date and map
 * coordinates. Each JSON name is fixed by its DataMember attribute. With DataContract on the
 * class, only those members are serialized. No logic runs on get or set, so values stay exactly as
 * deserialized.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    [DataContractAttribute(Name="preowneddealersapi")]
    public class t_mas_preowned_cardealers
    {
        [DataMemberAttribute(Name="id")]
        public string id { get; set; }

        [DataMemberAttribute(Name = "dealer")]
        public string dealer { get; set; }
        
        [DataMemberAttribute(Name="make")]
        public string make { get; set; }

        [DataMemberAttribute(Name="location")]
        public string location { get; set; }

        [DataMemberAttribute(Name="description")]
        public string description { get; set; }

        [DataMemberAttribute(Name="fax")]
        public string fax { get; set; }

        [DataMemberAttribute(Name="web")]
        public string web { get; set; }

        [DataMemberAttribute(Name="phno")]
        public string phno { get; set; }

        [DataMemberAttribute(Name="pic_logo")]
        public string pic_logo { get; set; }

        /// <summary>
        /// A plain int, so an absent JSON field reads as 0; the same holds for Mob_priorityNo.
        /// </summary>
        [DataMemberAttribute(Name="priority")]
        public int priority { get; set; }

        [DataMemberAttribute(Name="flag")]
        public string flag { get; set; }

        [DataMemberAttribute(Name="HQ")]
        public string HQ { get; set; }

        [DataMemberAttribute(Name="more_details")]
        public string more_details { get; set; }

        [DataMemberAttribute(Name="more_html")]
        public string more_html { get; set; }

        [DataMemberAttribute(Name="more_pdf")]
        public string more_pdf { get; set; }

        [DataMemberAttribute(Name="more_img")]
        public string more_img { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an absent field leaves DateTime.MinValue and a JSON null
        /// fails deserialization.
        /// </summary>
        [DataMemberAttribute(Name="posted_on")]
        public DateTime posted_on { get; set; }

        [DataMemberAttribute(Name="comments")]
        public string comments { get; set; }

        [DataMemberAttribute(Name="type")]
        public string type { get; set; }

        [DataMemberAttribute(Name="Hours")]
        public string Hours { get; set; }

        [DataMemberAttribute(Name="Deals")]
        public string Deals { get; set; }

        [DataMemberAttribute(Name="car_details")]
        public string car_details { get; set; }

        [DataMemberAttribute(Name="testDriveURL")]
        public string testDriveURL { get; set; }

        [DataMemberAttribute(Name="locationURL")]
        public string locationURL {get; set;}

        /// <summary>
        /// The bool flags default to false when the field is absent from the JSON.
        /// </summary>
        [DataMemberAttribute(Name="IsVerified")]
        public bool IsVerified { get; set; }

        [DataMemberAttribute(Name="IsClient")]
        public bool IsClient { get; set; }

        [DataMemberAttribute(Name="IsMobClient")]
        public bool IsMobClient { get; set; }

        [DataMemberAttribute(Name="Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMemberAttribute(Name="mobileLogo")]
        public string mobileLogo { get; set; }

        [DataMemberAttribute(Name = "bigMobileLogo")]
        public string bigMobileLogo { get; set; }

        /// <summary>
        /// The coordinates are doubles, so an absent field yields 0.0 rather than a missing marker.
        /// </summary>
        [DataMemberAttribute(Name = "locLat")]
        public double locLat { get; set; }

        [DataMemberAttribute(Name = "locLong")]
        public double locLong { get; set; }

        [DataMemberAttribute(Name = "serviceemail")]
        public string serviceemail { get; set; }

        [DataMemberAttribute(Name = "email")]
        public string email { get; set; }

        [DataMemberAttribute(Name = "password")]
        public string password { get; set; }
    }
}
