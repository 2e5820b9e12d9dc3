/*
 * Describes the same restaurant record as t_mas_eo_common, property for property and with matching
 * types, but marked for data-contract serialization. The class-level DataContract makes membership
 * opt-in. DataContractSerializer, and Json.NET when it sees these attributes, serialize only
 * members that carry DataMember, under the Name given there. Each Name equals its property name,
 * so the wire keys look like the C# names, but the attributes fix them rather than the properties.
 */
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// DataContractSerializer uses the contract name eocommonapi in place of the class name
    /// wherever it writes a type name, such as the root element of XML output.
    /// </summary>
    [DataContract(Name = "eocommonapi")]
    public class t_mas_eo_common_json
    {
        /// <summary>
        /// Every property in this class carries DataMember. A property added without one would be
        /// skipped in both directions: left at its default on read and left out on write.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        /// <summary>
        /// Renaming the C# property leaves the key "restrID" unchanged, because Name fixes it.
        /// Editing Name instead changes the wire key, and payloads that still use the old key would
        /// no longer fill this property.
        /// </summary>
        [DataMember(Name = "restrID")]
        public float restrID { get; set; }

        [DataMember(Name = "restrName")]
        public string restrName { get; set; }

        [DataMember(Name = "restCuisine")]
        public string restCuisine { get; set; }

        [DataMember(Name = "restArea")]
        public string restArea { get; set; }

        [DataMember(Name = "restVenue")]
        public string restVenue { get; set; }

        [DataMember(Name = "restLocation")]
        public string restLocation { get; set; }

        [DataMember(Name = "restDescription")]
        public string restDescription { get; set; }

        [DataMember(Name = "Fax_no")]
        public string Fax_no { get; set; }

        [DataMember(Name = "Tel_no")]
        public string Tel_no { get; set; }

        [DataMember(Name = "restEmail")]
        public string restEmail { get; set; }

        [DataMember(Name = "restHours")]
        public string restHours { get; set; }

        [DataMember(Name = "restImageURL")]
        public string restImageURL { get; set; }

        [DataMember(Name = "restLogoImageURL")]
        public string restLogoImageURL { get; set; }

        [DataMember(Name = "restDeals")]
        public string restDeals { get; set; }

        [DataMember(Name = "restContacts")]
        public string restContacts { get; set; }

        [DataMember(Name = "priorityNo")]
        public float priorityNo { get; set; }

        [DataMember(Name = "restAltEmail")]
        public string restAltEmail { get; set; }

        [DataMember(Name = "restwebsite")]
        public string restwebsite { get; set; }

        [DataMember(Name = "restGMapIframe")]
        public string restGMapIframe { get; set; }

        /// <summary>
        /// DataMember does not mark a member as required by default. A payload that lacks this key
        /// leaves the bool at false, and a missing string key leaves its property null.
        /// </summary>
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "bannerImage")]
        public string bannerImage { get; set; }

        [DataMember(Name = "sideImage")]
        public string sideImage { get; set; }

        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "apprestHours")]
        public string apprestHours { get; set; }

        [DataMember(Name = "apprestImageURL")]
        public string apprestImageURL { get; set; }

        [DataMember(Name = "mobRestImageURL")]
        public string mobRestImageURL { get; set; }

        /// <summary>
        /// As in t_mas_eo_common, latitude and longitude are doubles while restrID and priorityNo
        /// stay floats.
        /// </summary>
        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }

        [DataMember(Name = "restKeyword")]
        public string restKeyword { get; set; }

        [DataMember(Name = "resDesc")]
        public string resDesc { get; set; }

        [DataMember(Name = "RESTYPE")]
        public string RESTYPE { get; set; }

        [DataMember(Name = "breakfast")]
        public string breakfast { get; set; }

        [DataMember(Name = "outsidedinning")]
        public string outsidedinning { get; set; }

        [DataMember(Name = "Veg")]
        public string Veg { get; set; }

        [DataMember(Name = "Wine")]
        public string Wine { get; set; }

        [DataMember(Name = "bookessential")]
        public string bookessential { get; set; }

        [DataMember(Name = "Latehrs")]
        public string Latehrs { get; set; }

        [DataMember(Name = "SundayOpen")]
        public string SundayOpen { get; set; }

        [DataMember(Name = "TheatreAva")]
        public string TheatreAva { get; set; }

        [DataMember(Name = "PriDinAVa")]
        public string PriDinAVa { get; set; }

        [DataMember(Name = "ACAva")]
        public string ACAva { get; set; }

        [DataMember(Name = "UnderAVa")]
        public string UnderAVa { get; set; }

        [DataMember(Name = "interestview")]
        public bool interestview { get; set; }

        [DataMember(Name = "postalcode")]
        public string postalcode { get; set; }

        [DataMember(Name = "OrderOnline")]
        public bool OrderOnline { get; set; }

        [DataMember(Name = "bar")]
        public bool bar { get; set; }

        [DataMember(Name = "restReservedName")]
        public string restReservedName { get; set; }

        /// <summary>
        /// This key stays lowercase while restReservedName is camel-cased. The data-contract
        /// serializers match member names case-sensitively, so payloads read through them must
        /// match each spelling exactly.
        /// </summary>
        [DataMember(Name = "isrestreserved")]
        public bool isrestreserved { get; set; }

    }
}
