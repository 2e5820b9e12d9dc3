/*
 * Defines three record types with the same set of members: identifiers, text and contact fields,
 * image and banner paths, ranking numbers, client flags and map coordinates. Every string member
 * except ID is read through a getter that turns a null or empty backing field into a fallback.
 * That fallback is usually the empty string, but for the two image URL members it is a fixed site
 * image path, so readers of these members never get null. Numbers and flags pass straight through.
 * T_MAS_TOYS_SS adds DataContract names so a DataContractSerializer can write and read it, while
 * the other two classes carry no serialization attributes and share no base type with it.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// A listing record whose getters normalise absent text. Writes go to the private fields
    /// unchanged and reads substitute a fallback, so the stored value and the value read can
    /// differ. No member is computed from another, so members can be set in any order.
    /// </summary>
    public class T_MAS_FLORISTS
    {
        /// <summary>
        /// ID and contentID are auto properties without the fallback rule. ID reads back null if
        /// never set and contentID reads 0, unlike every other string member of this class.
        /// </summary>
        public string ID { get; set; }
        public int contentID { get; set; }

        /// <summary>
        /// Backing fields for the string properties below. Each starts null and stays null until
        /// its setter runs, and only the matching getter decides what a reader sees for null or
        /// empty.
        /// </summary>
        private string _contentType;
        private string _contentName;
        private string _contentDescription;
        private string _contentImageURL;
        private string _contentLogoImageURL;
        private string _contentHours;
        private string _contentDeals;
        private string _contentEmail;
        private string _contentAltEmail;
        private string _contentTelNo;
        private string _contentTelNo2;
        private string _contentFaxNo;
        private string _contentVenue;
        private string _contentArea;
        private string _contentLocation;
        private string _contentGMapIframe;
        /// <summary>
        /// Value-type fields start at 0 and false. An unset priority or unset verification flag
        /// therefore reads the same as one explicitly set to 0 or false.
        /// </summary>
        private int _priorityNo;
        private bool _IsVerified;

        private bool _isclient;
        private string _bannerimage;
        private string _sideimage;
        private string _bannerlinkURL;
        private string _contentWeb;
        private bool _ismobclient;
        private int _mobpriorityno;
        private string _appcontentImageURL;
        private string _appcontentHours;
        
        /// <summary>
        /// Coordinates default to 0.0, so a record whose position was never assigned reads as
        /// latitude 0, longitude 0 rather than as unknown.
        /// </summary>
        private double _loclat;
        private double _loclong;
        private string _postalcode;

        /// <summary>
        /// String.IsNullOrEmpty treats only null and the zero-length string as absent. After
        /// contentType = null the getter returns "". After contentType = "  " it returns the two
        /// spaces, because whitespace is neither trimmed nor tested.
        /// </summary>
        public string contentType 
        { 
            get
            {
                if (String.IsNullOrEmpty(_contentType))
                {
                    return "";
                }
                return _contentType;
            }

            // The setter stores the value exactly, null included, with no trimming or checking.
            // The replacement with "" happens on each read, not here.
            set
            {
                _contentType = value;
            }
        }

        /// <summary>
        /// This member follows the same read rule as contentType. A reader comparing two records
        /// cannot tell a name that was never set from one set to the empty string, since both read
        /// as "".
        /// </summary>
        public string contentName 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentName))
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

        public string contentDescription 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentDescription))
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

        /// <summary>
        /// Unlike most text members, this one has a non-empty fallback: when the field is null or
        /// "", the getter returns the site-relative path /images/appdetailviewicon.png. Setting
        /// contentImageURL = "" therefore reads back that path, not "".
        /// </summary>
        public string contentImageURL 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentImageURL))
                {
                    return "/images/appdetailviewicon.png";
                }
                return _contentImageURL;
            }
            // Storing the fallback path explicitly reads back the same string as leaving the
            // member unset. No reader can tell whether an image was ever chosen.
            set
            {
                _contentImageURL = value;
            }
        }

        public string contentLogoImageURL 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentLogoImageURL))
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

        /// <summary>
        /// This value is held separately from appcontentHours, and neither getter falls back to the
        /// other. Setting one leaves the other reading "".
        /// </summary>
        public string contentHours 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentHours))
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

        public string contentDeals 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentDeals))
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

        /// <summary>
        /// The address is stored as plain text with no format check. Any non-empty string is
        /// returned exactly as given.
        /// </summary>
        public string contentEmail 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentEmail))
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

        public string contentAltEmail 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentAltEmail))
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
        /// Phone and fax numbers are strings, so leading zeros, spaces and a plus sign are kept as
        /// written. contentTelNo2 and contentFaxNo follow the same rule, each reading "" when
        /// unset.
        /// </summary>
        public string contentTelNo 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentTelNo))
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

        public string contentTelNo2 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentTelNo2))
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

        public string contentFaxNo 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentFaxNo))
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

        /// <summary>
        /// Venue, area and location are three independent strings, each with the "" fallback. None
        /// is built from the others or from locLat and locLong.
        /// </summary>
        public string contentVenue 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentVenue))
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

        public string contentArea 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentArea))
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

        public string contentLocation
        {
            get
            {
                if (String.IsNullOrEmpty(_contentLocation))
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
        /// <summary>
        /// Whatever markup is stored here comes back unchanged when the field is non-empty. The
        /// getter does no escaping, so any escaping happens outside this class.
        /// </summary>
        public string contentGMapIframe 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentGMapIframe))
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

        /// <summary>
        /// Plain pass-through: any int, negative included, is stored and returned. An unset value
        /// reads 0.
        /// </summary>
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
        /// IsClient and IsMobClient are two independent flags with separate fields. Setting one
        /// does not change the other, and both start false.
        /// </summary>
        public bool IsClient {
            get
            {
                return _isclient;
            }

            set
            {
                _isclient = value;
            }
        }
        /// <summary>
        /// Banner image, side image and banner link are three separate strings with the ""
        /// fallback. None of them gets a default image path, unlike contentImageURL.
        /// </summary>
        public string bannerimage {
            get
            {
                if (String.IsNullOrEmpty(_bannerimage))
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
        public string sideimage {
            get
            {
                if (String.IsNullOrEmpty(_sideimage))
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

        /// <summary>
        /// The link is returned as stored when non-empty, with no check that it is a well-formed
        /// URL. When unset it reads "" rather than any default link.
        /// </summary>
        public string bannerlinkURL {
            get
            {
                if (String.IsNullOrEmpty(_bannerlinkURL))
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
        public string contentWeb {
            get
            {
                if (String.IsNullOrEmpty(_contentWeb))
                {
                    return "";
                }
                return _contentWeb;
            }

            set
            {
                _contentWeb = value;
            }
        }

        public bool IsMobClient {
            get
            {
                return _ismobclient;
            }

            set
            {
                _ismobclient = value;
            }
        }
        /// <summary>
        /// A second ranking number, held apart from priorityNo. Both start at 0 and neither is
        /// derived from the other.
        /// </summary>
        public int Mob_priorityNo {
            get
            {
                return _mobpriorityno;
            }

            set
            {
                _mobpriorityno = value;
            }
        }
        /// <summary>
        /// This second image member has a different fallback: null or "" reads as
        /// /images/applisticon.png. For a record where neither image is set, contentImageURL and
        /// appcontentImageURL read as two different paths.
        /// </summary>
        public string appcontentImageURL {
            get
            {
                if (String.IsNullOrEmpty(_appcontentImageURL))
                {
                    return "/images/applisticon.png";
                }
                return _appcontentImageURL;
            }
            set
            {
                _appcontentImageURL = value;
            }
        }
        public string appcontentHours {
            get
            {
                if (String.IsNullOrEmpty(_appcontentHours))
                {
                    return "";
                }
                return _appcontentHours;
            }

            set
            {
                _appcontentHours = value;
            }
        }
        /// <summary>
        /// Latitude and longitude are stored as given with no range check, so a value such as 200
        /// is accepted. Both read 0.0 until set.
        /// </summary>
        public double locLat {
            get
            {
                return _loclat;
            }

            set
            {
                _loclat = value;
            }
        }
        public double locLong {
            get
            {
                return _loclong;
            }

            set
            {
                _loclong = value;
            }
        }
        /// <summary>
        /// The code is kept as a string, so a value such as "01234" keeps its leading zero. Null or
        /// "" reads as "".
        /// </summary>
        public string postalcode {
            get
            {
                if (String.IsNullOrEmpty(_postalcode))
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

    }

    /// <summary>
    /// This class has the same members and read rules as T_MAS_FLORISTS, but is marked for
    /// DataContractSerializer under the contract name toysapi. Because DataContract is opt-in, only
    /// members carrying DataMember are written or read. The private fields carry none, so all data
    /// crosses through the public getters and setters.
    /// </summary>
    [DataContract(Name = "toysapi")]
    public class T_MAS_TOYS_SS
    {
        /// <summary>
        /// ID has no fallback, so a record with no ID is serialized with a null ID. contentID is
        /// written as 0 when unset.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        /// <summary>
        /// These fields carry no DataMember, so the serializer never reads or writes them directly.
        /// A null here is visible only through the getters below, which replace it.
        /// </summary>
        private string _contentType;
        private string _contentName;
        private string _contentDescription;
        private string _contentImageURL;
        private string _contentLogoImageURL;
        private string _contentHours;
        private string _contentDeals;
        private string _contentEmail;
        private string _contentAltEmail;
        private string _contentTelNo;
        private string _contentTelNo2;
        private string _contentFaxNo;
        private string _contentVenue;
        private string _contentArea;
        private string _contentLocation;
        private string _contentGMapIframe;
        private int _priorityNo;
        private bool _IsVerified;

        private bool _isclient;
        private string _bannerimage;
        private string _sideimage;
        private string _bannerlinkURL;
        private string _contentWeb;
        private bool _ismobclient;
        private int _mobpriorityno;
        private string _appcontentImageURL;
        private string _appcontentHours;
        
        private double _loclat;
        private double _loclong;
        private string _postalcode;

        /// <summary>
        /// When serializing, the getter supplies the value, so a null field is written as an empty
        /// string rather than as null. Because the serialized name comes from DataMember Name,
        /// renaming the property leaves the wire name unchanged, but editing Name changes it.
        /// </summary>
        [DataMember(Name = "contentType")]
        public string contentType 
        { 
            get
            {
                if (String.IsNullOrEmpty(_contentType))
                {
                    return "";
                }
                return _contentType;
            }

            // On deserializing, the serializer calls this setter with the incoming value. If the
            // element is absent from the input, the setter is not called, so the field stays null
            // and the getter reads "".
            set
            {
                _contentType = value;
            }
        }

        /// <summary>
        /// A null field does not survive a serialize-then-deserialize round trip as null. The
        /// getter writes "" and the setter then stores "", yet reads look identical before and
        /// after.
        /// </summary>
        [DataMember(Name = "contentName")]
        public string contentName 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentName))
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

        [DataMember(Name = "contentDescription")]
        public string contentDescription 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentDescription))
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

        /// <summary>
        /// A round trip turns the fallback into stored data. An object whose image field is null is
        /// written with /images/appdetailviewicon.png, and reading that back stores the path
        /// itself, so the copy holds a real value where the original held none.
        /// </summary>
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentImageURL))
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

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentLogoImageURL))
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

        [DataMember(Name = "contentHours")]
        public string contentHours 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentHours))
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

        [DataMember(Name = "contentDeals")] 
        public string contentDeals 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentDeals))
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

        [DataMember(Name = "contentEmail")]
        public string contentEmail 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentEmail))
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

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentAltEmail))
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

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentTelNo))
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

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentTelNo2))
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

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentFaxNo))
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

        [DataMember(Name = "contentVenue")]
        public string contentVenue {
            get
            {
                if (String.IsNullOrEmpty(_contentVenue))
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

        [DataMember(Name = "contentArea")]
        public string contentArea 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentArea))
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

        [DataMember(Name = "contentLocation")]
        public string contentLocation 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentLocation))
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

        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                if (String.IsNullOrEmpty(_contentGMapIframe))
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

        /// <summary>
        /// The priority is serialized as a number. When the element is absent on input the setter
        /// is not called and the value stays 0.
        /// </summary>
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

        /// <summary>
        /// The flag is serialized as a boolean. An absent element leaves it false, the same as an
        /// explicit false.
        /// </summary>
        [DataMember(Name = "IsClient")]
        public bool IsClient {
            get
            {
                return _isclient;
            }

            set
            {
                _isclient = value;
            }
        }
        [DataMember(Name = "")]
        public string bannerimage {
            get
            {
                if (String.IsNullOrEmpty(_bannerimage))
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
        [DataMember(Name = "sideimage")]
        public string sideimage {
            get
            {
                if (String.IsNullOrEmpty(_sideimage))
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

        /// <summary>
        /// An unset link is written as "" rather than omitted or written as null, because the
        /// getter supplies the value.
        /// </summary>
        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL {
            get
            {
                if (String.IsNullOrEmpty(_bannerlinkURL))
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
        [DataMember(Name = "contentWeb")]
        public string contentWeb {
            get
            {
                if (String.IsNullOrEmpty(_contentWeb))
                {
                    return "";
                }
                return _contentWeb;
            }

            set
            {
                _contentWeb = value;
            }
        }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient {
            get
            {
                return _ismobclient;
            }

            set
            {
                _ismobclient = value;
            }
        }
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo {
            get
            {
                return _mobpriorityno;
            }

            set
            {
                _mobpriorityno = value;
            }
        }
        /// <summary>
        /// As with contentImageURL, an unset field serializes as its fallback path, here
        /// /images/applisticon.png. Consumers of the toysapi contract therefore receive a non-empty
        /// string for both image members.
        /// </summary>
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL {
            get
            {
                if (String.IsNullOrEmpty(_appcontentImageURL))
                {
                    return "/images/applisticon.png";
                }
                return _appcontentImageURL;
            }
            set
            {
                _appcontentImageURL = value;
            }
        }
        [DataMember(Name = "appcontentHours")]
        public string appcontentHours {
            get
            {
                if (String.IsNullOrEmpty(_appcontentHours))
                {
                    return "";
                }
                return _appcontentHours;
            }

            set
            {
                _appcontentHours = value;
            }
        }
        /// <summary>
        /// The latitude is written as a double. An unset coordinate goes out as 0 and cannot be
        /// told apart from a real zero.
        /// </summary>
        [DataMember(Name = "locLat")]
        public double locLat {
            get
            {
                return _loclat;
            }

            set
            {
                _loclat = value;
            }
        }
        [DataMember(Name = "locLong")]
        public double locLong {
            get
            {
                return _loclong;
            }

            set
            {
                _loclong = value;
            }
        }
        /// <summary>
        /// The postal code is serialized as text, which keeps leading zeros that a numeric member
        /// would drop.
        /// </summary>
        [DataMember(Name = "postalcode")]
        public string postalcode {
            get
            {
                if (String.IsNullOrEmpty(_postalcode))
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

    }

    /// <summary>
    /// This class has the same members and read rules as T_MAS_FLORISTS, with no serialization
    /// attributes. It is a separate type from T_MAS_TOYS_SS, and neither class defines a conversion
    /// to the other. A change to a fallback in one class is not seen in the others.
    /// </summary>
    public class T_MAS_TOYS
    {
        /// <summary>
        /// ID reads null when unset, while contentID reads 0; neither has the "" fallback of the
        /// string properties below.
        /// </summary>
        public string ID { get; set; }
        public int contentID { get; set; }

        /// <summary>
        /// These are the backing storage for the string members and stay null until assigned. The
        /// getters, not these fields, apply the fallback.
        /// </summary>
        private string _contentType;
        private string _contentName;
        private string _contentDescription;
        private string _contentImageURL;
        private string _contentLogoImageURL;
        private string _contentHours;
        private string _contentDeals;
        private string _contentEmail;
        private string _contentAltEmail;
        private string _contentTelNo;
        private string _contentTelNo2;
        private string _contentFaxNo;
        private string _contentVenue;
        private string _contentArea;
        private string _contentLocation;
        private string _contentGMapIframe;
        private int _priorityNo;
        private bool _IsVerified;

        private bool _isclient;
        private string _bannerimage;
        private string _sideimage;
        private string _bannerlinkURL;
        private string _contentWeb;
        private bool _ismobclient;
        private int _mobpriorityno;
        private string _appcontentImageURL;
        private string _appcontentHours;
        
        private double _loclat;
        private double _loclong;
        private string _postalcode;

        /// <summary>
        /// Null and "" both read as "". Any other value, including whitespace only, is returned as
        /// stored.
        /// </summary>
        public string contentType 
        { 
            get
            {
                if (String.IsNullOrEmpty(_contentType))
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

        public string contentName 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentName))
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

        public string contentDescription 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentDescription))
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

        /// <summary>
        /// Null or "" reads as /images/appdetailviewicon.png. A record created and never given an
        /// image still yields that path, so display code gets a non-empty string.
        /// </summary>
        public string contentImageURL 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentImageURL))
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

        public string contentLogoImageURL 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentLogoImageURL))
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

        public string contentHours 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentHours))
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

        public string contentDeals 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentDeals))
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

        public string contentEmail 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentEmail))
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

        public string contentAltEmail 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentAltEmail))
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

        public string contentTelNo 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentTelNo))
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

        public string contentTelNo2 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentTelNo2))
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

        public string contentFaxNo 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentFaxNo))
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

        public string contentVenue 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentVenue))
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

        public string contentArea 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentArea))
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

        /// <summary>
        /// This free-text location is held apart from locLat and locLong. Changing it does not
        /// update the coordinates, and setting the coordinates does not fill it.
        /// </summary>
        public string contentLocation
        {
            get
            {
                if (String.IsNullOrEmpty(_contentLocation))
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
        public string contentGMapIframe 
        {
            get
            {
                if (String.IsNullOrEmpty(_contentGMapIframe))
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

        /// <summary>
        /// Any int is kept, and an unset value reads 0, the same as an explicit 0.
        /// </summary>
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

        public bool IsClient {
            get
            {
                return _isclient;
            }

            set
            {
                _isclient = value;
            }
        }
        public string bannerimage {
            get
            {
                if (String.IsNullOrEmpty(_bannerimage))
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
        public string sideimage {
            get
            {
                if (String.IsNullOrEmpty(_sideimage))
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

        public string bannerlinkURL {
            get
            {
                if (String.IsNullOrEmpty(_bannerlinkURL))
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
        public string contentWeb {
            get
            {
                if (String.IsNullOrEmpty(_contentWeb))
                {
                    return "";
                }
                return _contentWeb;
            }

            set
            {
                _contentWeb = value;
            }
        }

        /// <summary>
        /// This flag is independent of IsClient, and both default to false.
        /// </summary>
        public bool IsMobClient {
            get
            {
                return _ismobclient;
            }

            set
            {
                _ismobclient = value;
            }
        }
        public int Mob_priorityNo {
            get
            {
                return _mobpriorityno;
            }

            set
            {
                _mobpriorityno = value;
            }
        }
        /// <summary>
        /// The fallback /images/applisticon.png differs from the detail-view fallback of
        /// contentImageURL. When neither image is set, the two image members never read the same
        /// default.
        /// </summary>
        public string appcontentImageURL {
            get
            {
                if (String.IsNullOrEmpty(_appcontentImageURL))
                {
                    return "/images/applisticon.png";
                }
                return _appcontentImageURL;
            }
            set
            {
                _appcontentImageURL = value;
            }
        }
        public string appcontentHours {
            get
            {
                if (String.IsNullOrEmpty(_appcontentHours))
                {
                    return "";
                }
                return _appcontentHours;
            }

            set
            {
                _appcontentHours = value;
            }
        }
        /// <summary>
        /// Latitude and longitude are plain doubles with no range check. Both read 0.0 until set.
        /// </summary>
        public double locLat {
            get
            {
                return _loclat;
            }

            set
            {
                _loclat = value;
            }
        }
        public double locLong {
            get
            {
                return _loclong;
            }

            set
            {
                _loclong = value;
            }
        }
        /// <summary>
        /// Leading zeros survive because the value is a string, and null or "" reads as "".
        /// </summary>
        public string postalcode {
            get
            {
                if (String.IsNullOrEmpty(_postalcode))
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

    }
}
