/*
 * Holds one shop record exchanged under the data contract name shopsupermktapi, with each member
 * mapped to a wire name by DataMember. The attributes sit on the properties, so serializers that
 * honour the contract read and write through the accessors. A missing or empty string therefore
 * comes back from the getter as a fallback instead of null. Both logo members fall back to an
 * image path and the other text members to an empty string. Numeric and boolean members pass their
 * stored value through unchanged.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Android.Runtime;
using Android.Widget;


    /// <summary>
    /// A DataContract serializer uses the contract name, not the class name, for this type.
    /// </summary>
    [DataContract(Name = "shopsupermktapi")]
    public class shop_brandS
    {
        /// <summary>
        /// id and compid are auto-properties, so unlike the text members below they return null
        /// when unset.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "compid")]
        public string compid { get; set; }
        private string _shopBrandShoplogo;
        [DataMember(Name = "shopBrandShoplogo")]
        public string shopBrandShoplogo
        {
            // Returns the detail-view image path when the stored value is null or empty, so a
            // serializer reading through this getter writes that path instead of an empty value.
            get
            {
                if (string.IsNullOrEmpty(_shopBrandShoplogo))
                    return "/images/appdetailviewicon.png";
                else
                    return _shopBrandShoplogo;
            }
            // The setter stores the raw value, so the field may hold null even though the getter
            // never returns it.
            set { _shopBrandShoplogo = value; }
        }

        private string _appshopBrandShoplogo;
        [DataMember(Name = "appshopBrandShoplogo")]
        public string appshopBrandShoplogo
        {

            // Same rule as shopBrandShoplogo but with the list-icon path, so the two logo members
            // have different placeholders.
            get
            {
                if (string.IsNullOrEmpty(_appshopBrandShoplogo))
                    return "/images/applisticon.png";
                else
                    return _appshopBrandShoplogo;
            }
            set { _appshopBrandShoplogo = value; }
        }

        private string _shopBrandShoptitle;
        [DataMember(Name = "shopBrandShoptitle")]
        public string shopBrandShoptitle
        {
            // An empty stored string and a null one both come back as an empty string, so callers
            // can concatenate or read Length without a null check.
            get
            {
                if (string.IsNullOrEmpty(_shopBrandShoptitle))
                    return "";
                else
                    return _shopBrandShoptitle;
            }
            set { _shopBrandShoptitle = value; }
        }

        private string _shopBrandShopdesc;
        [DataMember(Name = "shopBrandShopdesc")]
        public string shopBrandShopdesc
        {
            get
            {
                if (string.IsNullOrEmpty(_shopBrandShopdesc))
                    return "";
                else
                    return _shopBrandShopdesc;
            }
            set { _shopBrandShopdesc = value; }
        }
        private string _shopBrandShopcontact;
        [DataMember(Name = "shopBrandShopcontact")]
        public string shopBrandShopcontact
        {
            get
            {
                // Setting null is accepted; the field keeps null and the getter hides it.
                if (string.IsNullOrEmpty(_shopBrandShopcontact))
                    return "";
                else
                    return _shopBrandShopcontact;
            }
            set { _shopBrandShopcontact = value; }
        }
        private string _contenttelno;
        [DataMember(Name = "contenttelno")]
        public string contenttelno
        {
            get
            {
                if (string.IsNullOrEmpty(_contenttelno))
                    return "";
                else
                    return _contenttelno;
            }
            set { _contenttelno = value; }
        }
        private string _contentfaxno;
        [DataMember(Name = "contentfaxno")]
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

        private string _shopBrandShopfulldesc;
        [DataMember(Name = "shopBrandShopfulldesc")]
        public string shopBrandShopfulldesc
        {
            get
            {
                if (string.IsNullOrEmpty(_shopBrandShopfulldesc))
                    return "";
                else
                    return _shopBrandShopfulldesc;
            }
            set { _shopBrandShopfulldesc = value; }
        }
        private string _hours;
        [DataMember(Name = "hours")]
        public string hours
        {
            // IsNullOrEmpty does not treat whitespace as empty, so a whitespace-only value is
            // returned as stored rather than replaced.
            get
            {
                if (string.IsNullOrEmpty(_hours))
                    return "";
                else
                    return _hours;
            }
            set { _hours = value; }
        }
        /// <summary>
        /// Same empty-string fallback as the other text members.
        /// </summary>
        private string _deals;
        [DataMember(Name = "deals")]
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
        /// <summary>
        /// Text location, separate from loclat and loclong; nothing here keeps them consistent.
        /// </summary>
        private string _location;
        [DataMember(Name = "location")]
        public string location
        {
            get
            {
                if (string.IsNullOrEmpty(_location))
                    return "";
                else
                    return _location;
            }
            set { _location = value; }
        }
        private string _shoparea;
        [DataMember(Name = "shoparea")]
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

        /// <summary>
        /// Stored as given, with no address-format check.
        /// </summary>
        private string _shopemail;
        [DataMember(Name = "shopemail")]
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
        [DataMember(Name = "shopaltemail")]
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

        private string _shopgmapframe;
        [DataMember(Name = "shopgmapframe")]
        public string shopgmapframe
        {
            get
            {
                // Returned as stored text, with no escaping or validation of its content.
                if (string.IsNullOrEmpty(_shopgmapframe))
                    return "";
                else
                    return _shopgmapframe;
            }
            set { _shopgmapframe = value; }
        }
        /// <summary>
        /// Plain int with no fallback; an absent value leaves it at 0, which cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private int _priorityno;
        [DataMember(Name = "priorityno")]
        public int priorityno
        {

            get
            {
                return _priorityno;
            }
            set { _priorityno = value; }
        }

        /// <summary>
        /// Image members other than the two logos default to an empty string, so a caller must
        /// handle the empty case itself.
        /// </summary>
        private string _sideadimage;
        [DataMember(Name = "sideadimage")]
        public string sideadimage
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

        private string _adimage;
        [DataMember(Name = "adimage")]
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
        /// <summary>
        /// Booleans stay false when the member is missing from the payload.
        /// </summary>
        private bool _isverified;
        [DataMember(Name = "isverified")]
        public bool isverified
        {

            get
            {
                return _isverified;
            }
            set { _isverified = value; }
        }

        private bool _isclient;
        [DataMember(Name = "isclient")]
        public bool isclient
        {

            get
            {
                return _isclient;
            }
            set { _isclient = value; }
        }

        /// <summary>
        /// Held as one string; no splitting is done here.
        /// </summary>
        private string _shopkeyword;
        [DataMember(Name = "shopkeyword")]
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
        /// A separate member from shopBrandShopdesc and shopBrandShopfulldesc, each serialized
        /// under its own name and defaulted independently.
        /// </summary>
        private string _shopdescription;
        [DataMember(Name = "shopdescription")]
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
        [DataMember(Name = "shopweb")]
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
        /// <summary>
        /// Separate from isclient; both are stored as given.
        /// </summary>
        private bool _ismobclient;
        [DataMember(Name = "ismobclient")]
        public bool ismobclient
        {

            get
            {
                return _ismobclient;
            }
            set { _ismobclient = value; }
        }
        /// <summary>
        /// Kept apart from priorityno; neither is derived from the other here.
        /// </summary>
        private int _mob_priorityno;
        [DataMember(Name = "mob_priorityno")]
        public int mob_priorityno
        {

            get
            {
                return _mob_priorityno;
            }
            set { _mob_priorityno = value; }
        }

        /// <summary>
        /// Kept as a string, so leading zeros survive.
        /// </summary>
        private string _postalcode;
        [DataMember(Name = "postalcode")]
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
        /// Coordinates are plain doubles with no range check, so 0 means either an unset value or a
        /// real zero reading.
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

        /// <summary>
        /// Same pass-through rule as loclat.
        /// </summary>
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
        private string _bannerlinkurl;
        [DataMember(Name = "bannerlinkurl")]
        public string bannerlinkurl
        {
            // Like the other text members, it is not checked as a URL and only gets the
            // empty-string fallback.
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
