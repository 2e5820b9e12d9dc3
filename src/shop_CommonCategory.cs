/*
 * Holds one shop entry that Newtonsoft maps to and from JSON, with each property's wire name set
 * by JsonProperty. Most string properties keep the raw value in a private field and swap in a
 * default in the getter, so callers never get null: an empty string for text, or a fixed relative
 * image path for the logo and the list image. Boolean, integer and double properties have no such
 * handling and read false or 0 when the JSON leaves them out. The class has no behaviour beyond
 * these accessors.
 */
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    /// <summary>
    /// Newtonsoft reads values through the getters when it serializes. An unset text field is
    /// therefore written out as an empty string or a default path, not as null.
    /// </summary>
    public class shop_CommonCategory
    {
        /// <summary>
        /// The id member is the one the Mobile Services table client uses as the record key. It has
        /// no fallback and stays null until set.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        /// <summary>
        /// compId and group_id are plain auto-properties, so they read 0 and null when absent,
        /// unlike the text fields below.
        /// </summary>
        [JsonProperty(PropertyName = "CompId")]
        public int compId { get; set; }

        [JsonProperty(PropertyName = "GroupId")]
        public string group_id { get; set; }

        private string _shopLogo;

        [JsonProperty(PropertyName = "ShopLogo")]
        public string ShopLogo
        {
            // Null and empty both fall back to the relative icon path, so a stored empty string is
            // never returned.
            get
            {
                if (string.IsNullOrEmpty(_shopLogo))
                {
                    return "/images/appdetailviewicon.png";
                }
                else
                    return _shopLogo;
            }
            // The setter stores whatever arrives, null included; the fallback applies only on
            // read.
            set
            {
                _shopLogo = value;
            }
        }

        private string _shopTitle;

        [JsonProperty(PropertyName = "ShopTitle")]
        public string ShopTitle
        {
            get
            {
                // Same pattern as ShopLogo but the fallback is an empty string, so string
                // operations on the result need no null check.
                if (string.IsNullOrEmpty(_shopTitle))
                    return "";
                else
                    return _shopTitle;
            }
            set { _shopTitle = value; }
        }

        private string _shopdesc;

        [JsonProperty(PropertyName = "shopdesc")]
        public string shopdesc
        {
            get
            {
                if (string.IsNullOrEmpty(_shopdesc))
                    return "";
                else
                    return _shopdesc;
            }
            set { _shopdesc = value; }
        }

        private string _shopcontact;

        [JsonProperty(PropertyName = "shopcontact")]
        public string shopcontact
        {
            get
            {
                if (string.IsNullOrEmpty(_shopcontact))
                    return "";
                else
                    return _shopcontact;
            }
            set { _shopcontact = value; }
        }

        private string _shopfulldesc;

        [JsonProperty(PropertyName = "shopfulldesc")]
        public string shopfulldesc
        {
            get
            {
                if (string.IsNullOrEmpty(_shopfulldesc))
                    return "";
                else
                    return _shopfulldesc;
            }
            set { _shopfulldesc = value; }
        }

        private string _hours;

        [JsonProperty(PropertyName = "hours")]
        public string hours
        {
            get
            {
                if (string.IsNullOrEmpty(_hours))
                    return "";
                else
                    return _hours;
            }
            set { _hours = value; }
        }

        private string _deals;

        [JsonProperty(PropertyName = "deals")]
        public string deals
        {
            get
            {
                if (string.IsNullOrEmpty(_deals))
                    return "";
                else
                    return _deals;
            }
            set { _deals = value; }
        }

        private string _Location;

        [JsonProperty(PropertyName = "Location")]
        public string Location
        {
            get
            {
                if (string.IsNullOrEmpty(_Location))
                    return "";
                else
                    return _Location;
            }
            set { _Location = value; }
        }

        private string _shoparea;

        [JsonProperty(PropertyName = "shoparea")]
        public string shoparea
        {
            get
            {
                if (string.IsNullOrEmpty(_shoparea))
                    return "";
                else
                    return _shoparea;
            }
            set { _shoparea = value; }
        }

        private string _contentfaxno;

        [JsonProperty(PropertyName = "contentfaxno")]
        public string contentfaxno
        {
            get
            {
                if (string.IsNullOrEmpty(_contentfaxno))
                    return "";
                else
                    return _contentfaxno;
            }
            set { _contentfaxno = value; }
        }

        /// <summary>
        /// The backing field is named differently from the property, but the JSON member is
        /// contenttelno.
        /// </summary>
        private string _telNo;

        [JsonProperty(PropertyName = "contenttelno")]
        public string contenttelno
        {
            get
            {
                if (string.IsNullOrEmpty(_telNo))
                    return "";
                else
                    return _telNo;
            }
            set { _telNo = value; }
        }

        private string _shopemail;

        [JsonProperty(PropertyName = "shopemail")]
        public string shopemail
        {
            get
            {
                if (string.IsNullOrEmpty(_shopemail))
                    return "";
                else
                    return _shopemail;
            }
            set { _shopemail = value; }
        }

        private string _shopaltemail;

        [JsonProperty(PropertyName = "shopaltemail")]
        public string shopaltemail
        {
            get
            {
                if (string.IsNullOrEmpty(_shopaltemail))
                    return "";
                else
                    return _shopaltemail;
            }
            set { _shopaltemail = value; }
        }

        private string _shopGmapframe;

        /// <summary>
        /// The C# name starts in lowercase while the JSON member is ShopGmapframe. Matching to the
        /// server depends on the JsonProperty string, not on the property name.
        /// </summary>
        [JsonProperty(PropertyName = "ShopGmapframe")]
        public string shopGmapframe
        {
            get
            {
                if (string.IsNullOrEmpty(_shopGmapframe))
                    return "";
                else
                    return _shopGmapframe;
            }
            set { _shopGmapframe = value; }
        }


        private bool _isverified;

        /// <summary>
        /// A missing isClientverified member leaves the default of false.
        /// </summary>
        [JsonProperty(PropertyName = "isClientverified")]
        public bool IsVerified
        {
            get
            {
                return _isverified;
            }
            set
            {
                _isverified = value;
            }
        }

        private bool _isclient;

        /// <summary>
        /// This wire name starts with an underscore, as _priorityno below does. These exact strings
        /// must be kept when properties are renamed.
        /// </summary>
        [JsonProperty(PropertyName = "_IsClient")]
        public bool IsClient
        {
            get
            {
                return _isclient;
            }
            set
            {
                _isclient = value;
            }
        }

        private int _priorityNo;

        [JsonProperty(PropertyName = "_priorityno")]
        public int priorityno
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
        /// sideadImage falls back to an empty string like the text fields, not to a default path
        /// like the two image properties.
        /// </summary>
        private string _sideadimage;

        [JsonProperty(PropertyName = "sideAdImage")]
        public string sideadImage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideadimage))
                    return "";
                else
                    return _sideadimage;
            }
            set { _sideadimage = value; }
        }

        private bool _ismobclient;

        /// <summary>
        /// IsMobClient and Mob_priorityno are bound to members whose names differ from the property
        /// names. Mob_priorityno reads 0 when absent.
        /// </summary>
        [JsonProperty(PropertyName = "isMobclientsponsored")]
        public bool IsMobClient
        {
            get
            {
                return _ismobclient;
            }
            set
            {
                _ismobclient = value;
            }
        }

        private int _mobpriorityno;

        [JsonProperty(PropertyName = "mobrestimagepriorityno")]
        public int Mob_priorityno
        {
            get
            {
                return _mobpriorityno;
            }
            set
            {
                _mobpriorityno = value;
            }
        }

        private string _mobrestimageurl;

        /// <summary>
        /// Exposed as appRestImageurl but bound to mobrestimageurl. An empty or missing value falls
        /// back to a different icon from the one ShopLogo uses.
        /// </summary>
        [JsonProperty(PropertyName = "mobrestimageurl")]
        public string appRestImageurl
        {
            get
            {
                if (string.IsNullOrEmpty(_mobrestimageurl))
                    return "/images/applisticon.png";
                else
                    return _mobrestimageurl;
            }
            set { _mobrestimageurl = value; }
        }

        /// <summary>
        /// Latitude and longitude default to 0.0 when absent. That looks the same as a real
        /// coordinate of 0, so a missing location cannot be told apart from one at that point.
        /// </summary>
        private double _loclat;

        [JsonProperty(PropertyName = "loclat")]
        public double locLat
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

        [JsonProperty(PropertyName = "loclong")]
        public double locLong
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

        private string _shopkeyword;

        [JsonProperty(PropertyName = "shopkeyword")]
        public string shopkeyword
        {
            get
            {
                if (string.IsNullOrEmpty(_shopkeyword))
                    return "";
                else
                    return _shopkeyword;
            }
            set { _shopkeyword = value; }
        }


        /// <summary>
        /// shopdescription is a separate JSON member from shopdesc and shopfulldesc. Each has its
        /// own field, and none falls back to another.
        /// </summary>
        private string _shopdescription;

        [JsonProperty(PropertyName = "shopdescription")]
        public string shopdescription
        {
            get
            {
                if (string.IsNullOrEmpty(_shopdescription))
                    return "";
                else
                    return _shopdescription;
            }
            set { _shopdescription = value; }
        }

        private string _shopweb;

        [JsonProperty(PropertyName = "shopweb")]
        public string shopweb
        {
            get
            {
                if (string.IsNullOrEmpty(_shopweb))
                    return "";
                else
                    return _shopweb;
            }
            set { _shopweb = value; }
        }


        private string _postalcode;

        [JsonProperty(PropertyName = "postalcode")]
        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(_postalcode))
                    return "";
                else
                    return _postalcode;
            }
            set { _postalcode = value; }
        }

        /// <summary>
        /// adimage and bannerlinkurl follow the empty-string pattern, so an empty result is the
        /// only sign that no ad image or link was supplied.
        /// </summary>
        private string _adimage;

        [JsonProperty(PropertyName = "adimage")]
        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(_adimage))
                    return "";
                else
                    return _adimage;
            }
            set { _adimage = value; }
        }

        private string _bannerlinkurl;

        [JsonProperty(PropertyName = "bannerlinkurl")]
        public string bannerlinkurl
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerlinkurl))
                    return "";
                else
                    return _bannerlinkurl;
            }
            set { _bannerlinkurl = value; }
        }
    }

}
