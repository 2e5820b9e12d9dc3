/*
 * Holds one listing record as a plain data object: its contact details, location, images, display
 * priorities and client flags for web and app views. Every string property reads back an empty
 * string in place of null or empty, except the two image URLs, which fall back to fixed local icon
 * paths, so callers can render the values without null checks. Setters store whatever they are
 * given, including null, and the substitution happens only on read. Numeric and boolean properties
 * return their stored values, which stay 0 and false until set. There are no methods and no call
 * order to follow.
 */
namespace mitaVo
{
	/// <summary>
	/// No constructor is declared, so a new instance starts with every backing field at its default
	/// and is filled only through the property setters.
	/// </summary>
	public class T_MAS_DIGITAL_MEDIA_SERVICES
    {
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
        /// ID is a string and contentID an int, and both are auto-properties with no fallback, so
        /// unlike the other string properties ID can read back null.
        /// </summary>
        public string ID { get; set; }
        public int contentID { get; set; }
        /// <summary>
        /// This is the pattern for most string properties: a null or empty backing field reads as
        /// "", so assigning null or assigning "" gives the same result on read.
        /// </summary>
        public string contentType { get { if (string.IsNullOrEmpty(_contentType)) { return ""; } else { return _contentType; ; } } set { _contentType = value; } }
        public string contentName { get { if (string.IsNullOrEmpty(_contentName)) { return ""; } else { return _contentName; ; } } set { _contentName = value; } }
        public string contentDescription { get { if (string.IsNullOrEmpty(_contentDescription)) { return ""; } else { return _contentDescription; ; } } set { _contentDescription = value; } }
        /// <summary>
        /// An unset or empty value reads as a fixed local icon path instead of "". For example,
        /// after contentImageURL = "" a read returns "/images/appdetailviewicon.png", so a caller
        /// cannot tell a stored path equal to that icon from a missing image.
        /// </summary>
        public string contentImageURL { get { if (string.IsNullOrEmpty(_contentImageURL)) { return "/images/appdetailviewicon.png"; } else { return _contentImageURL; ; } } set { _contentImageURL = value; } }
        public string contentLogoImageURL { get { if (string.IsNullOrEmpty(_contentLogoImageURL)) { return ""; } else { return _contentLogoImageURL; ; } } set { _contentLogoImageURL = value; } }
        public string contentHours { get { if (string.IsNullOrEmpty(_contentHours)) { return ""; } else { return _contentHours; ; } } set { _contentHours = value; } }
        public string contentDeals { get { if (string.IsNullOrEmpty(_contentDeals)) { return ""; } else { return _contentDeals; ; } } set { _contentDeals = value; } }
        public string contentEmail { get { if (string.IsNullOrEmpty(_contentEmail)) { return ""; } else { return _contentEmail; ; } } set { _contentEmail = value; } }
        public string contentAltEmail { get { if (string.IsNullOrEmpty(_contentAltEmail)) { return ""; } else { return _contentAltEmail; ; } } set { _contentAltEmail = value; } }
        public string contentTelNo { get { if (string.IsNullOrEmpty(_contentTelNo)) { return ""; } else { return _contentTelNo; ; } } set { _contentTelNo = value; } }
        public string contentTelNo2 { get { if (string.IsNullOrEmpty(_contentTelNo2)) { return ""; } else { return _contentTelNo2; ; } } set { _contentTelNo2 = value; } }
        public string contentFaxNo { get { if (string.IsNullOrEmpty(_contentFaxNo)) { return ""; } else { return _contentFaxNo; ; } } set { _contentFaxNo = value; } }
        public string contentVenue { get { if (string.IsNullOrEmpty(_contentVenue)) { return ""; } else { return _contentVenue; ; } } set { _contentVenue = value; } }
        public string contentArea { get { if (string.IsNullOrEmpty(_contentArea)) { return ""; } else { return _contentArea; ; } } set { _contentArea = value; } }
        public string contentLocation { get { if (string.IsNullOrEmpty(_contentLocation)) { return ""; } else { return _contentLocation; ; } } set { _contentLocation = value; } }
        /// <summary>
        /// The stored text is returned unchanged, with no encoding applied, so any markup that was
        /// assigned comes back exactly as it was given.
        /// </summary>
        public string contentGMapIframe { get { if (string.IsNullOrEmpty(_contentGMapIframe)) { return ""; } else { return _contentGMapIframe; ; } } set { _contentGMapIframe = value; } }
        /// <summary>
        /// An int field cannot hold null, so this getter returns the stored value, and a record
        /// whose priority was never assigned reads as 0.
        /// </summary>
        public int priorityNo { get { if (_priorityNo == null) { return 0; } else { return _priorityNo; } } set { _priorityNo = value; } }
        /// <summary>
        /// As with priorityNo, a bool field cannot be null, so this returns the stored flag, which
        /// is false until set.
        /// </summary>
        public bool IsVerified { get { if (_IsVerified == null) { return false; } else { return _IsVerified; } } set { _IsVerified = value; } }

        public bool IsClient { get { if (_isclient == null) { return false; } else { return _isclient; } } set { _isclient = value; } }
        public string bannerimage { get { if (string.IsNullOrEmpty(_bannerimage)) { return ""; } else { return _bannerimage; ; } } set { _bannerimage = value; } }
        public string sideimage { get { if (string.IsNullOrEmpty(_sideimage)) { return ""; } else { return _sideimage; ; } } set { _sideimage = value; } }
        public string bannerlinkURL { get { if (string.IsNullOrEmpty(_bannerlinkURL)) { return ""; } else { return _bannerlinkURL; } } set { _bannerlinkURL = value; } }

        public string contentWeb { get { if (string.IsNullOrEmpty(_contentWeb)) { return ""; } else { return _contentWeb; ; } } set { _contentWeb = value; } }
        public bool IsMobClient { get { if (_ismobclient == null) { return false; } else { return _ismobclient; } } set { _ismobclient = value; } }
        /// <summary>
        /// Mob_priorityNo has its own backing field, separate from priorityNo, so a record can have
        /// a different ordering value for mobile than for web.
        /// </summary>
        public int Mob_priorityNo { get { if (_mobpriorityno == null) { return 0; } else { return _mobpriorityno; } } set { _mobpriorityno = value; } }
        /// <summary>
        /// This falls back to a different icon path than contentImageURL does, so an empty app
        /// image reads as "/images/applisticon.png".
        /// </summary>
        public string appcontentImageURL { get { if (string.IsNullOrEmpty(_appcontentImageURL)) { return "/images/applisticon.png"; } else { return _appcontentImageURL; ; } } set { _appcontentImageURL = value; } }
        public string appcontentHours { get { if (string.IsNullOrEmpty(_appcontentHours)) { return ""; } else { return _appcontentHours; } } set { _appcontentHours = value; } }
        /// <summary>
        /// locLat and locLong both read 0 when never set, so an unset position cannot be told apart
        /// from a real coordinate of 0.
        /// </summary>
        public double locLat { get { if (_loclat == null) { return 0; } else { return _loclat; } } set { _loclat = value; } }
        public double locLong { get { if (_loclong == null) { return 0; } else { return _loclong; } } set { _loclong = value; } }
        public string postalcode { get { if (string.IsNullOrEmpty(_postalcode)) { return ""; } else { return _postalcode; ; } } set { _postalcode = value; } }
    }
}
