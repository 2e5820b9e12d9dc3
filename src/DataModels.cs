/*
 * Defines the record returned by the banqueting custom API, mapping each JSON key to a property
 * through DataContract and DataMember names. Most string properties put a getter in front of a
 * private field, so a null or empty value is replaced by a fallback when read. Most of those
 * fallbacks are an empty string, and the two logo URLs fall back to bundled image paths. Numeric
 * and boolean members hold plain values and keep their type defaults of zero or false when the
 * payload leaves them out. BanquetsList fills a list of these from the service and copies them,
 * property by property, into display rows.
 */
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    /// <summary>
    /// The contract name matches the custom API name that BanquetsList passes to InvokeApiAsync.
    /// Each DataMember Name below is the JSON key that is read, so changing one changes which key
    /// fills that property.
    /// </summary>
    [DataContract(Name = "banquetingapi")]
    public class Banqueting_Caterers
    {
        /// <summary>
        /// The server id is a plain auto property with no fallback, so unlike most string members
        /// here it can come back null.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        /// <summary>
        /// This is the numeric content key. BanquetsList turns it into a string and passes it on as
        /// the contentID extra when a row is opened.
        /// </summary>
        [DataMember(Name = "contentId")]
        public int contentId
        { get; set; }

        /// <summary>
        /// The field itself may hold null, and only the getter applies the fallback, so code in
        /// this class that reads the field directly still sees the raw value.
        /// </summary>
        private string _content;
        [DataMember(Name = "content")]
        public string content
        {
            get
            {
                // Null and empty both map to an empty string, so callers can concatenate or bind
                // the value without a null check; most of the string members that follow repeat
                // this pattern.
                return string.IsNullOrEmpty(_content) ? "" : _content;
            }
            set { _content = value; }
        }

        private string _contentType;
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                return string.IsNullOrEmpty(_contentType) ? "" : _contentType;
            }
            set { _contentType = value; }
        }

        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                return string.IsNullOrEmpty(_contentName) ? "" : _contentName;
            }
            set { _contentName = value; }
        }

        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                return string.IsNullOrEmpty(_contentDescription) ? "" : _contentDescription;
            }
            set { _contentDescription = value; }
        }

        private string _contentLogoImageURL;
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get
            {
                // An empty value falls back to a relative image path instead of an empty string,
                // so a record without a detail logo still yields an image reference.
                return string.IsNullOrEmpty(_contentLogoImageURL) ? "/images/appdetailviewicon.png" : _contentLogoImageURL;
            }
            set { _contentLogoImageURL = value; }
        }

        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                return string.IsNullOrEmpty(_contentHours) ? "" : _contentHours;
            }
            set { _contentHours = value; }
        }


        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                return string.IsNullOrEmpty(_contentDeals) ? "" : _contentDeals;
            }
            set { _contentDeals = value; }
        }


        private string _contentFacts;
        [DataMember(Name = "contentFacts")]
        public string contentFacts
        {
            get
            {
                return string.IsNullOrEmpty(_contentFacts) ? "" : _contentFacts;
            }
            set { _contentFacts = value; }
        }


        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                return string.IsNullOrEmpty(_contentEmail) ? "" : _contentEmail;
            }
            set { _contentEmail = value; }
        }


        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                return string.IsNullOrEmpty(_contentAltEmail) ? "" : _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }


        private string _contentTelno;
        [DataMember(Name = "contentTelno")]
        public string contentTelno
        {
            get
            {
                return string.IsNullOrEmpty(_contentTelno) ? "" : _contentTelno;
            }
            set { _contentTelno = value; }
        }


        private string _contentTelno2;
        [DataMember(Name = "contentTelno2")]
        public string contentTelno2
        {
            get
            {
                return string.IsNullOrEmpty(_contentTelno2) ? "" : _contentTelno2;
            }
            set { _contentTelno2 = value; }
        }


        private string _contentFaxno;
        [DataMember(Name = "contentFaxno")]
        public string contentFaxno
        {
            get
            {
                return string.IsNullOrEmpty(_contentFaxno) ? "" : _contentFaxno;
            }
            set { _contentFaxno = value; }
        }

        private string _contentvenue;
        [DataMember(Name = "contentvenue")]
        public string contentvenue
        {
            get
            {
                return string.IsNullOrEmpty(_contentvenue) ? "" : _contentvenue;
            }
            set { _contentvenue = value; }
        }


        private string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                // Only null is replaced here, and an empty string passes through unchanged, which
                // gives the same empty result as the IsNullOrEmpty checks elsewhere.
                return _contentLocation == null ? "" : _contentLocation;
            }
            set { _contentLocation = value; }
        }


        /// <summary>
        /// The list screen shows this area text as each row's second line, in the txtPlaceCuisine
        /// view.
        /// </summary>
        private string _contentarea;
        [DataMember(Name = "contentarea")]
        public string contentarea
        {
            get
            {
                return string.IsNullOrEmpty(_contentarea) ? "" : _contentarea;
            }
            set { _contentarea = value; }
        }


        private string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                return string.IsNullOrEmpty(_contentGMapIframe) ? "" : _contentGMapIframe;
            }
            set { _contentGMapIframe = value; }
        }

        /// <summary>
        /// This is a plain value with no fallback, so a record without this key keeps the int
        /// default of 0.
        /// </summary>
        private int _priority_no;
        [DataMember(Name = "priority_no")]
        public int priority_no
        {
            get
            {
                return _priority_no;
            }
            set { _priority_no = value; }
        }


        private string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get
            {
                return string.IsNullOrEmpty(_contentImageURL) ? "" : _contentImageURL;
            }
            set { _contentImageURL = value; }
        }

        private string _contentFaxNo1;
        [DataMember(Name = "contentFaxNo1")]
        public string contentFaxNo1
        {
            get
            {
                return string.IsNullOrEmpty(_contentFaxNo1) ? "" : _contentFaxNo1;
            }
            set { _contentFaxNo1 = value; }
        }

        private bool _isverified;
        /// <summary>
        /// The JSON key is capitalised while the field is lower case; the DataMember name, not the
        /// field name, decides what is read.
        /// </summary>
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                return _isverified;
            }
            set { _isverified = value; }
        }

        private bool _isclient;
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                return _isclient;
            }
            set { _isclient = value; }
        }


        private string _sideImage;
        [DataMember(Name = "sideImage")]
        public string sideImage
        {
            get
            {
                return string.IsNullOrEmpty(_sideImage) ? "" : _sideImage;
            }
            set { _sideImage = value; }
        }

        /// <summary>
        /// The advert link and image strings are carried through the copy in BanquetsList, but the
        /// list display does not read them.
        /// </summary>
        private string _Advtimage_link;
        [DataMember(Name = "Advtimage_link")]
        public string Advtimage_link
        {
            get
            {
                return string.IsNullOrEmpty(_Advtimage_link) ? "" : _Advtimage_link;
            }
            set { _Advtimage_link = value; }
        }

        private string _Adimage;
        [DataMember(Name = "Adimage")]
        public string Adimage
        {
            get
            {
                return string.IsNullOrEmpty(_Adimage) ? "" : _Adimage;
            }
            set { _Adimage = value; }
        }

        private bool _ismobclient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                return _ismobclient;
            }
            set { _ismobclient = value; }
        }

        /// <summary>
        /// The key Mob_priorityNo maps onto the field _mobpriorityno, and like the other ints it is
        /// copied unchanged by BanquetsList.
        /// </summary>
        private int _mobpriorityno;
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get
            {
                return _mobpriorityno;
            }
            set { _mobpriorityno = value; }
        }


        private string _contentWebsite;
        [DataMember(Name = "contentWebsite")]
        public string contentWebsite
        {
            get
            {
                return string.IsNullOrEmpty(_contentWebsite) ? "" : _contentWebsite;
            }
            set { _contentWebsite = value; }
        }

        private string _appcontentLogoImageURL;
        [DataMember(Name = "appcontentLogoImageURL")]
        public string appcontentLogoImageURL
        {
            get
            {
                // This is the default list icon path. BanquetsList prefixes the value with the
                // file server URL, so a record with no logo gets an icon URL of that server URL
                // followed by /images/applisticon.png.
                return string.IsNullOrEmpty(_appcontentLogoImageURL) ? "/images/applisticon.png" : _appcontentLogoImageURL;
            }
            set { _appcontentLogoImageURL = value; }
        }

        /// <summary>
        /// Latitude, and longitude below, go to calculateDistance in BanquetsList to produce each
        /// row's distance text and number; a missing value stays 0.
        /// </summary>
        private double _loclat;
        [DataMember(Name = "loclat")]
        public double loclat
        {
            get
            {
                return _loclat;
            }
            set { _loclat = value; }
        }


        private double _loclong;
        [DataMember(Name = "loclong")]
        public double loclong
        {
            get
            {
                return _loclong;
            }
            set { _loclong = value; }
        }

    } // Banqueting_Caterers
}
