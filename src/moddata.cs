/*
 * Defines plain data classes for shop records and gift or content records, with no behaviour
 * beyond property access. Each string property keeps its raw value in a private field and reads
 * back through a getter that swaps null or empty for a fallback, which is usually "" and for a few
 * image properties a fixed relative image path. Numeric and boolean properties pass their values
 * through unchanged, so they read as 0, 0.0 or false when never assigned. shop_Jewellry_SS and
 * T_MAS_GIFTS_COMMON_SS carry data contract attributes for serialization, and shop_Jewellry
 * repeats the members of shop_Jewellry_SS without attributes. No state is shared between
 * instances, and properties can be set and read in any order.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// A data contract serializer writes this type under the contract name "jewelleryapi" rather
    /// than the class name, and includes only members marked DataMember. No member sets an Order,
    /// so the serializer emits them alphabetically by wire name, not in the order they are declared
    /// here.
    /// </summary>
    [DataContract(Name = "jewelleryapi")]
    public class shop_Jewellry_SS
    {
        /// <summary>
        /// ID is an auto-property with no fallback, unlike the string properties below. It reads
        /// back null when never assigned and is serialized that way, so callers must handle a null
        /// ID themselves.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        /// <summary>
        /// compID starts at 0 when never assigned, and nothing here tells an explicit 0 apart from
        /// an unset value.
        /// </summary>
        [DataMember(Name = "compID")]
        public int compID { get; set; }
        /// <summary>
        /// The backing field keeps exactly what was assigned, while the getter below never returns
        /// null or empty. The field and the property can therefore disagree, and only the property
        /// is seen by callers and by the serializer.
        /// </summary>
        private string _shopJewelleryLogo;
        [DataMember(Name = "shopJewelleryLogo")]
        public string shopJewelleryLogo
        {
            // The getter substitutes a relative image path for a missing logo. Setting null or ""
            // reads back "/images/appdetailviewicon.png", so the logo cannot be cleared to blank
            // through this property, and serialization writes the path instead of an empty value.
            get
            {
                if (string.IsNullOrEmpty(_shopJewelleryLogo))
                    return ("/images/appdetailviewicon.png");
                else
                    return _shopJewelleryLogo;
            }
            // The setter stores the value untouched. IsNullOrEmpty does not treat whitespace as
            // empty, so a logo set to " " is returned as " " and does not get the default path.
            set { _shopJewelleryLogo = value; }
        }

        private string _shopJewelleryTitle;
        [DataMember(Name = "shopJewelleryTitle")]
        public string shopJewelleryTitle
        {
            get
            {
                // A null title reads back as "", so callers can take its length or concatenate it
                // without a null check. The cost is that reading the property never shows whether
                // a title was actually assigned.
                if (string.IsNullOrEmpty(_shopJewelleryTitle))
                    return ("");
                else
                    return _shopJewelleryTitle;
            }
            set { _shopJewelleryTitle = value; }
        }

        private string _shopJewelleryDesc;
        [DataMember(Name = "shopJewelleryDesc")]
        public string shopJewelleryDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_shopJewelleryDesc))
                    return ("");
                else
                    return _shopJewelleryDesc;
            }
            set { _shopJewelleryDesc = value; }
        }

        private string _shopJewelleyTel;
        /// <summary>
        /// The DataMember Name fixes the wire name independently of the property name. Renaming the
        /// C# property leaves the serialized key unchanged, but editing this string changes the key
        /// that every consumer of the serialized data sees.
        /// </summary>
        [DataMember(Name = "shopJewelleyTel")]
        public string shopJewelleyTel
        {
            get
            {
                if (string.IsNullOrEmpty(_shopJewelleyTel))
                    return ("");
                else
                    return _shopJewelleyTel;
            }
            set { _shopJewelleyTel = value; }
        }

        private string _Location;
        [DataMember(Name = "Location")]
        public string Location
        {
            get
            {
                if (string.IsNullOrEmpty(_Location))
                    return ("");
                else
                    return _Location;
            }
            set { _Location = value; }
        }


        /// <summary>
        /// hours and apphours use separate backing fields with separate fallbacks, so assigning one
        /// leaves the other reading "".
        /// </summary>
        private string _hours;
        [DataMember(Name = "hours")]
        public string hours
        {
            get
            {
                if (string.IsNullOrEmpty(_hours))
                    return ("");
                else
                    return _hours;
            }
            set { _hours = value; }
        }

        private string _deals;
        [DataMember(Name = "deals")]
        public string deals
        {
            get
            {
                if (string.IsNullOrEmpty(_deals))
                    return ("");
                else
                    return _deals;
            }
            set { _deals = value; }
        }

        private string _shoparea;
        [DataMember(Name = "shoparea")]
        public string shoparea
        {
            get
            {
                if (string.IsNullOrEmpty(_shoparea))
                    return ("");
                else
                    return _shoparea;
            }
            set { _shoparea = value; }
        }

        /// <summary>
        /// Boolean flags have no fallback logic. An instance that never had IsVerified assigned
        /// reads and serializes as false.
        /// </summary>
        private bool _IsVerified;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set { _IsVerified = value; }
        }

        private bool _isclient;
        /// <summary>
        /// The wire name comes from the DataMember Name "IsClient", not from the lower-case backing
        /// field, so the field can be renamed freely.
        /// </summary>
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                return _isclient;
            }
            set { _isclient = value; }
        }

        /// <summary>
        /// No format check is made on the e-mail string. Any text is accepted, and only null or
        /// empty is replaced, by "".
        /// </summary>
        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return ("");
                else
                    return _contentEmail;
            }
            set { _contentEmail = value; }
        }

        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return ("");
                else
                    return _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }


        private string _contentweb;
        [DataMember(Name = "contentweb")]
        public string contentweb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentweb))
                    return ("");
                else
                    return _contentweb;
            }
            set { _contentweb = value; }
        }
       

        /// <summary>
        /// This class holds shopJewelleyTel as its first telephone and contentTelNo2 as a second
        /// one, with no contentTelNo. Each falls back to "" on its own.
        /// </summary>
        private string _contentTelNo2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return ("");
                else
                    return _contentTelNo2;
            }
            set { _contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return ("");
                else
                    return _contentFaxNo;
            }
            set { _contentFaxNo = value; }
        }

        private string _adimage;
        [DataMember(Name = "adimage")]
        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(_adimage))
                    return ("");
                else
                    return _adimage;
            }
            set { _adimage = value; }
        }

        private string _sideadimage;
        [DataMember(Name = "sideadimage")]
        public string sideadimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideadimage))
                    return ("");
                else
                    return _sideadimage;
            }
            set { _sideadimage = value; }
        }

        /// <summary>
        /// The string is returned exactly as stored, with no encoding or escaping applied, so any
        /// consumer that renders it receives the raw assigned text.
        /// </summary>
        private string _shopGMapIframe;
        [DataMember(Name = "shopGMapIframe")]
        public string shopGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_shopGMapIframe))
                    return ("");
                else
                    return _shopGMapIframe;
            }
            set { _shopGMapIframe = value; }
        }

        /// <summary>
        /// groupId is a string, whereas compID is an int, so an unset group reads as "" while an
        /// unset compID reads as 0.
        /// </summary>
        private string _groupId;
        [DataMember(Name = "groupId")]
        public string groupId
        {
            get
            {
                if (string.IsNullOrEmpty(_groupId))
                    return ("");
                else
                    return _groupId;
            }
            set { _groupId = value; }
        }

        private string _bannerLinkURL;
        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerLinkURL))
                    return ("");
                else
                    return _bannerLinkURL;
            }
            set { _bannerLinkURL = value; }
        }



        private int _priorityNo;
        /// <summary>
        /// Any int is stored, including negative values, with no range check, and an unset
        /// priorityNo reads as 0.
        /// </summary>
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            get
            {
                return _priorityNo;
            }
            set { _priorityNo = value; }
        }

        /// <summary>
        /// The mobile flag and its priority use fields separate from IsClient and priorityNo, so
        /// setting IsClient to true leaves IsMobClient false until it is assigned directly.
        /// </summary>
        private bool _ismobclient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get { 
                return _ismobclient; }
            set { _ismobclient = value; }
        }

        private int _mobpriorityno;
        /// <summary>
        /// The wire name "Mob_priorityNo" contains an underscore, and it must match exactly for a
        /// serializer to map an incoming value onto this property.
        /// </summary>
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get {
                return _mobpriorityno; }
            set { _mobpriorityno = value; }
        }



        private string _appshopJewelleryLogo;
        [DataMember(Name = "appshopJewelleryLogo")]
        public string appshopJewelleryLogo
        {
            get
            {
                // The second logo has its own default, "/images/applisticon.png". For example, if
                // only shopJewelleryLogo is assigned, appshopJewelleryLogo still reads back the
                // list icon path and does not copy the first logo.
                if (string.IsNullOrEmpty(_appshopJewelleryLogo))
                    return ("/images/applisticon.png");
                else
                    return _appshopJewelleryLogo;
            }
            set { _appshopJewelleryLogo = value; }
        }

        private string _apphours;
        [DataMember(Name = "apphours")]
        public string apphours
        {
            get
            {
                if (string.IsNullOrEmpty(_apphours))
                    return ("");
                else
                    return _apphours;
            }
            set { _apphours = value; }
        }

        private string _products;
        [DataMember(Name = "products")]
        public string products
        {
            get
            {
                if (string.IsNullOrEmpty(_products))
                    return ("");
                else
                    return _products;
            }
            set { _products = value; }
        }

        private double _loclat;
        /// <summary>
        /// Coordinates are doubles with no fallback and no range check. A shop without coordinates
        /// reads as 0.0 for both locLat and locLong, which is a valid point and cannot be told
        /// apart from real data at 0,0.
        /// </summary>
        [DataMember(Name = "locLat")]
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set { _loclat = value; }
        }


        private double _loclong;
        [DataMember(Name = "locLong")]
        public double locLong
        {
            get
            {
                return _loclong;
            }
            set { _loclong = value; }
        }

        private string _shopKeyword;
        [DataMember(Name = "shopKeyword")]
        public string shopKeyword
        {
            get
            {
                if (string.IsNullOrEmpty(_shopKeyword))
                    return ("");
                else
                    return _shopKeyword;
            }
            set { _shopKeyword = value; }
        }

        /// <summary>
        /// shopDescription and shopJewelleryDesc have independent backing fields, so text assigned
        /// to one never appears in the other.
        /// </summary>
        private string _shopDescription;
        [DataMember(Name = "shopDescription")]
        public string shopDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_shopDescription))
                    return ("");
                else
                    return _shopDescription;
            }
            set { _shopDescription = value; }
        }
    }



    /// <summary>
    /// shop_Jewellry has the same members, types and getter fallbacks as shop_Jewellry_SS, but no
    /// data contract attributes. Copying one into the other through the getters turns a null title
    /// into a stored "" and a null logo into a stored "/images/appdetailviewicon.png". After such a
    /// copy, the target's backing fields hold real values instead of null.
    /// </summary>
    public class shop_Jewellry
    {
        /// <summary>
        /// As in the attributed class, ID has no fallback and stays null until assigned.
        /// </summary>
        public string ID { get; set; }
        public int compID { get; set; }
        private string _shopJewelleryLogo;
        public string shopJewelleryLogo
        {
            get
            {
                // This is the same default path as the attributed class, so changing it in only
                // one of the two classes would make them report different logos for the same empty
                // input.
                if (string.IsNullOrEmpty(_shopJewelleryLogo))
                    return ("/images/appdetailviewicon.png");
                else
                    return _shopJewelleryLogo;
            }
            set { _shopJewelleryLogo = value; }
        }

        private string _shopJewelleryTitle;
        public string shopJewelleryTitle
        {
            get
            {
                if (string.IsNullOrEmpty(_shopJewelleryTitle))
                    return ("");
                else
                    return _shopJewelleryTitle;
            }
            set { _shopJewelleryTitle = value; }
        }

        private string _shopJewelleryDesc;
        public string shopJewelleryDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_shopJewelleryDesc))
                    return ("");
                else
                    return _shopJewelleryDesc;
            }
            set { _shopJewelleryDesc = value; }
        }

        private string _shopJewelleyTel;
        public string shopJewelleyTel
        {
            get
            {
                if (string.IsNullOrEmpty(_shopJewelleyTel))
                    return ("");
                else
                    return _shopJewelleyTel;
            }
            set { _shopJewelleyTel = value; }
        }

        private string _Location;
        public string Location
        {
            get
            {
                if (string.IsNullOrEmpty(_Location))
                    return ("");
                else
                    return _Location;
            }
            set { _Location = value; }
        }


        private string _hours;
        public string hours
        {
            get
            {
                if (string.IsNullOrEmpty(_hours))
                    return ("");
                else
                    return _hours;
            }
            set { _hours = value; }
        }

        private string _deals;
        public string deals
        {
            get
            {
                if (string.IsNullOrEmpty(_deals))
                    return ("");
                else
                    return _deals;
            }
            set { _deals = value; }
        }

        private string _shoparea;
        public string shoparea
        {
            get
            {
                if (string.IsNullOrEmpty(_shoparea))
                    return ("");
                else
                    return _shoparea;
            }
            set { _shoparea = value; }
        }

        private bool _IsVerified;
        public bool IsVerified
        {
            get
            {
                
                // The getter returns the stored flag directly, and it defaults to false.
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
            set { _isclient  = value; }
        }

        private string _contentEmail;
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return ("");
                else
                    return _contentEmail;
            }
            set { _contentEmail = value; }
        }

        private string _contentAltEmail;
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return ("");
                else
                    return _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }


        private string _contentweb;
        public string contentweb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentweb))
                    return ("");
                else
                    return _contentweb;
            }
            set { _contentweb = value; }
        }
        
        private string _contentTelNo2;
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return ("");
                else
                    return _contentTelNo2;
            }
            set { _contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return ("");
                else
                    return _contentFaxNo;
            }
            set { _contentFaxNo = value; }
        }

        private string _adimage;
        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(_adimage))
                    return ("");
                else
                    return _adimage;
            }
            set { _adimage = value; }
        }

        private string _sideadimage;
        public string sideadimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideadimage))
                    return ("");
                else
                    return _sideadimage;
            }
            set { _sideadimage = value; }
        }

        private string _shopGMapIframe;
        public string shopGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_shopGMapIframe))
                    return ("");
                else
                    return _shopGMapIframe;
            }
            set { _shopGMapIframe = value; }
        }

        private string _groupId;
        public string groupId
        {
            get
            {
                if (string.IsNullOrEmpty(_groupId))
                    return ("");
                else
                    return _groupId;
            }
            set { _groupId = value; }
        }

        private string _bannerLinkURL;
        public string bannerLinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerLinkURL))
                    return ("");
                else
                    return _bannerLinkURL;
            }
            set { _bannerLinkURL = value; }
        }



        /// <summary>
        /// priorityNo and Mob_priorityNo are separate ints that both default to 0, so each ordering
        /// value must be assigned on its own.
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

        private bool _ismobclient;
        public bool IsMobClient
        {
            get
            {
                return _ismobclient; }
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

        private string _appshopJewelleryLogo;
        public string appshopJewelleryLogo
        {
            get
            {
                // An empty list logo reads as "/images/applisticon.png", the same default used by
                // shop_Jewellry_SS.
                if (string.IsNullOrEmpty(_appshopJewelleryLogo))
                    return ("/images/applisticon.png");
                else
                    return _appshopJewelleryLogo;
            }
            set { _appshopJewelleryLogo = value; }
        }

        private string _apphours;
        public string apphours
        {
            get
            {
                if (string.IsNullOrEmpty(_apphours))
                    return ("");
                else
                    return _apphours;
            }
            set { _apphours = value; }
        }

        private string _products;
        public string products
        {
            get
            {
                if (string.IsNullOrEmpty(_products))
                    return ("");
                else
                    return _products;
            }
            set { _products = value; }
        }

        private double _loclat;
        /// <summary>
        /// locLat and locLong default to 0.0 here as well, so an unset location is
        /// indistinguishable from the point 0,0.
        /// </summary>
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set { _loclat = value; }
        }


        private double _loclong;
        public double locLong
        {
            get
            {
                return _loclong;
            }
            set { _loclong = value; }
        }

        private string _shopKeyword;
        public string shopKeyword
        {
            get
            {
                if (string.IsNullOrEmpty(_shopKeyword))
                    return ("");
                else
                    return _shopKeyword;
            }
            set { _shopKeyword = value; }
        }

        private string _shopDescription;
        public string shopDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_shopDescription))
                    return ("");
                else
                    return _shopDescription;
            }
            set { _shopDescription = value; }
        }
    }





  

    /// <summary>
    /// This type serializes under the contract name "commongiftsapi". As in the shop contract,
    /// members without an Order are written alphabetically by their DataMember names.
    /// </summary>
    [DataContract(Name = "commongiftsapi")]
    public class T_MAS_GIFTS_COMMON_SS
    {
        /// <summary>
        /// ID is a string auto-property with no fallback, so it reads null when unset, while
        /// contentID is an int that reads 0.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "contentID")]
        public int contentID { get; set; }
        private string _contentType;
        /// <summary>
        /// contentType accepts any string, with no check against a fixed set of values, and falls
        /// back to "" when missing.
        /// </summary>
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                    return ("");
                else
                    return _contentType;
            }
            set { _contentType = value; }
        }

        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                    return ("");
                else
                    return _contentName;
            }
            set { _contentName = value; }
        }

        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                    return ("");
                else
                    return _contentDescription;
            }
            set { _contentDescription = value; }
        }

        private string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            // A missing main image reads back as "/images/appdetailviewicon.png", but
            // contentLogoImageURL below falls back to "". A record with neither image set
            // therefore reports a path for one image and blank for the other.
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL))
                    return ("/images/appdetailviewicon.png");
                else
                    return _contentImageURL;
            }
            set { _contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get
            {
                // Unlike contentImageURL, an empty logo URL stays "" with no default image path.
                if (string.IsNullOrEmpty(_contentLogoImageURL))
                    return ("");
                else
                    return _contentLogoImageURL;
            }
            set { _contentLogoImageURL = value; }
        }

        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                    return ("");
                else
                    return _contentHours;
            }
            set { _contentHours = value; }
        }

        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                    return ("");
                else
                    return _contentDeals;
            }
            set { _contentDeals = value; }
        }



        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return ("");
                else
                    return _contentEmail;
            }
            set { _contentEmail = value; }
        }

        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return ("");
                else
                    return _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }

        private string _contentTelNo;
        /// <summary>
        /// contentTelNo and contentTelNo2 are independent, so a record with only the second number
        /// set reads "" for the first.
        /// </summary>
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo))
                    return ("");
                else
                    return _contentTelNo;
            }
            set { _contentTelNo = value; }
        }

        private string _contentTelNo2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return ("");
                else
                    return _contentTelNo2;
            }
            set { _contentTelNo2 = value; }
        }

        private string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return ("");
                else
                    return _contentFaxNo;
            }
            set { _contentFaxNo = value; }
        }

        private string _contentVenue;
        [DataMember(Name = "contentVenue")]
        public string contentVenue
        {
            get
            {
                if (string.IsNullOrEmpty(_contentVenue))
                    return ("");
                else
                    return _contentVenue;
            }
            set { _contentVenue = value; }
        }

        private string _contentArea;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                    return ("");
                else
                    return _contentArea;
            }
            set { _contentArea = value; }
        }

        private string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation))
                    return ("");
                else
                    return _contentLocation;
            }
            set { _contentLocation = value; }
        }

        private string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                    return ("");
                else
                    return _contentGMapIframe;
            }
            set { _contentGMapIframe = value; }
        }


        private int _priorityNo;
        /// <summary>
        /// priorityNo is a plain int with no fallback or range check, and it defaults to 0.
        /// </summary>
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            get
            {
                return _priorityNo;
            }
            set { _priorityNo = value; }
        }


        private bool _IsVerified;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set { _IsVerified = value; }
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

        private string _bannerimage;
        [DataMember(Name = "")]
        public string bannerimage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerimage))
                    return ("");
                else
                    return _bannerimage;
            }
            set { _bannerimage = value; }
        }

        /// <summary>
        /// sideimage falls back to "" with no default image path, unlike contentImageURL.
        /// </summary>
        private string _sideimage;
        [DataMember(Name = "sideimage")]
        public string sideimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideimage))
                    return ("");
                else
                    return _sideimage;
            }
            set { _sideimage = value; }
        }

        private string _bannerlinkURL;
        /// <summary>
        /// The wire name "bannerlinkURL" uses a lower-case l, while the shop contract uses
        /// "bannerLinkURL". Serialized output of the two types therefore uses keys that differ in
        /// case for this value.
        /// </summary>
        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerlinkURL))
                    return ("");
                else
                    return _bannerlinkURL;
            }
            set { _bannerlinkURL = value; }
        }


        private string _contentWeb;
        /// <summary>
        /// The wire name "contentWeb" has a capital W, while the shop contract uses "contentweb",
        /// so the key differs in case between the two serialized types.
        /// </summary>
        [DataMember(Name = "contentWeb")]
        public string contentWeb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWeb))
                    return ("");
                else
                    return _contentWeb;
            }
            set { _contentWeb = value; }
        }
        
        private bool _ismobclient;
        /// <summary>
        /// The mobile flag and Mob_priorityNo are separate from IsClient and priorityNo, and both
        /// default to false and 0.
        /// </summary>
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                return _ismobclient;
            }
            set { _ismobclient = value; }
        }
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

        private string _appcontentImageURL;
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            get
            {
                // The app image falls back to "/images/applisticon.png" independently of
                // contentImageURL. For example, a record with only contentImageURL set still reads
                // the list icon path here.
                if (string.IsNullOrEmpty(_appcontentImageURL))
                    return ("/images/applisticon.png");
                else
                    return _appcontentImageURL;
            }
            set { _appcontentImageURL = value; }
        }

        private string _appcontentHours;
        [DataMember(Name = "appcontentHours")]
        public string appcontentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentHours))
                    return ("");
                else
                    return _appcontentHours;
            }
            set { _appcontentHours = value; }
        }

        private double _loclat;
        /// <summary>
        /// Coordinates default to 0.0 with no range check, so an unset locLat and locLong pair
        /// reads as the point 0,0.
        /// </summary>
        [DataMember(Name = "locLat")]
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set { _loclat = value; }
        }


        private double _loclong;
        [DataMember(Name = "locLong")]
        public double locLong
        {
            get
            {
                return _loclong;
            }
            set { _loclong = value; }
        }

        private string _postalcode;
        /// <summary>
        /// postalcode is kept as a string, so a value such as "01234" keeps its leading zero, which
        /// an int would drop. It falls back to "" when unset, and the shop classes have no matching
        /// member.
        /// </summary>
        [DataMember(Name = "postalcode")]
        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(_postalcode))
                    return ("");
                else
                    return _postalcode;
            }
            set { _postalcode = value; }
        }
    }

}
