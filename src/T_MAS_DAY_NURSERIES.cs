/*
 * Holds one record's fields as independent get/set properties with no methods and no shared state.
 * Every string getter except id and contentID maps null or empty to a fallback. contentImageURL
 * falls back to "/images/appdetailviewicon.png", AppContentImageURL falls back to
 * "/images/applisticon.png" and the rest fall back to "". The type carries no contract attributes,
 * so a property-based serializer such as Json.NET maps each public property under its own C# name.
 * T_MAS_DAY_NURSERIESS carries the same properties under explicit DataMember names.
 */
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    /// <summary>
    /// With no DataContract on the class, Json.NET includes every public property by default.
    /// Adding a public property adds a key to the serialized output, and renaming one changes that
    /// key.
    /// </summary>
    public class T_MAS_DAY_NURSERIES
    {
        /// <summary>
        /// id and contentID are auto-properties without a fallback, so they return null when unset,
        /// unlike the other string properties.
        /// </summary>
        public string id { get; set; }

        public string contentID { get; set; }

        /// <summary>
        /// The field keeps null when null is assigned; only the getter turns it into "", and the
        /// field is not updated by a read.
        /// </summary>
        private string _contentType;
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                {
                    return "";
                }
                return _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        private string _contentName;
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

        private string _contentDescription;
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

        private string _contentImageURL;
        /// <summary>
        /// A stored null or "" reads as "/images/appdetailviewicon.png". For example, a record
        /// whose image URL was never set shows that path, while a value of "a.png" is returned as
        /// "a.png".
        /// </summary>
        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL))
                {
                    return "/images/appdetailviewicon.png";
                }
                return _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }
        }

        private string _contentLogoImageURL;
        /// <summary>
        /// Unlike contentImageURL and AppContentImageURL, an unset logo reads as "" rather than a
        /// placeholder path, so callers must handle an empty string.
        /// </summary>
        public string contentLogoImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLogoImageURL))
                {
                    return "";
                }
                return _contentLogoImageURL;
            }
            set
            {
                _contentLogoImageURL = value;
            }
        }

        private string _contentHours;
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

        private string _contentDeals;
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

        private string _contentEmail;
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

        private string _contentAltEmail;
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

        private string _contentTelno;
        /// <summary>
        /// contentTelno and contentTelno2 are unrelated fields. If only the first is set,
        /// contentTelno2 reads "", not null.
        /// </summary>
        public string contentTelno
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelno))
                {
                    return "";
                }
                return _contentTelno;
            }
            set
            {
                _contentTelno = value;
            }
        }

        private string _contentTelno2;
        public string contentTelno2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelno2))
                {
                    return "";
                }
                return _contentTelno2;
            }
            set
            {
                _contentTelno2 = value;
            }
        }

        private string _contentFaxno;
        public string contentFaxno
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxno))
                {
                    return "";
                }
                return _contentFaxno;
            }
            set
            {
                _contentFaxno = value;
            }
        }

        private string _contentLocation;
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

        private string _contentarea;
        /// <summary>
        /// Whitespace is not treated as empty: an area of " " is returned as " ", and only null or
        /// "" become "".
        /// </summary>
        public string contentarea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentarea))
                {
                    return "";
                }
                return _contentarea;
            }
            set
            {
                _contentarea = value;
            }
        }

        private string _contentGMapIframe;
        /// <summary>
        /// The stored markup is returned as assigned, without any checking or escaping beyond the
        /// empty fallback.
        /// </summary>
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                {
                    return "";
                }
                return _contentGMapIframe;
            }
            set
            {
                _contentGMapIframe = value;
            }
        }

        private string _contentWebsite;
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

        private string _bannerimage;
        public string bannerimage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerimage))
                {
                    return "";
                }
                return _bannerimage;
            }
            set
            {
                _bannerimage = value;
            }
        }

        private string _sideimage;
        public string sideimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideimage))
                {
                    return "";
                }
                return _sideimage;
            }
            set
            {
                _sideimage = value;
            }
        }

        private string _bannerlinkURL;
        /// <summary>
        /// The link URL is stored apart from bannerimage and sideimage, so any of them can be empty
        /// while the others hold values.
        /// </summary>
        public string bannerlinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerlinkURL))
                {
                    return "";
                }
                return _bannerlinkURL;
            }
            set
            {
                _bannerlinkURL = value;
            }
        }

        private string _AppContentImageURL;
        /// <summary>
        /// A null or empty value reads as "/images/applisticon.png", a different placeholder from
        /// the one contentImageURL uses. Storing that exact path is indistinguishable from leaving
        /// the property unset.
        /// </summary>
        public string AppContentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_AppContentImageURL))
                {
                    return "/images/applisticon.png";
                }
                return _AppContentImageURL;
            }
            set
            {
                _AppContentImageURL = value;
            }
        }

        private string _postalcode;
        /// <summary>
        /// Held as a string, so leading zeros and letters are kept exactly as assigned; an unset
        /// value reads "".
        /// </summary>
        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(_postalcode))
                {
                    return "";
                }
                return _postalcode;
            }
            set
            {
                _postalcode = value;
            }
        }

        /// <summary>
        /// Mob_PriorityNo and priorityNo are separate ints, both starting at 0, so an unset
        /// priority reads 0.
        /// </summary>
        private int _Mob_PriorityNo;
        public int Mob_PriorityNo
        {
            get
            {
                return _Mob_PriorityNo;
            }
            set
            {
                _Mob_PriorityNo = value;
            }
        }

        private int _priorityNo;
        public int priorityNo
        {
            get
            {
                return _priorityNo;
            }
            set
            {
                _priorityNo = value;
            }
        }

        /// <summary>
        /// isMale and isFemale are independent flags. Nothing here stops both being true or both
        /// false, and both start false.
        /// </summary>
        private bool _isMale;
        public bool isMale
        {
            get
            {
                return _isMale;
            }
            set
            {
                _isMale = value;
            }
        }

        private bool _isFemale;
        public bool isFemale
        {
            get
            {
                return _isFemale;
            }
            set
            {
                _isFemale = value;
            }
        }

        private bool _IsVerified;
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

        /// <summary>
        /// IsClient and isMobClient are not linked; setting one leaves the other at its own value,
        /// false by default.
        /// </summary>
        private bool _IsClient;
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

        private bool _isMobClient;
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

        /// <summary>
        /// loclat and loclong start at 0.0, so a record without coordinates reads as the point 0,
        /// 0. Values are stored without a range check.
        /// </summary>
        private double _loclat;
        public double loclat
        {
            get
            {
                return _loclat;
            }
            set
            {
                _loclat = value;
            }
        }

        private double _loclong;
        public double loclong
        {
            get
            {
                return _loclong;
            }
            set
            {
                _loclong = value;
            }
        }


    }

}
