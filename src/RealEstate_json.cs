/*
 * Data contract for real-estate records exchanged under the contract name realestateapi, with each
 * member's wire name equal to its property name. String properties other than id never read as
 * null: a null or empty value reads back as "", except appImgUrl, which falls back to
 * /images/applisticon.png. Numeric and boolean members have no such handling and keep their type
 * defaults of 0 and false when a value is absent.
 */
using System.Runtime.Serialization;

namespace mitaVo
{
    [DataContract(Name = "realestateapi")]
    public class RealEstate_json
    {
        /// <summary>
        /// id is a plain auto-property, so unlike the other strings it can read as null.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "REOrder")]
        public int REOrder { get; set; }
        /// <summary>
        /// Each remaining string member follows this pattern: the setter stores any value, null
        /// included, in a private field, and the getter substitutes "" when that field is null or
        /// empty. Because the DataMember attributes sit on the properties, serialization goes
        /// through these getters, so an unset field is written out as "" rather than null.
        /// </summary>
        string _RELogo;
        [DataMember(Name = "RELogo")]
        public string RELogo { get { if (string.IsNullOrEmpty(_RELogo)) { return ""; } return _RELogo; } set { _RELogo = value; } }
        string _RETitle;
        [DataMember(Name = "RETitle")]
        public string RETitle { get { if (string.IsNullOrEmpty(_RETitle)) { return ""; } return _RETitle; } set { _RETitle = value; } }
        string _REDesc;
        [DataMember(Name = "REDesc")]
        public string REDesc { get { if (string.IsNullOrEmpty(_REDesc)) { return ""; } return _REDesc; } set { _REDesc = value; } }
        string _RETelephone;
        [DataMember(Name = "RETelephone")]
        public string RETelephone { get { if (string.IsNullOrEmpty(_RETelephone)) { return ""; } return _RETelephone; } set { _RETelephone = value; } }
        string _RELocation;
        [DataMember(Name = "RELocation")]
        public string RELocation { get { if (string.IsNullOrEmpty(_RELocation)) { return ""; } return _RELocation; } set { _RELocation = value; } }
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }
        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }
        string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail { get { if (string.IsNullOrEmpty(_contentEmail)) { return ""; } return _contentEmail; } set { _contentEmail = value; } }
        string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get { if (string.IsNullOrEmpty(_contentAltEmail)) { return ""; } return _contentAltEmail; } set { _contentAltEmail = value; } }
        string _contentTelNo2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get { if (string.IsNullOrEmpty(_contentTelNo2)) { return ""; } return _contentTelNo2; } set { _contentTelNo2 = value; } }
        string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get { if (string.IsNullOrEmpty(_contentFaxNo)) { return ""; } return _contentFaxNo; } set { _contentFaxNo = value; } }
        string _contentWeb;
        [DataMember(Name = "contentWeb")]
        public string contentWeb { get { if (string.IsNullOrEmpty(_contentWeb)) { return ""; } return _contentWeb; } set { _contentWeb = value; } }
        string _contentarea;
        [DataMember(Name = "contentarea")]
        public string contentarea { get { if (string.IsNullOrEmpty(_contentarea)) { return ""; } return _contentarea; } set { _contentarea = value; } }
        string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get { if (string.IsNullOrEmpty(_contentGMapIframe)) { return ""; } return _contentGMapIframe; } set { _contentGMapIframe = value; } }
        string _sideadImage;
        [DataMember(Name = "sideadImage")]
        public string sideadImage { get { if (string.IsNullOrEmpty(_sideadImage)) { return ""; } return _sideadImage; } set { _sideadImage = value; } }
        string _adImage;
        [DataMember(Name = "adImage")]
        public string adImage { get { if (string.IsNullOrEmpty(_adImage)) { return ""; } return _adImage; } set { _adImage = value; } }
        string _Advtimage_link;
        [DataMember(Name = "Advtimage_link")]
        public string Advtimage_link { get { if (string.IsNullOrEmpty(_Advtimage_link)) { return ""; } return _Advtimage_link; } set { _Advtimage_link = value; } }
        [DataMember(Name = "priorityNo")]
        public int priorityNo { get; set; }
        string _contentproSearch;
        [DataMember(Name = "contentproSearch")]
        public string contentproSearch { get { if (string.IsNullOrEmpty(_contentproSearch)) { return ""; } return _contentproSearch; } set { _contentproSearch = value; } }
        string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours { get { if (string.IsNullOrEmpty(_contentHours)) { return ""; } return _contentHours; } set { _contentHours = value; } }
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }
        [DataMember(Name = "Mob_PriorityNo")]
        public int Mob_PriorityNo { get; set; }
        /// <summary>
        /// appImgUrl alone falls back to a relative image path instead of "", so a record without
        /// its own image still names one.
        /// </summary>
        string _appImgUrl;
        [DataMember(Name = "appImgUrl")]
        public string appImgUrl { get { if (string.IsNullOrEmpty(_appImgUrl)) { return "/images/applisticon.png"; } return _appImgUrl; } set { _appImgUrl = value; } }
        /// <summary>
        /// loclat and loclong are doubles and default to 0 when not supplied.
        /// </summary>
        [DataMember(Name = "loclat")]
        public double loclat { get; set; }
        [DataMember(Name = "loclong")]
        public double loclong { get; set; }
        string _postalcode;
        [DataMember(Name = "postalcode")]
        public string postalcode { get { if (string.IsNullOrEmpty(_postalcode)) { return ""; } return _postalcode; } set { _postalcode = value; } }
    }
}
