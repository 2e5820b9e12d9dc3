/*
 * Holds one listing record that DataContractSerializer-style serializers read and write under the
 * contract name "constructionapi". Setters store values exactly as given, and the defaults are
 * applied only when a property is read. Most string getters turn a null or empty backing field
 * into "", so readers never get null from them. Two logo properties return fixed relative image
 * paths instead. Because serialization reads through the getters, a record that round-trips comes
 * back with "" or the default paths where nulls were.
 */
using System.Runtime.Serialization;


namespace mitaVo
{
    /// <summary>
    /// The contract name, not the class name, is what appears in serialized output, so renaming it
    /// changes the data format that other parties read and write.
    /// </summary>
    [DataContract(Name = "constructionapi")]
    public class construction_maintenance
    {
        /// <summary>
        /// id is an auto-property with no fallback, so unlike the other strings it can return null
        /// when it was never set or was absent from the input.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }
        /// <summary>
        /// Each private field keeps the raw value, including null. Only the matching getter
        /// replaces it with a default.
        /// </summary>
        private string _content;
       [DataMember(Name = "content")]
        public string content { get { if (string.IsNullOrEmpty(_content)) return ""; else return _content; } set { _content = value; } }
        private string _contentType;
        [DataMember(Name = "contentType")]
        public string contentType { get { if (string.IsNullOrEmpty(_contentType)) return ""; else return _contentType; } set { _contentType = value; } }
        private string _contentId;
       [DataMember(Name = "contentId")]
        public string contentId { get { if (string.IsNullOrEmpty(_contentId)) return ""; else return _contentId; } set { _contentId = value; } }
        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName { get { if (string.IsNullOrEmpty(_contentName)) return ""; else return _contentName; } set { _contentName = value; } }
        private string _contentLogoImageURL;
        /// <summary>
        /// Example: when _contentLogoImageURL is null or "", the getter returns
        /// "/images/appdetailviewicon.png". Any non-empty value, even whitespace, is returned
        /// unchanged.
        /// </summary>
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get { if (string.IsNullOrEmpty(_contentLogoImageURL)) return "/images/appdetailviewicon.png"; else return _contentLogoImageURL; } set { _contentLogoImageURL = value; } }
        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription { get { if (string.IsNullOrEmpty(_contentDescription)) return ""; else return _contentDescription; } set { _contentDescription = value; } }
        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours { get { if (string.IsNullOrEmpty(_contentHours)) return ""; else return _contentHours; } set { _contentHours = value; } }
        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals { get { if (string.IsNullOrEmpty(_contentDeals)) return ""; else return _contentDeals; } set { _contentDeals = value; } }
        private string _contentFacts;
        [DataMember(Name = "contentFacts")]
        public string contentFacts { get { if (string.IsNullOrEmpty(_contentFacts)) return ""; else return _contentFacts; } set { _contentFacts = value; } }
        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail { get { if (string.IsNullOrEmpty(_contentEmail)) return ""; else return _contentEmail; } set { _contentEmail = value; } }
        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get { if (string.IsNullOrEmpty(_contentAltEmail)) return ""; else return _contentAltEmail; } set { _contentAltEmail = value; } }
        private string _contentTelno;
        /// <summary>
        /// The member name "contentTelNo" matches the property name, not the lower-case backing
        /// field. The serialized key comes from the attribute, so renaming the field does not
        /// change it.
        /// </summary>
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get { if (string.IsNullOrEmpty(_contentTelno)) return ""; else return _contentTelno; } set { _contentTelno = value; } }
        private string _contentTelno2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get { if (string.IsNullOrEmpty(_contentTelno2)) return ""; else return _contentTelno2; } set { _contentTelno2 = value; } }
        private string _contentFaxno;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get { if (string.IsNullOrEmpty(_contentFaxno)) return ""; else return _contentFaxno; } set { _contentFaxno = value; } }
        private string _contentLocation;
        /// <summary>
        /// This getter checks only for null, but the result is the same as the IsNullOrEmpty
        /// pattern: an empty string is returned as-is, which is also "".
        /// </summary>
        [DataMember(Name = "contentLocation")]
        public string contentLocation {get {if (_contentLocation == null) return ""; else return _contentLocation;} set { _contentLocation = value; } }
        private string _contentarea;
        [DataMember(Name = "contentArea")]
        public string contentArea { get { if (string.IsNullOrEmpty(_contentarea)) return ""; else return _contentarea; } set { _contentarea = value; } }
        private string _contentGMapIFrame;
        [DataMember(Name = "contentGMapIFrame")]
        public string contentGMapIFrame { get { if (string.IsNullOrEmpty(_contentGMapIFrame)) return ""; else return _contentGMapIFrame; } set { _contentGMapIFrame = value; } }
        private int _priorityNo;
        /// <summary>
        /// priorityNo has no nullable form, so a record whose input lacks this member reads as 0,
        /// the same as one explicitly given 0.
        /// </summary>
        [DataMember(Name = "priorityNo")]
        public int priorityNo { get { return _priorityNo; } set { _priorityNo = value; } }
        private string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get { if (string.IsNullOrEmpty(_contentImageURL)) return ""; else return _contentImageURL; } set { _contentImageURL = value; } }
        private bool _isverified;
        /// <summary>
        /// The serialized keys for the flags start with a capital letter ("IsVerified", "IsClient",
        /// "IsMobClient"). Input using lower-case keys will not bind and will leave the flags
        /// false.
        /// </summary>
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get { return _isverified; } set { _isverified = value; } }
        private bool _isclient;
        [DataMember(Name = "IsClient")]
        public bool IsClient { get { return _isclient; } set { _isclient = value; } }
        private bool _ismobclient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get { return _ismobclient; } set { _ismobclient = value; } }
        private int _mobpriorityno;
        /// <summary>
        /// Mob_priorityNo is stored separately from priorityNo. Setting one does not affect the
        /// other, and both default to 0.
        /// </summary>
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get { return _mobpriorityno; } set { _mobpriorityno = value; } }
        private string _appContentLogoImageURL;
        /// <summary>
        /// A null or empty value falls back to "/images/applisticon.png", which is a different path
        /// from the contentLogoImageURL default.
        /// </summary>
        [DataMember(Name = "appContentLogoImageURL")]
        public string appContentLogoImageURL { get { if (string.IsNullOrEmpty(_appContentLogoImageURL)) return "/images/applisticon.png"; else return _appContentLogoImageURL; } set { _appContentLogoImageURL = value; } }
        private string _adimage;
        [DataMember(Name = "adimage")]
        public string adimage { get { if (string.IsNullOrEmpty(_adimage)) return ""; else return _adimage; } set { _adimage = value; } }
        private string _Advetimage_link;
        /// <summary>
        /// The key "Advetimage_link" is part of the serialized contract and must match the incoming
        /// data exactly.
        /// </summary>
        [DataMember(Name = "Advetimage_link")] 
        public string Advetimage_link { get { if (string.IsNullOrEmpty(_Advetimage_link)) return ""; else return _Advetimage_link; } set { _Advetimage_link = value; } }
        private string _contentwebsite;
        [DataMember(Name = "contentwebsite")]
        public string contentwebsite { get { if (string.IsNullOrEmpty(_contentwebsite)) return ""; else return _contentwebsite; } set { _contentwebsite = value; } }
        private double _loclat;
        /// <summary>
        /// loclat and loclong default to 0.0 when unset, so a missing position reads as the
        /// coordinates 0,0 and cannot be told apart from a real point there.
        /// </summary>
        [DataMember(Name = "loclat")]
        public double loclat { get { return _loclat; } set { _loclat = value; } }
        private double _loclong;
        [DataMember(Name = "loclong")]
        public double loclong { get { return _loclong; } set { _loclong = value; } }

    }
}
