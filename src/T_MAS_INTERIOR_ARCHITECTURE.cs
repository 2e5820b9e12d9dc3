/*
 * Data contract for one interior design record returned by InteriorDesignAPI, which getList copies
 * property by property. Most string getters turn a null or empty value into "", so callers can use
 * Replace, concatenation or SetText without null checks. appcontentImageURL instead falls back to
 * a default icon path. The int, bool and double getters return the stored value unchanged, because
 * each condition yields that same value on both branches.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace mitaVo
{
    /// <summary>
    /// Json.NET honours DataContract and DataMember, so each DataMember Name, not the C# name, is
    /// matched against the API's field names.
    /// </summary>
    [DataContract(Name = "InteriorDesignAPI")]    
    public class T_MAS_INTERIOR_ARCHITECTURE
    {
        /// <summary>
        /// ID is a string while contentID is an int; displayList turns contentID into a string for
        /// the detail screen.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        /// <summary>
        /// The backing field stays null when the API omits the field, and the getter reports that
        /// as "".
        /// </summary>
        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get { return string.IsNullOrEmpty(_contentName) ? "" : _contentName; }
            set { this._contentName = value; }
        }

        private string _contentType;
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get { return string.IsNullOrEmpty(_contentType) ? "" : _contentType; }
            set { this._contentType = value; }
        }

        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get { return string.IsNullOrEmpty(_contentDescription) ? "" : _contentDescription; }
            set { this._contentDescription = value; }
        }

        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get { return string.IsNullOrEmpty(_contentHours) ? "" : _contentHours; }
            set { this._contentHours = value; }
        }

        private string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get { return string.IsNullOrEmpty(_contentImageURL) ? "" : _contentImageURL; }
            set { this._contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get { return string.IsNullOrEmpty(_contentLogoImageURL) ? "" : _contentLogoImageURL; }
            set { this._contentLogoImageURL = value; }
        }

        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get { return string.IsNullOrEmpty(_contentDeals) ? "" : _contentDeals; }
            set { this._contentDeals = value; }
        }

        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get { return string.IsNullOrEmpty(_contentEmail) ? "" : _contentEmail; }
            set { this._contentEmail = value; }
        }

        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get { return string.IsNullOrEmpty(_contentAltEmail) ? "" : _contentAltEmail; }
            set { this._contentAltEmail = value; }
        }

        private string _contentwebsite;
        [DataMember(Name = "contentwebsite")]
        public string contentwebsite
        {
            get { return string.IsNullOrEmpty(_contentwebsite) ? "" : _contentwebsite; }
            set { this._contentwebsite = value; }
        }

        /// <summary>
        /// The backing fields differ in case from the properties, but only the DataMember name
        /// matters when reading the API data.
        /// </summary>
        private string _contentTelno;
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get { return string.IsNullOrEmpty(_contentTelno) ? "" : _contentTelno; }
            set { this._contentTelno = value; }
        }

        private string _contentTelno2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get { return string.IsNullOrEmpty(_contentTelno2) ? "" : _contentTelno2; }
            set { this._contentTelno2 = value; }
        }

        private string _contentFaxno;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get { return string.IsNullOrEmpty(_contentFaxno) ? "" : _contentFaxno; }
            set { this._contentFaxno = value; }
        }

        private string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            // Checks only for null, yet an empty value comes back as "" anyway, so the result
            // matches the other strings.
            get { return _contentLocation == null ? "" : _contentLocation; }
            set { this._contentLocation = value; }
        }

        private string _contentarea;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            // This is the text displayList shows in each row's second text line.
            get { return string.IsNullOrEmpty(_contentarea) ? "" : _contentarea; }
            set { this._contentarea = value; }
        }

        private string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get { return string.IsNullOrEmpty(_contentGMapIframe) ? "" : _contentGMapIframe; }
            set { this._contentGMapIframe = value; }
        }

        private int _priorityNo;
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            // Returns 0 for 0 and the stored value otherwise, which is just the stored value; an
            // absent field stays 0.
            get { return _priorityNo == 0 ? 0 : _priorityNo; }
            set { this._priorityNo = value; }
        }

        private bool _isverified;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            // Both branches give the stored value, so an absent flag reads as false.
            get { return _isverified == false ? false : _isverified; }
            set { this._isverified = value; }
        }

        private bool _isclient;
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get { return _isclient == false ? false : _isclient; }
            set { this._isclient = value; }
        }

        private bool _ismobclient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get { return _ismobclient == false ? false : _ismobclient; }
            set { this._ismobclient = value; }
        }

        private int _mobpriorityno;
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            // Like priorityNo, this returns the stored value, and 0 when the field is absent.
            get { return _mobpriorityno == 0 ? 0 : _mobpriorityno; }
            set { this._mobpriorityno = value; }
        }

        private string _appcontentImageURL;
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            // An empty or missing path becomes /images/applisticon.png, which displayList appends
            // to the file server URL, so every row still gets an icon URL.
            get { return string.IsNullOrEmpty(_appcontentImageURL) ? "/images/applisticon.png" : _appcontentImageURL; }
            set { this._appcontentImageURL = value; }
        }

        private string _adimage;
        [DataMember(Name = "adimage")]
        public string adimage
        {
            get { return string.IsNullOrEmpty(_adimage) ? "" : _adimage; }
            set { this._adimage = value; }
        }

        private string _Advtimage_link;
        [DataMember(Name = "Advtimage_link")]
        public string Advtimage_link
        {
            get { return string.IsNullOrEmpty(_Advtimage_link) ? "" : _Advtimage_link; }
            set { this._Advtimage_link = value; }
        }

        private double _loclat;
        [DataMember(Name = "locLat")]
        public double locLat
        {
            // An absent coordinate stays 0, and displayList passes it to calculateDistance as is,
            // so a missing location is measured from 0, 0.
            get { return _loclat == 0 ? 0 : _loclat; }
            set { this._loclat = value; }
        }

        private double _loclong;
        [DataMember(Name = "locLong")]
        public double locLong
        {
            get { return _loclong == 0 ? 0 : _loclong; }
            set { this._loclong = value; }
        }
    }
}
