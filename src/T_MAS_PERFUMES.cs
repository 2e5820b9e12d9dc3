/*
 * Defines three data-holding types for listing records and does no processing beyond property
 * access. T_MAS_PERFUMES_SS and T_MAS_PHONES_SS carry data-contract names ("perfumesapi",
 * "phonesapi") that set how they are serialized. T_MAS_PERFUMES has the same properties with no
 * attributes. No type calls another; each is only get/set properties over private fields. String
 * getters turn a null or empty field into "", except the two image URLs, which fall back to fixed
 * local image paths; numeric and boolean fields keep their zero or false defaults when unset.
 */
using Microsoft.WindowsAzure.MobileServices;

using Newtonsoft.Json;
using System.Net.Http.Headers;


namespace mitaVo
{
    /// <summary>
    /// The contract name "perfumesapi" is used by data-contract serializers in place of the class
    /// name. Membership is opt-in under DataContractAttribute: a property takes part only if it has
    /// DataMemberAttribute, so a new property must carry one to be sent or received.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "perfumesapi")]
    public class T_MAS_PERFUMES_SS
    {
        /// <summary>
        /// ID is a plain auto-property with no null substitution, unlike the string properties
        /// below, so it reads as null until it is assigned or filled from a payload.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "ID")]
        public string ID { get; set; }

        /// <summary>
        /// contentID is a non-nullable int, so a payload that omits it leaves 0, which cannot be
        /// told apart from a real ID of 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentID")]
        public int contentID { get; set; }

        /// <summary>
        /// Each string property pairs a private backing field with a getter that substitutes a
        /// value when the field is null or empty; the field itself keeps whatever was assigned,
        /// including null.
        /// </summary>
        private string _contentType;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentType")]
        public string contentType
        {
            // string.IsNullOrEmpty matches only null and "", so a stored " " is returned unchanged
            // while null reads back as "". The string properties that follow repeat this pattern.
            get { return string.IsNullOrEmpty(_contentType) ? "" : _contentType; }
            // The setter stores the value untouched and normalisation happens only on read:
            // assigning null and then reading gives "", not null.
            set { this._contentType = value; }
        }

        private string _contentName;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentName")]
        public string contentName
        {
            get { return string.IsNullOrEmpty(_contentName) ? "" : _contentName; }
            set { this._contentName = value; }
        }

        private string _contentDescription;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentDescription")]
        public string contentDescription
        {
            get { return string.IsNullOrEmpty(_contentDescription) ? "" : _contentDescription; }
            set { this._contentDescription = value; }
        }

        private string _contentImageURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentImageURL")]
        public string contentImageURL
        {
            // Unlike the other strings, a null or empty image URL falls back to the root-relative
            // path /images/appdetailviewicon.png. Example: after deserializing a record with
            // contentImageURL null, the getter returns that path. Serializing the object again
            // writes the path rather than null, because serializers read through the getter.
            get { return string.IsNullOrEmpty(_contentImageURL) ? "/images/appdetailviewicon.png" : _contentImageURL; }
            set { this._contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get { return string.IsNullOrEmpty(_contentLogoImageURL) ? "" : _contentLogoImageURL; }
            set { this._contentLogoImageURL = value; }
        }

        private string _contentHours;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentHours")]
        public string contentHours
        {
            get { return string.IsNullOrEmpty(_contentHours) ? "" : _contentHours; }
            set { this._contentHours = value; }
        }

        private string _contentDeals;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentDeals")]
        public string contentDeals
        {
            get { return string.IsNullOrEmpty(_contentDeals) ? "" : _contentDeals; }
            set { this._contentDeals = value; }
        }

        private string _contentEmail;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentEmail")]
        public string contentEmail
        {
            get { return string.IsNullOrEmpty(_contentEmail) ? "" : _contentEmail; }
            set { this._contentEmail = value; }
        }

        private string _contentAltEmail;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get { return string.IsNullOrEmpty(_contentAltEmail) ? "" : _contentAltEmail; }
            set { this._contentAltEmail = value; }
        }

        private string _contentTelNo;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentTelNo")]
        public string contentTelNo
        {
            get { return string.IsNullOrEmpty(_contentTelNo) ? "" : _contentTelNo; }
            set { this._contentTelNo = value; }
        }

        private string _contentTelNo2;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get { return string.IsNullOrEmpty(_contentTelNo2) ? "" : _contentTelNo2; }
            set { this._contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get { return string.IsNullOrEmpty(_contentFaxNo) ? "" : _contentFaxNo; }
            set { this._contentFaxNo = value; }
        }

        private string _contentVenue;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentVenue")]
        public string contentVenue
        {
            get { return string.IsNullOrEmpty(_contentVenue) ? "" : _contentVenue; }
            set { this._contentVenue = value; }
        }

        private string _contentArea;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentArea")]
        public string contentArea
        {
            get { return string.IsNullOrEmpty(_contentArea) ? "" : _contentArea; }
            set { this._contentArea = value; }
        }

        private string _contentLocation;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentLocation")]
        public string contentLocation
        {
            get { return string.IsNullOrEmpty(_contentLocation) ? "" : _contentLocation; }
            set { this._contentLocation = value; }
        }


        /// <summary>
        /// The map markup string is stored and returned as given; the getter does no escaping or
        /// checking, only the null/empty substitution.
        /// </summary>
        private string _contentGMapIframe;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get { return string.IsNullOrEmpty(_contentGMapIframe) ? "" : _contentGMapIframe; }
            set { this._contentGMapIframe = value; }
        }

        /// <summary>
        /// priorityNo is a plain int with no substitution and no range check; if unset or omitted
        /// from the payload, it stays 0.
        /// </summary>
        private int _priorityNo;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "priorityNo")]
        public int priorityNo
        {
            get { return _priorityNo; }
            set { this._priorityNo = value; }
        }

        /// <summary>
        /// The boolean flags here and below default to false when the payload omits them, so a
        /// missing flag and an explicit false look the same to callers.
        /// </summary>
        private bool _IsVerified;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsVerified")]
        public bool IsVerified
        {
            get { return _IsVerified; }
            set { this._IsVerified = value; }
        }

        /// <summary>
        /// The backing field differs in case from the property, but only the DataMember Name
        /// "IsClient" sets the serialized key; renaming the field does not change the wire format.
        /// </summary>
        private bool _isclient;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsClient")]
        public bool IsClient
        {
            get { return _isclient; }
            set { this._isclient = value; }
        }

        private string _bannerimage;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "")]
        public string bannerimage
        {
            get { return string.IsNullOrEmpty(_bannerimage) ? "" : _bannerimage; }
            set { this._bannerimage = value; }
        }

        private string _sideimage;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "sideimage")]
        public string sideimage
        {
            get { return string.IsNullOrEmpty(_sideimage) ? "" : _sideimage; }
            set { this._sideimage = value; }
        }

        /// <summary>
        /// Link URLs get no default path, unlike the image URLs, so an unset link reads as "" and
        /// callers must test for empty before using it.
        /// </summary>
        private string _bannerlinkURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bannerlinkURL")]
        public string bannerlinkURL
        {
            get { return string.IsNullOrEmpty(_bannerlinkURL) ? "" : _bannerlinkURL; }
            set { this._bannerlinkURL = value; }
        }

        private string _contentWeb;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentWeb")]
        public string contentWeb
        {
            get { return string.IsNullOrEmpty(_contentWeb) ? "" : _contentWeb; }
            set { this._contentWeb = value; }
        }

        
        /// <summary>
        /// IsMobClient and Mob_priorityNo are a second flag and ordering number beside IsClient and
        /// priorityNo. They are stored independently, and nothing in these classes keeps the two
        /// pairs consistent.
        /// </summary>
        private bool _ismobclient;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get { return _ismobclient; }
            set { this._ismobclient = value; }
        }

        /// <summary>
        /// The serialized name keeps the underscore, so a JSON key spelled "MobpriorityNo" or
        /// "mobPriorityNo" would not bind to this property.
        /// </summary>
        private int _mobpriorityno;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get { return _mobpriorityno; }
            set { this._mobpriorityno = value; }
        }

        private string _appcontentImageURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            // The list image has its own fallback, /images/applisticon.png, distinct from the
            // detail-view path used by contentImageURL. An object with both URLs unset therefore
            // reads two different local paths.
            get { return string.IsNullOrEmpty(_appcontentImageURL) ? "/images/applisticon.png" : _appcontentImageURL; }
            set { this._appcontentImageURL = value; }
        }

        private string _appcontentHours;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "appcontentHours")]
        public string appcontentHours
        {
            get { return string.IsNullOrEmpty(_appcontentHours) ? "" : _appcontentHours; }
            set { this._appcontentHours = value; }
        }


        /// <summary>
        /// Coordinates are doubles with no null state. A record without locLat/locLong reads as
        /// 0.0, 0.0, which is itself a valid point, so absent coordinates cannot be detected from
        /// these values alone.
        /// </summary>
        private double _loclat;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "locLat")]
        public double locLat
        {
            get { return _loclat; }
            set { this._loclat = value; }
        }
        /// <summary>
        /// locLong is set and read independently of locLat with no range check, so a value such as
        /// 200.0 is kept as given.
        /// </summary>
        private double _loclong;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "locLong")]
        public double locLong
        {
            get { return _loclong; }
            set { this._loclong = value; }
        }

        private string _postalcode;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "postalcode")]
        public string postalcode
        {
            // The postal code is held as a string, so leading zeros survive, for example "01234"
            // stays "01234"; null or empty reads as "".
            get { return string.IsNullOrEmpty(_postalcode) ? "" : _postalcode; }
            set { this._postalcode = value; }
        }

    }

    /// <summary>
    /// Has the same properties and read-side substitutions as T_MAS_PERFUMES_SS but carries no
    /// contract attributes, so Json.NET maps it by its public property names. Nothing in this file
    /// copies values between the two classes.
    /// </summary>
    public class T_MAS_PERFUMES
    {
        /// <summary>
        /// As in the contract class, ID reads null and contentID reads 0 until assigned.
        /// </summary>
        public string ID { get; set; }
        public int contentID { get; set; }

        private string _contentType;
        public string contentType
        {
            // Normalisation matches the contract class. Code that moves values between the two
            // classes through the getters turns a stored null into "", so the target never holds
            // the original null.
            get { return string.IsNullOrEmpty(_contentType) ? "" : _contentType; }
            set { this._contentType = value; }
        }

        private string _contentName;
        public string contentName
        {
            get { return string.IsNullOrEmpty(_contentName) ? "" : _contentName; }
            set { this._contentName = value; }
        }

        private string _contentDescription;
        public string contentDescription
        {
            get { return string.IsNullOrEmpty(_contentDescription) ? "" : _contentDescription; }
            set { this._contentDescription = value; }
        }

        private string _contentImageURL;
        public string contentImageURL
        {
            // Uses the same detail-view fallback as T_MAS_PERFUMES_SS. Copying this property from
            // an object whose URL is unset writes the path into the target, where it then becomes
            // a stored value rather than a fallback.
            get { return string.IsNullOrEmpty(_contentImageURL) ? "/images/appdetailviewicon.png" : _contentImageURL; }
            set { this._contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        public string contentLogoImageURL
        {
            get { return string.IsNullOrEmpty(_contentLogoImageURL) ? "" : _contentLogoImageURL; }
            set { this._contentLogoImageURL = value; }
        }

        private string _contentHours;
        public string contentHours
        {
            get { return string.IsNullOrEmpty(_contentHours) ? "" : _contentHours; }
            set { this._contentHours = value; }
        }

        private string _contentDeals;
        public string contentDeals
        {
            get { return string.IsNullOrEmpty(_contentDeals) ? "" : _contentDeals; }
            set { this._contentDeals = value; }
        }

        private string _contentEmail;
        public string contentEmail
        {
            get { return string.IsNullOrEmpty(_contentEmail) ? "" : _contentEmail; }
            set { this._contentEmail = value; }
        }

        private string _contentAltEmail;
        public string contentAltEmail
        {
            get { return string.IsNullOrEmpty(_contentAltEmail) ? "" : _contentAltEmail; }
            set { this._contentAltEmail = value; }
        }

        private string _contentTelNo;
        public string contentTelNo
        {
            get { return string.IsNullOrEmpty(_contentTelNo) ? "" : _contentTelNo; }
            set { this._contentTelNo = value; }
        }

        private string _contentTelNo2;
        public string contentTelNo2
        {
            get { return string.IsNullOrEmpty(_contentTelNo2) ? "" : _contentTelNo2; }
            set { this._contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        public string contentFaxNo
        {
            get { return string.IsNullOrEmpty(_contentFaxNo) ? "" : _contentFaxNo; }
            set { this._contentFaxNo = value; }
        }

        private string _contentVenue;
        public string contentVenue
        {
            get { return string.IsNullOrEmpty(_contentVenue) ? "" : _contentVenue; }
            set { this._contentVenue = value; }
        }

        private string _contentArea;
        public string contentArea
        {
            get { return string.IsNullOrEmpty(_contentArea) ? "" : _contentArea; }
            set { this._contentArea = value; }
        }

        private string _contentLocation;
        public string contentLocation
        {
            get { return string.IsNullOrEmpty(_contentLocation) ? "" : _contentLocation; }
            set { this._contentLocation = value; }
        }


        private string _contentGMapIframe;
        public string contentGMapIframe
        {
            get { return string.IsNullOrEmpty(_contentGMapIframe) ? "" : _contentGMapIframe; }
            set { this._contentGMapIframe = value; }
        }

        /// <summary>
        /// priorityNo here is also a plain int with no limit on range or sign; ordering by it, if
        /// any, happens outside this class.
        /// </summary>
        private int _priorityNo;
        public int priorityNo
        {
            get { return _priorityNo; }
            set { this._priorityNo = value; }
        }

        /// <summary>
        /// Reads false when never assigned, the same default as the contract class.
        /// </summary>
        private bool _IsVerified;
        public bool IsVerified
        {
            get { return _IsVerified; }
            set { this._IsVerified = value; }
        }

        private bool _isclient;
        public bool IsClient
        {
            get { return _isclient; }
            set { this._isclient = value; }
        }

        private string _bannerimage;
        public string bannerimage
        {
            get { return string.IsNullOrEmpty(_bannerimage) ? "" : _bannerimage; }
            set { this._bannerimage = value; }
        }

        private string _sideimage;
        public string sideimage
        {
            get { return string.IsNullOrEmpty(_sideimage) ? "" : _sideimage; }
            set { this._sideimage = value; }
        }

        private string _bannerlinkURL;
        public string bannerlinkURL
        {
            get { return string.IsNullOrEmpty(_bannerlinkURL) ? "" : _bannerlinkURL; }
            set { this._bannerlinkURL = value; }
        }

        private string _contentWeb;
        public string contentWeb
        {
            get { return string.IsNullOrEmpty(_contentWeb) ? "" : _contentWeb; }
            set { this._contentWeb = value; }
        }


        private bool _ismobclient;
        public bool IsMobClient
        {
            get { return _ismobclient; }
            set { this._ismobclient = value; }
        }

        private int _mobpriorityno;
        public int Mob_priorityNo
        {
            get { return _mobpriorityno; }
            set { this._mobpriorityno = value; }
        }

        private string _appcontentImageURL;
        public string appcontentImageURL
        {
            // Uses the list-image fallback /images/applisticon.png, identical to the contract
            // class, so both show the same placeholder when no list image is set.
            get { return string.IsNullOrEmpty(_appcontentImageURL) ? "/images/applisticon.png" : _appcontentImageURL; }
            set { this._appcontentImageURL = value; }
        }

        private string _appcontentHours;
        public string appcontentHours
        {
            get { return string.IsNullOrEmpty(_appcontentHours) ? "" : _appcontentHours; }
            set { this._appcontentHours = value; }
        }


        /// <summary>
        /// Coordinates default to 0.0, as in the contract classes, and take any double, including
        /// NaN, without a check.
        /// </summary>
        private double _loclat;
        public double locLat
        {
            get { return _loclat; }
            set { this._loclat = value; }
        }
        private double _loclong;
        public double locLong
        {
            get { return _loclong; }
            set { this._loclong = value; }
        }

        private string _postalcode;
        public string postalcode
        {
            // A null or empty postal code reads as "", so no postalcode getter in these classes
            // returns null.
            get { return string.IsNullOrEmpty(_postalcode) ? "" : _postalcode; }
            set { this._postalcode = value; }
        }

    }

    /// <summary>
    /// The "phonesapi" contract has the same properties, serialized names and getter substitutions
    /// as "perfumesapi"; only the contract name differs. The two types therefore share a JSON shape
    /// but remain separate types that cannot be assigned to each other.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "phonesapi")]
    public class T_MAS_PHONES_SS
    {
        /// <summary>
        /// ID has no substitution here either and reads null until it is assigned or deserialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "ID")]
        public string ID { get; set; }

        /// <summary>
        /// contentID defaults to 0 when the payload omits it, the same as in the perfume contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentID")]
        public int contentID { get; set; }

        private string _contentType;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentType")]
        public string contentType
        {
            get { return string.IsNullOrEmpty(_contentType) ? "" : _contentType; }
            set { this._contentType = value; }
        }

        private string _contentName;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentName")]
        public string contentName
        {
            get { return string.IsNullOrEmpty(_contentName) ? "" : _contentName; }
            set { this._contentName = value; }
        }

        private string _contentDescription;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentDescription")]
        public string contentDescription
        {
            get { return string.IsNullOrEmpty(_contentDescription) ? "" : _contentDescription; }
            set { this._contentDescription = value; }
        }

        private string _contentImageURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentImageURL")]
        public string contentImageURL
        {
            // Falls back to the same detail-view path as the perfume types, so an unset URL
            // serializes as that path rather than null.
            get { return string.IsNullOrEmpty(_contentImageURL) ? "/images/appdetailviewicon.png" : _contentImageURL; }
            set { this._contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get { return string.IsNullOrEmpty(_contentLogoImageURL) ? "" : _contentLogoImageURL; }
            set { this._contentLogoImageURL = value; }
        }

        private string _contentHours;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentHours")]
        public string contentHours
        {
            get { return string.IsNullOrEmpty(_contentHours) ? "" : _contentHours; }
            set { this._contentHours = value; }
        }

        private string _contentDeals;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentDeals")]
        public string contentDeals
        {
            get { return string.IsNullOrEmpty(_contentDeals) ? "" : _contentDeals; }
            set { this._contentDeals = value; }
        }

        private string _contentEmail;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentEmail")]
        public string contentEmail
        {
            get { return string.IsNullOrEmpty(_contentEmail) ? "" : _contentEmail; }
            set { this._contentEmail = value; }
        }

        private string _contentAltEmail;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get { return string.IsNullOrEmpty(_contentAltEmail) ? "" : _contentAltEmail; }
            set { this._contentAltEmail = value; }
        }

        private string _contentTelNo;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentTelNo")]
        public string contentTelNo
        {
            get { return string.IsNullOrEmpty(_contentTelNo) ? "" : _contentTelNo; }
            set { this._contentTelNo = value; }
        }

        private string _contentTelNo2;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get { return string.IsNullOrEmpty(_contentTelNo2) ? "" : _contentTelNo2; }
            set { this._contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get { return string.IsNullOrEmpty(_contentFaxNo) ? "" : _contentFaxNo; }
            set { this._contentFaxNo = value; }
        }

        private string _contentVenue;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentVenue")]
        public string contentVenue
        {
            get { return string.IsNullOrEmpty(_contentVenue) ? "" : _contentVenue; }
            set { this._contentVenue = value; }
        }

        private string _contentArea;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentArea")]
        public string contentArea
        {
            get { return string.IsNullOrEmpty(_contentArea) ? "" : _contentArea; }
            set { this._contentArea = value; }
        }

        private string _contentLocation;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentLocation")]
        public string contentLocation
        {
            get { return string.IsNullOrEmpty(_contentLocation) ? "" : _contentLocation; }
            set { this._contentLocation = value; }
        }


        private string _contentGMapIframe;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get { return string.IsNullOrEmpty(_contentGMapIframe) ? "" : _contentGMapIframe; }
            set { this._contentGMapIframe = value; }
        }

        /// <summary>
        /// priorityNo reads 0 when unset and has no range check, matching the perfume contract.
        /// </summary>
        private int _priorityNo;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "priorityNo")]
        public int priorityNo
        {
            get { return _priorityNo; }
            set { this._priorityNo = value; }
        }

        private bool _IsVerified;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsVerified")]
        public bool IsVerified
        {
            get { return _IsVerified; }
            set { this._IsVerified = value; }
        }

        private bool _isclient;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsClient")]
        public bool IsClient
        {
            get { return _isclient; }
            set { this._isclient = value; }
        }

        private string _bannerimage;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "")]
        public string bannerimage
        {
            get { return string.IsNullOrEmpty(_bannerimage) ? "" : _bannerimage; }
            set { this._bannerimage = value; }
        }

        private string _sideimage;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "sideimage")]
        public string sideimage
        {
            get { return string.IsNullOrEmpty(_sideimage) ? "" : _sideimage; }
            set { this._sideimage = value; }
        }

        private string _bannerlinkURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bannerlinkURL")]
        public string bannerlinkURL
        {
            get { return string.IsNullOrEmpty(_bannerlinkURL) ? "" : _bannerlinkURL; }
            set { this._bannerlinkURL = value; }
        }

        private string _contentWeb;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "contentWeb")]
        public string contentWeb
        {
            get { return string.IsNullOrEmpty(_contentWeb) ? "" : _contentWeb; }
            set { this._contentWeb = value; }
        }


        private bool _ismobclient;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get { return _ismobclient; }
            set { this._ismobclient = value; }
        }

        private int _mobpriorityno;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get { return _mobpriorityno; }
            set { this._mobpriorityno = value; }
        }

        private string _appcontentImageURL;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            // Uses the list-image fallback path shared with the perfume types.
            get { return string.IsNullOrEmpty(_appcontentImageURL) ? "/images/applisticon.png" : _appcontentImageURL; }
            set { this._appcontentImageURL = value; }
        }

        private string _appcontentHours;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "appcontentHours")]
        public string appcontentHours
        {
            get { return string.IsNullOrEmpty(_appcontentHours) ? "" : _appcontentHours; }
            set { this._appcontentHours = value; }
        }


        /// <summary>
        /// A missing latitude or longitude reads as 0.0, the same default as in the perfume
        /// classes.
        /// </summary>
        private double _loclat;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "locLat")]
        public double locLat
        {
            get { return _loclat; }
            set { this._loclat = value; }
        }
        private double _loclong;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "locLong")]
        public double locLong
        {
            get { return _loclong; }
            set { this._loclong = value; }
        }

        private string _postalcode;
        [System.Runtime.Serialization.DataMemberAttribute(Name = "postalcode")]
        public string postalcode
        {
            // Ends the phone contract with the same null-to-"" rule as the other string
            // properties, so its set of members matches "perfumesapi".
            get { return string.IsNullOrEmpty(_postalcode) ? "" : _postalcode; }
            set { this._postalcode = value; }
        }
    }
}
