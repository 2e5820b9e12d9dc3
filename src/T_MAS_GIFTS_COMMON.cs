/*
 * Holds one gift record as a set of settable properties. Each string property keeps the raw
 * assigned value in a private field. Its getter replaces null or empty with a fallback, so readers
 * never get null. The fallback is "" for every string except contentImageURL and
 * appcontentImageURL, which return fixed relative image paths. Numeric and boolean properties read
 * and write their fields unchanged, so unset ones read as 0, 0.0 or false.
 */
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    public class T_MAS_GIFTS_COMMON
    {
        /// <summary>
        /// Unlike the wrapped properties below, ID has no null substitution. It stays null until it
        /// is assigned.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// This is a plain auto-property and defaults to 0 when it is never set.
        /// </summary>
        public int contentID { get; set; }

        private string _contentType;
        public string contentType
        {
            get
            {
                // IsNullOrEmpty treats null and "" alike, so setting null and setting "" both read
                // back as "". The field itself still holds whatever was assigned.
                if (string.IsNullOrEmpty(_contentType))
                {
                    return "";
                }
                else return _contentType;
            }
            set { _contentType = value; }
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
                else return _contentName;
            }
            set { _contentName = value; }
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
                else return _contentDescription;
            }
            set { _contentDescription = value; }
        }

        private string _contentImageURL;
        public string contentImageURL
        {
            get
            {
                // Here the fallback is a relative path rather than "". A record with no image URL
                // still yields a path, so callers cannot use an empty result to detect a missing
                // image.
                if (string.IsNullOrEmpty(_contentImageURL))
                {
                    return "/images/appdetailviewicon.png";
                }
                else return _contentImageURL;
            }
            set { _contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        public string contentLogoImageURL
        {
            get
            {
                // The logo property falls back to "" and not to an image path, so it differs from
                // contentImageURL above.
                if (string.IsNullOrEmpty(_contentLogoImageURL))
                {
                    return "";
                }
                else return _contentLogoImageURL;
            }
            set { _contentLogoImageURL = value; }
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
                else return _contentHours;
            }
            set { _contentHours = value; }
        }

        private string _contentDeals;
        public string contentDeals
        {
            get
            {
                // All string getters below follow the same rule: a null or empty field reads as
                // "". Any other value is returned unchanged, with no trimming, so a value of only
                // spaces comes back as it is.
                if (string.IsNullOrEmpty(_contentDeals))
                {
                    return "";
                }
                else return _contentDeals;
            }
            set { _contentDeals = value; }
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
                else return _contentEmail;
            }
            set { _contentEmail = value; }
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
                else return _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }

        private string _contentTelNo;
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo))
                {
                    return "";
                }
                else return _contentTelNo;
            }
            set { _contentTelNo = value; }
        }

        /// <summary>
        /// Stored separately from contentTelNo. Each phone getter checks only its own field, so an
        /// empty second number reads as "" even when the first one is set.
        /// </summary>
        private string _contentTelNo2;
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                {
                    return "";
                }
                else return _contentTelNo2;
            }
            set { _contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                {
                    return "";
                }
                else return _contentFaxNo;
            }
            set { _contentFaxNo = value; }
        }

        private string _contentVenue;
        public string contentVenue
        {
            get
            {
                if (string.IsNullOrEmpty(_contentVenue))
                {
                    return "";
                }
                else return _contentVenue;
            }
            set { _contentVenue = value; }
        }

        private string _contentArea;
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                {
                    return "";
                }
                else return _contentArea;
            }
            set { _contentArea = value; }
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
                else return _contentLocation;
            }
            set { _contentLocation = value; }
        }

        private string _contentGMapIframe;
        public string contentGMapIframe
        {
            get
            {
                // The stored string is returned exactly as set. The getter only replaces null or
                // empty, so any markup in the value comes back unchanged.
                if (string.IsNullOrEmpty(_contentGMapIframe))
                {
                    return "";
                }
                else return _contentGMapIframe;
            }
            set { _contentGMapIframe = value; }
        }

        /// <summary>
        /// The getter and setter of priorityNo pass the value through with no range check. Any int,
        /// including negatives, is kept.
        /// </summary>
        private int _priorityNo;
        public int priorityNo
        {
            get
            {
                return _priorityNo;
            }
            set { _priorityNo = value; }
        }

        /// <summary>
        /// The backing field defaults to false, so a record whose flag was never set reads as not
        /// verified.
        /// </summary>
        private bool _IsVerified;
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set { _IsVerified = value; }
        }

        private bool _isclient;
        public bool IsClient
        {
            get
            {
                return _isclient;
            }
            set { _isclient = value; }
        }

        /// <summary>
        /// bannerimage and sideimage fall back to "". A caller can therefore test for an empty
        /// string to skip a missing banner or side image.
        /// </summary>
        private string _bannerimage;
        public string bannerimage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerimage))
                {
                    return "";
                }
                else return _bannerimage;
            }
            set { _bannerimage = value; }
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
                else return _sideimage;
            }
            set { _sideimage = value; }
        }

        private string _bannerlinkURL;
        public string bannerlinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerlinkURL))
                {
                    return "";
                }
                else return _bannerlinkURL;
            }
            set { _bannerlinkURL = value; }
        }

        private string _contentWeb;
        public string contentWeb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWeb))
                {
                    return "";
                }
                else return _contentWeb;
            }
            set { _contentWeb = value; }
        }

        /// <summary>
        /// IsMobClient and Mob_priorityNo have their own fields and are stored separately from
        /// IsClient and priorityNo. Changing one pair leaves the other pair as it was.
        /// </summary>
        private bool _ismobclient;
        public bool IsMobClient
        {
            get
            {
                return _ismobclient;
            }
            set { _ismobclient = value; }
        }

        private int _mobpriorityno;
        public int Mob_priorityNo
        {
            get
            {
                return _mobpriorityno;
            }
            set { _mobpriorityno = value; }
        }

        private string _appcontentImageURL;
        public string appcontentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentImageURL))
                {
                    // This is the second property with a path fallback. An unset
                    // appcontentImageURL reads as "/images/applisticon.png", not "".
                    return "/images/applisticon.png";
                }
                else return _appcontentImageURL;
            }
            set { _appcontentImageURL = value; }
        }

        private string _appcontentHours;
        public string appcontentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentHours))
                {
                    return "";
                }
                else return _appcontentHours;
            }
            set { _appcontentHours = value; }
        }

        /// <summary>
        /// The coordinate is stored as given, with no range check. An unset record reads as 0.0,
        /// which cannot be told apart from a real zero value.
        /// </summary>
        private double _loclat;
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set { _loclat = value; }
        }

        /// <summary>
        /// This pairs with locLat. When both are unset, the record reads as the point (0.0, 0.0).
        /// </summary>
        private double _loclong;
        public double locLong
        {
            get
            {
                return _loclong;
            }
            set { _loclong = value; }
        }

        private string _postalcode;
        public string postalcode
        {
            get
            {
                // This follows the same rule as the other strings: a null or empty postal code
                // reads as "".
                if (string.IsNullOrEmpty(_postalcode))
                {
                    return "";
                }
                else return _postalcode;
            }
            set { _postalcode = value; }
        }
    }
}
