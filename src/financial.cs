/*
 * Defines the JSON record returned by the "financiallegalservicesapi" endpoint, the same name
 * finlegserList passes to InvokeApiAsync before copying each element field by field into the list
 * it shows. Each DataMember name equals its property name. Most string getters turn null or empty
 * into "", so readers can concatenate or display them without null checks. Two logo getters fall
 * back to a site-relative image path instead. Numeric and boolean members get no such handling and
 * read 0 or false when the key is missing.
 */
using System;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// The contract name matches the API name used in finlegserList, and the attribute makes only
    /// members marked DataMember part of the JSON mapping.
    /// </summary>
    [DataContract(Name = "financiallegalservicesapi")]
    public class Financial_Legal_ServicesS
    {
        /// <summary>
        /// id and cid are strings, while contentId below is an int; finlegserList builds each row's
        /// contentID from contentId, not from id.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "cid")]
        public string cid { get; set; }

        /// <summary>
        /// The backing field may hold null, because only the getter substitutes ""; the setter
        /// stores whatever the JSON supplied.
        /// </summary>
        private string _content;
        [DataMember(Name = "content")]
        public string content
        {
            get
            {
                // Null and "" both read back as "", so callers never see null, but they also
                // cannot tell an absent value from an empty one.
                return string.IsNullOrEmpty(_content) ? "" : _content;
            }
            set
            {
                _content = value;
            }
        }

        private string _contentType;
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                // Reads "" when unset; finlegserList copies this across but filters its requests
                // by its own conType value.
                return string.IsNullOrEmpty(_contentType) ? "" : _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        /// <summary>
        /// A plain int with no fallback, so a missing key leaves it 0. finlegserList turns it into
        /// the string ID that is passed to the detail screen.
        /// </summary>
        [DataMember(Name = "contentId")]
        public int contentId { get; set; }

        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                // Shown as the row title by the finlegserList adapter; an empty name displays as a
                // blank title rather than failing.
                return string.IsNullOrEmpty(_contentName) ? "" : _contentName;
            }
            set
            {
                _contentName = value;
            }
        }

        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                return string.IsNullOrEmpty(_contentDescription) ? "" : _contentDescription;
            }
            set
            {
                _contentDescription = value;
            }
        }


        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                return string.IsNullOrEmpty(_contentHours) ? "" : _contentHours;
            }
            set
            {
                _contentHours = value;
            }
        }


        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                return string.IsNullOrEmpty(_contentDeals) ? "" : _contentDeals;
            }
            set
            {
                _contentDeals = value;
            }
        }


        private string _contentFacts;
        [DataMember(Name = "contentFacts")]
        public string contentFacts
        {
            get
            {
                return string.IsNullOrEmpty(_contentFacts) ? "" : _contentFacts;
            }
            set
            {
                _contentFacts = value;
            }
        }


        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                return string.IsNullOrEmpty(_contentEmail) ? "" : _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }
        }


        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                return string.IsNullOrEmpty(_contentAltEmail) ? "" : _contentAltEmail;
            }
            set
            {
                _contentAltEmail = value;
            }
        }


        /// <summary>
        /// The two phone numbers and the fax number are separate strings with no format checks.
        /// </summary>
        private string _contentTelNo;
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get
            {
                return string.IsNullOrEmpty(_contentTelNo) ? "" : _contentTelNo;
            }
            set
            {
                _contentTelNo = value;
            }
        }


        private string _contentTelNo2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                return string.IsNullOrEmpty(_contentTelNo2) ? "" : _contentTelNo2;
            }
            set
            {
                _contentTelNo2 = value;
            }
        }


        private string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                return string.IsNullOrEmpty(_contentFaxNo) ? "" : _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }
        }


        private string _contentArea;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                // finlegserList shows this area text as each row's second line, storing it in the
                // fincontentList field cuisineName.
                return string.IsNullOrEmpty(_contentArea) ? "" : _contentArea;
            }
            set
            {
                _contentArea = value;
            }
        }


        private string _contentImageLogoURL;
        [DataMember(Name = "contentImageLogoURL")]
        public string contentImageLogoURL
        {
            get
            {
                // Unlike the other strings, an empty value reads as a site-relative image path
                // instead of "", so a record without this logo still yields something to load.
                return string.IsNullOrEmpty(_contentImageLogoURL) ? "/images/appdetailviewicon.png" : _contentImageLogoURL;
            }
            set
            {
                _contentImageLogoURL = value;
            }
        }


        private string _contentLogoImageURL;
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get
            {
                // Separate from contentImageLogoURL above and without its image fallback: an empty
                // value reads as "".
                return string.IsNullOrEmpty(_contentLogoImageURL) ? "" : _contentLogoImageURL;
            }
            set
            {
                _contentLogoImageURL = value;
            }
        }


        private string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                return string.IsNullOrEmpty(_contentLocation) ? "" : _contentLocation;
            }
            set
            {
                _contentLocation = value;
            }
        }

        private string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                return string.IsNullOrEmpty(_contentGMapIframe) ? "" : _contentGMapIframe;
            }
            set
            {
                _contentGMapIframe = value;
            }
        }

        /// <summary>
        /// priorityNo and Mob_PriorityNo are separate ints; this class does not order records by
        /// either, and both read 0 when absent.
        /// </summary>
        private int _priorityNo;
        [DataMember(Name = "priorityNo")]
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

        private string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get
            {
                return string.IsNullOrEmpty(_contentImageURL) ? "" : _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }
        }

        /// <summary>
        /// IsVerified, IsClient and IsMobClient are plain booleans that read false when the JSON
        /// omits them.
        /// </summary>
        private Boolean _IsVerified;
        [DataMember(Name = "IsVerified")]
        public Boolean IsVerified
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
        
        private Boolean _IsClient;
        [DataMember(Name = "IsClient")]
        public Boolean IsClient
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

        private string _sideadImage;
        [DataMember(Name = "sideadImage")]
        public string sideadImage
        {
            // The same null-to-"" rule, written on one line.
            get { return string.IsNullOrEmpty(_sideadImage) ? "" : _sideadImage; }
            set { _sideadImage = value; }
        }

        private string _adimage;
        [DataMember(Name = "adimage")]
        public string adimage
        {
            get
            {
                return string.IsNullOrEmpty(_adimage) ? "" : _adimage;
            }
            set { _adimage = value; }
        }

        private string _Advtimage_link;
        [DataMember(Name = "Advtimage_link")]
        public string Advtimage_link
        {
            get { return string.IsNullOrEmpty(_Advtimage_link) ? "" : _Advtimage_link; }
            set { _Advtimage_link = value; }
        }
        
        private string _appContentLogoImageURL;
        [DataMember(Name = "appContentLogoImageURL")]
        public string appContentLogoImageURL
        {
            get
            {
                // A missing list icon reads as "/images/applisticon.png". finlegserList prefixes
                // this value with the file server URL, so an empty value still becomes a full
                // address made of the server base plus that path.
                return string.IsNullOrEmpty(_appContentLogoImageURL) ? "/images/applisticon.png" : _appContentLogoImageURL;
            }
            set
            {
                _appContentLogoImageURL = value;
            }
        }
        
        private bool _IsMobClient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                return _IsMobClient;
            }
            set
            {
                _IsMobClient = value;
            }
        }

        private int _Mob_PriorityNo;
        [DataMember(Name = "Mob_PriorityNo")]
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

        private string _contentWebsite;
        [DataMember(Name = "contentWebsite")]
        public string contentWebsite
        {
            get
            {
                // Copied into the list model alongside the contact fields; no URL validation is
                // done here.
                return string.IsNullOrEmpty(_contentWebsite) ? "" : _contentWebsite;
            }
            set
            {
                _contentWebsite = value;
            }
        }

        private string _postalcode;
        [DataMember(Name = "postalcode")]
        public string postalcode
        {
            get
            {
                // Kept as a string, so leading zeros or letters in a postal code are preserved.
                return string.IsNullOrEmpty(_postalcode) ? "" : _postalcode;
            }
            set
            {
                _postalcode = value;
            }
        }

        /// <summary>
        /// Latitude and longitude are doubles with no fallback. A record without coordinates reads
        /// 0.0, 0.0, and that point is what finlegserList hands to its distance calculation.
        /// </summary>
        private double _loclat;
        [DataMember(Name = "loclat")]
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
        [DataMember(Name = "loclong")]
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
