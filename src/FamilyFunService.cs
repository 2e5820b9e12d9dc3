/*
 * Declares the data contract for one family-fun listing exchanged through the data contract
 * serializers under the contract name familyfunapi, where each property's wire name equals its C#
 * name, including case. Serialization reads through the getters, so null or empty text is written
 * as "" and the two logo members are written as a fixed list-icon path when empty. On
 * deserialization the setters keep incoming values as they are, and members missing from the
 * payload leave their fields at null, 0 or false. The numeric, boolean, id and contentId members
 * have no fallback.
 */
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// The contract name differs from the class name Family_FunS. The serializers use the Name
    /// value, so renaming the class does not alter the contract or XML root name, but editing this
    /// string does.
    /// </summary>
    [DataContract(Name = "familyfunapi")]
    public class Family_FunS
    {
        /// <summary>
        /// id and contentId are separate auto-properties with no fallback. Each is written as null
        /// when unset, and nothing here keeps them equal.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "contentId")]
        public string contentId { get; set; }

        private string _subSecKeyWord;
        [DataMember(Name = "subSecKeyWord")]
        public string subSecKeyWord
        {
            get
            {
                // Only null and "" count as empty here, so a keyword of spaces is kept and sent:
                // "" reads back as "" while " " reads back as " ".
                if (string.IsNullOrEmpty(_subSecKeyWord))
                {
                    return "";
                }
                return _subSecKeyWord;
            }
            set
            {
                _subSecKeyWord = value;
            }
        }

        /// <summary>
        /// A listing without a name is sent with "" rather than null, so consumers must check for
        /// an empty string, not for null.
        /// </summary>
        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                {
                    return "";
                }
                return _contentName;
            }
            set
            {
                _contentName = value;
            }
        }

        /// <summary>
        /// contentLocation, contentVenue and contentArea are three independent text members. A
        /// payload that fills one leaves the others reading "".
        /// </summary>
        private string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation))
                {
                    return "";
                }
                return _contentLocation;
            }
            set
            {
                _contentLocation = value;
            }
        }

        private string _contentVenue;
        [DataMember(Name = "contentVenue")]
        public string contentVenue
        {
            get
            {
                if (string.IsNullOrEmpty(_contentVenue))
                {
                    return "";
                }
                return _contentVenue;
            }
            set
            {
                _contentVenue = value;
            }
        }

        private string _contentArea;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                {
                    return "";
                }
                return _contentArea;
            }
            set
            {
                _contentArea = value;
            }
        }

        private string _contentWebsite;
        [DataMember(Name = "contentWebsite")]
        public string contentWebsite
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWebsite))
                {
                    return "";
                }
                return _contentWebsite;
            }
            set
            {
                _contentWebsite = value;
            }
        }

        private string _contentContact;
        [DataMember(Name = "contentContact")]
        public string contentContact
        {
            get
            {
                if (string.IsNullOrEmpty(_contentContact))
                {
                    return "";
                }
                return _contentContact;
            }
            set
            {
                _contentContact = value;
            }
        }

        /// <summary>
        /// Tel_no, Tel_no2 and Fax_no each have their own field and wire name. An empty Tel_no does
        /// not fall back to Tel_no2.
        /// </summary>
        private string _Tel_no;
        [DataMember(Name = "Tel_no")]
        public string Tel_no
        {
            get
            {
                if (string.IsNullOrEmpty(_Tel_no))
                {
                    return "";
                }
                return _Tel_no;
            }
            set
            {
                _Tel_no = value;
            }
        }

        private string _Tel_no2;
        [DataMember(Name = "Tel_no2")]
        public string Tel_no2
        {
            get
            {
                if (string.IsNullOrEmpty(_Tel_no2))
                {
                    return "";
                }
                return _Tel_no2;
            }
            set
            {
                _Tel_no2 = value;
            }
        }

        private string _Fax_no;
        [DataMember(Name = "Fax_no")]
        public string Fax_no
        {
            get
            {
                if (string.IsNullOrEmpty(_Fax_no))
                {
                    return "";
                }
                return _Fax_no;
            }
            set
            {
                _Fax_no = value;
            }
        }

        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                {
                    return "";
                }
                return _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }
        }

        /// <summary>
        /// contentHours and appcontenthours further down are stored separately, so filling one
        /// leaves the other reading "". A client must send each one it needs.
        /// </summary>
        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                {
                    return "";
                }
                return _contentHours;
            }
            set
            {
                _contentHours = value;
            }
        }

        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                {
                    return "";
                }
                return _contentDescription;
            }
            set
            {
                _contentDescription = value;
            }
        }

        private string _contentImageUrl;
        [DataMember(Name = "contentImageUrl")]
        public string contentImageUrl
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageUrl))
                {
                    return "";
                }
                return _contentImageUrl;
            }
            set
            {
                _contentImageUrl = value;
            }
        }

        /// <summary>
        /// This wire name starts with a capital C, unlike most members here. JSON keys are matched
        /// case-sensitively, so a payload key written contentGmapIframe would not set it.
        /// </summary>
        private string _ContentGmapIframe;
        [DataMember(Name = "ContentGmapIframe")]
        public string ContentGmapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentGmapIframe))
                {
                    return "";
                }
                return _ContentGmapIframe;
            }
            set
            {
                _ContentGmapIframe = value;
            }
        }

        /// <summary>
        /// IsVerified and IsClient stay false when omitted on deserialization. Because
        /// EmitDefaultValue keeps its default, they are still written out as false.
        /// </summary>
        private bool _IsVerified;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set
            {
                _IsVerified = value;
            }
        }

        private bool _IsClient;
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                return _IsClient;
            }
            set
            {
                _IsClient = value;
            }
        }

        /// <summary>
        /// Priority_No and mob_PriorityNo below are separate ints. Both read 0 when unset, which
        /// cannot be told apart from an explicit 0.
        /// </summary>
        private int _Priority_No;
        [DataMember(Name = "Priority_No")]
        public int Priority_No
        {
            get
            {
                return _Priority_No;
            }
            set
            {
                _Priority_No = value;
            }
        }

        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                {
                    return "";
                }
                return _contentAltEmail;
            }
            set
            {
                _contentAltEmail = value;
            }
        }

        /// <summary>
        /// contentDeals is free text passed through unchanged, except that null or empty becomes ""
        /// on read.
        /// </summary>
        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                {
                    return "";
                }
                return _contentDeals;
            }
            set
            {
                _contentDeals = value;
            }
        }


        private string _ContentLogoImageURL;
        [DataMember(Name = "ContentLogoImageURL")]
        public string ContentLogoImageURL
        {
            get
            {
                // ContentLogoImageURL and appcontentlogoimageurl share this fallback path. For
                // example, setting only appcontentlogoimageurl = "a.png" serializes "a.png" for
                // that member and "/images/applisticon.png" for ContentLogoImageURL.
                if (string.IsNullOrEmpty(_ContentLogoImageURL))
                {
                    return "/images/applisticon.png";
                }
                return _ContentLogoImageURL;
            }
            set
            {
                _ContentLogoImageURL = value;
            }
        }

        private string _appcontentlogoimageurl;
        [DataMember(Name = "appcontentlogoimageurl")]
        public string appcontentlogoimageurl
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentlogoimageurl))
                {
                    return "/images/applisticon.png";
                }
                return _appcontentlogoimageurl;
            }
            set
            {
                _appcontentlogoimageurl = value;
            }
        }


        /// <summary>
        /// Unlike the logo members above, sideImage, bannerImage and appImageurl have no image
        /// fallback. Each reads "" when unset, so callers must handle an empty image path
        /// themselves.
        /// </summary>
        private string _sideImage;
        [DataMember(Name = "sideImage")]
        public string sideImage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideImage))
                {
                    return "";
                }
                return _sideImage;
            }
            set
            {
                _sideImage = value;
            }
        }

        private string _bannerImage;
        [DataMember(Name = "bannerImage")]
        public string bannerImage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerImage))
                {
                    return "";
                }
                return _bannerImage;
            }
            set
            {
                _bannerImage = value;
            }
        }

        /// <summary>
        /// bookonline is kept as an opaque string: nothing here checks its form, and an empty value
        /// is sent as "".
        /// </summary>
        private string _bookonline;
        [DataMember(Name = "bookonline")]
        public string bookonline
        {
            get
            {
                if (string.IsNullOrEmpty(_bookonline))
                {
                    return "";
                }
                return _bookonline;
            }
            set
            {
                _bookonline = value;
            }
        }

        private string _appImageurl;
        [DataMember(Name = "appImageurl")]
        public string appImageurl
        {
            get
            {
                if (string.IsNullOrEmpty(_appImageurl))
                {
                    return "";
                }
                return _appImageurl;
            }
            set
            {
                _appImageurl = value;
            }
        }

        private int _mob_PriorityNo;
        [DataMember(Name = "mob_PriorityNo")]
        public int mob_PriorityNo
        {
            get
            {
                return _mob_PriorityNo;
            }
            set
            {
                _mob_PriorityNo = value;
            }
        }

        /// <summary>
        /// The wire name isMobClient starts in lower case, while the airline contract uses
        /// IsMobClient for its flag. Since keys are case-sensitive, a payload written for one
        /// contract does not bind this member in the other.
        /// </summary>
        private bool _isMobClient;
        [DataMember(Name = "isMobClient")]
        public bool isMobClient
        {
            get
            {
                return _isMobClient;
            }
            set
            {
                _isMobClient = value;
            }
        }


        private string _appcontenthours;
        [DataMember(Name = "appcontenthours")]
        public string appcontenthours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontenthours))
                {
                    return "";
                }
                return _appcontenthours;
            }
            set
            {
                _appcontenthours = value;
            }
        }

        /// <summary>
        /// locLat and locLong keep these exact casings on the wire, unlike the airline contract's
        /// loclat. When unset they are written as 0, which is a real coordinate.
        /// </summary>
        private double _locLat;
        [DataMember(Name = "locLat")]
        public double locLat
        {
            get
            {
                return _locLat;
            }
            set
            {
                _locLat = value;
            }
        }

        private double _locLong;
        [DataMember(Name = "locLong")]
        public double locLong
        {
            get
            {
                return _locLong;
            }
            set
            {
                _locLong = value;
            }
        }

    }
}
