/*
 * Holds one record of descriptive, contact, image, advert, ranking, flag and coordinate values as
 * public get/set properties, with no methods or behaviour beyond the getters. Most string getters
 * turn a null or empty backing field into "", so readers can use the values without null checks.
 * contentImageLogoURL and appContentLogoImageURL instead fall back to fixed relative image paths.
 * Numeric and boolean properties read their backing fields directly, and those fields start at 0
 * or false. Nothing here enforces an order of calls or checks formats such as e-mail, phone or
 * URL, so any string is stored as given.
 */
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using System.Net.Http;
using Android.Telephony;

namespace mitaVo
{
    /// <summary>
    /// There is no constructor, so every backing field starts at its type's default: strings null,
    /// numbers 0, flags false. The auto-properties id and cid have no normalising getter, so they
    /// read back null when unset, unlike the string properties below.
    /// </summary>
    public class Financial_Legal_Services
    {
        /// <summary>
        /// Gets or sets the Item id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// Gets or sets the Item Content id
        /// </summary>
        public string cid { get; set; }

        /// <summary>
        /// Gets or sets the Item content
        /// </summary>
        public string content
        {
            // Reading content never yields null: an unset field, null and "" all come back as "".
            // Writing null and then reading therefore gives "", so a caller cannot tell an unset
            // value from an empty one.
            get
            {
                // IsNullOrEmpty treats null and "" alike but leaves whitespace alone, so a value
                // of " " is returned unchanged.
                if (string.IsNullOrEmpty(_content))
                {
                    return "";
                }

                return _content;
            }
            set
            {
                // The setter stores the value as given, null included; normalisation happens only
                // on read.
                _content = value;
            }
        }
        string _content;
        
        
        /// <summary>
        /// Gets or sets the content type
        /// </summary>
        public string contentType
        {
            get
            {
                // The same rule applies here: a missing type reads as "", so a caller may call
                // string members such as Length or Trim on the result without first checking for
                // null.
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
        string _contentType;
        
        /// <summary>
        /// Gets or sets the content id
        /// </summary>
        public int contentId { get; set; }

        
        /// <summary>
        /// Gets or sets the content name
        /// </summary>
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
        string _contentName;
        
        /// <summary>
        /// Gets or sets the content description
        /// </summary>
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
        string _contentDescription;

        /// <summary>
        /// Gets or sets the content working hours
        /// </summary>
        public string contentHours
        {
            get
            {

                // Working hours are kept as free text; no time format is parsed or checked here.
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
        string _contentHours;

        /// <summary>
        /// Gets or sets the content special deals
        /// </summary>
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
        string _contentDeals;

        
        /// <summary>
        /// Gets or sets the content amazing facts
        /// </summary>
        public string contentFacts
        {
            get
            {

                if (string.IsNullOrEmpty(_contentFacts))
                {
                    return "";
                }

                return _contentFacts;
            }
            set
            {
                _contentFacts = value;
            }
        }        
        string _contentFacts;

        /// <summary>
        /// Gets or sets the content email
        /// </summary>
        public string contentEmail
        {
            get
            {

                // No e-mail format check happens; whatever the setter received, other than null or
                // "", is returned verbatim.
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
        string _contentEmail;



        /// <summary>
        /// Gets or sets the content alternate email
        /// </summary>
        public string contentAltEmail
        {
            get
            {

                // contentAltEmail is independent of contentEmail: an empty primary address does
                // not fall back to this one, and each reads as "" on its own when unset.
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
        string _contentAltEmail;

        /// <summary>
        /// Gets or sets the content telno.
        /// </summary>
        public string contentTelNo
        {
            get
            {

                // Phone numbers stay strings, so leading zeros, plus signs and spaces are kept
                // exactly as set.
                if (string.IsNullOrEmpty(_contentTelNo))
                {
                    return "";
                }

                return _contentTelNo;
            }
            set
            {
                _contentTelNo = value;
            }
        }
        string _contentTelNo;


        /// <summary>
        /// contentTelNo2 follows the same read rule as contentTelNo but is stored separately;
        /// neither property reads from the other.
        /// </summary>
        public string contentTelNo2
        {
            get
            {

                if (string.IsNullOrEmpty(_contentTelNo2))
                {
                    return "";
                }

                return _contentTelNo2;
            }
            set
            {
                _contentTelNo2 = value;
            }
        }
        string _contentTelNo2;

        /// <summary>
        /// Gets or sets the content Area
        /// </summary>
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
        string _contentArea;

        /// <summary>
        /// Gets or sets the content fax no.
        /// </summary>
        public string contentFaxNo
        {
            get
            {

                if (string.IsNullOrEmpty(_contentFaxNo))
                {
                    return "";
                }

                return _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }
        }
        string _contentFaxNo;

        /// <summary>
        /// Gets or sets the Default brand logo image or Logo image URL
        /// </summary>
        public string contentImageLogoURL
        {
            get
            {
                // Unlike most string properties here, an unset logo does not read as "": null or
                // "" yields the relative path /images/appdetailviewicon.png. For example, after
                // contentImageLogoURL = "" the getter returns that path, so a caller cannot detect
                // a missing logo by testing for an empty string.
                if (string.IsNullOrEmpty(_contentImageLogoURL))
                {
                    return "/images/appdetailviewicon.png";
                }

                return _contentImageLogoURL;
            }
            set
            {
                _contentImageLogoURL = value;
            }
        }
        string _contentImageLogoURL;

        
        /// <summary>
        /// Gets or sets the Logo image 2.
        /// </summary>
        public string contentLogoImageURL
        {
            get
            {
                // contentLogoImageURL has no fallback path, so it reads as "" when unset even
                // though contentImageLogoURL beside it substitutes a default image.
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
        string _contentLogoImageURL;

        /// <summary>
        /// Gets or sets the content location
        /// </summary>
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
        string _contentLocation;

        /// <summary>
        /// Gets or sets the content google map URL
        /// </summary>
        public string contentGMapIframe
        {
            get
            {
                // The map value is stored and returned as raw text; nothing here parses or
                // validates it.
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
        string _contentGMapIframe;

        /// <summary>
        /// Gets or sets the priority no
        /// </summary>
        public int priorityNo
        {
            // An int field cannot hold null, so an unset priorityNo holds the default 0 and the
            // getter returns that 0. Any assigned number, negative ones included, is returned as
            // stored.
            get
            {
                if (_priorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return _priorityNo;
                }                
            }
            set
            {
                _priorityNo = value;
            }
        }        
        int _priorityNo;

        /// <summary>
        /// Gets or sets the content image URL
        /// </summary>
        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL))
                {
                    return "";
                }

                return _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }
        }
        string _contentImageURL;

        /// <summary>
        /// Gets or sets the IsVerified.
        /// </summary>
        public bool IsVerified
        {
            // A bool field starts as false, so IsVerified reads false until set to true. The
            // property has only two states and cannot express an unknown value.
            get
            {
                if (_IsVerified == null)
                {
                    return false;
                }
                else
                {
                    return _IsVerified;
                }
            }
            set
            {
                _IsVerified = value;
            }
        }
        bool _IsVerified;

        /// <summary>
        /// Gets or sets the IsClient.
        /// </summary>
        public bool IsClient
        {
            // IsClient is independent of IsVerified and IsMobClient; setting one flag changes no
            // other.
            get
            {
                if (_IsClient == null)
                {
                    return false;
                }
                else
                {
                    return _IsClient;
                }
            }
            set
            {
                _IsClient = value;
            }
        }
        bool _IsClient;

        /// <summary>
        /// Gets or sets the side ad image.
        /// </summary>
        public string sideadImage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideadImage))
                {
                    return "";
                }

                return _sideadImage;
            }
            set
            {
                _sideadImage = value;
            }
        }
        string _sideadImage;
        
        /// <summary>
        /// Gets or sets the ad image.
        /// </summary>
        public string adimage
        {
            get
            {
                // sideadImage, adimage and Advtimage_link are three separate fields and none reads
                // from another. An advert image whose link was never set therefore reads the link
                // as "".
                if (string.IsNullOrEmpty(_adimage))
                {
                    return "";
                }

                return _adimage;
            }
            set
            {
                _adimage = value;
            }
        }
        string _adimage;
        /// <summary>
        /// Gets or sets the advert image link.
        /// </summary>
        public string Advtimage_link
        {
            get
            {
                if (string.IsNullOrEmpty(_Advtimage_link))
                {
                    return "";
                }

                return _Advtimage_link;
            }
            set
            {
                _Advtimage_link = value;
            }
        }
        string _Advtimage_link;

        /// <summary>
        /// Gets or sets the appContentLogoImageURL.
        /// </summary>
        public string appContentLogoImageURL
        {
            get
            {
                // appContentLogoImageURL falls back to /images/applisticon.png, a different path
                // from contentImageLogoURL's /images/appdetailviewicon.png. As a result, one
                // record with neither value set yields two different default images from its two
                // logo properties.
                if (string.IsNullOrEmpty(_appContentLogoImageURL))
                {
                    return "/images/applisticon.png";
                }

                return _appContentLogoImageURL;
            }
            set
            {
                _appContentLogoImageURL = value;
            }
        }
        string _appContentLogoImageURL;

        /// <summary>
        /// Gets or sets the IsMobClient.
        /// </summary>
        public bool IsMobClient
        {
            get
            {
                if (_IsMobClient == null)
                {
                    return false;
                }
                else
                {
                    return _IsMobClient;
                }
            }
            set
            {
                _IsMobClient = value;
            }
        }
        bool _IsMobClient;

        /// <summary>
        /// Mob_PriorityNo is a second integer kept apart from priorityNo. An unset value reads as 0
        /// just like priorityNo, so two fresh records compare equal on both.
        /// </summary>
        public int Mob_PriorityNo
        {
            get
            {
                if (_Mob_PriorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return _Mob_PriorityNo;
                }
            }
            set
            {
                _Mob_PriorityNo = value;
            }
        }        
        int _Mob_PriorityNo;

        /// <summary>
        /// Gets or sets the content site page URL
        /// </summary>
        public string contentWebsite
        {
            get
            {

                // The site address is returned as given and not checked as a URL; an unset value
                // reads as "" rather than null.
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
        string _contentWebsite;

        /// <summary>
        /// Gets or sets the postal code.
        /// </summary>
        public string postalcode
        {
            get
            {

                // Postal codes are held as strings, so leading zeros and letters survive; an unset
                // code reads as "".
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
        string _postalcode;

        /// <summary>
        /// loclat starts at 0, and 0 is also a valid latitude, so reading 0 does not tell an unset
        /// coordinate from a real one. The setter enforces no range such as -90 to 90.
        /// </summary>
        public double loclat
        {
            get
            {
                if (_loclat == null)
                {
                    return 0;
                }
                else
                {
                    return _loclat;
                }
            }
            set
            {
                _loclat = value;
            }
        }
        double _loclat;

        /// <summary>
        /// loclong behaves like loclat: an unset value reads as 0, which is also a valid longitude,
        /// and no -180 to 180 range is checked.
        /// </summary>
        public double loclong
        {
            get
            {
                if (_loclong == null)
                {
                    return 0;
                }
                else
                {
                    return _loclong;
                }
            }
            set
            {
                _loclong = value;
            }
        }        
        double _loclong;
    }
}
