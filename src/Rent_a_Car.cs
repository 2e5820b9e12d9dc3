/*
 * Carries the same rent-a-car properties as Rent_a_CarS but without data-contract attributes, so
 * it is a plain in-memory object. Each string property returns "" when its backing field is null
 * or empty, except image_path and appImgUrl, which fall back to the detail-view and list-view icon
 * paths. Setters store values unchanged, and the bool, int and double members have no fallback and
 * read false or 0 until set.
 */
namespace mitaVo
{
    public class Rent_a_Car
    {
        /// <summary>
        /// id is a string auto-property with no fallback and reads null until set, while contentID
        /// is an int that reads 0.
        /// </summary>
        public string id { get; set; }
        public int contentID { get; set; }
        string _company_name;
        public string company_name { get { if (string.IsNullOrEmpty(_company_name)) { return ""; } return _company_name; } set { _company_name = value; } }


        string _image_path;
        public string image_path
        {
            get
            {
                // Example: after image_path = "", reading returns "/images/appdetailviewicon.png";
                // after image_path = "a.png", it returns "a.png". A whitespace value is not
                // treated as empty.
                if (string.IsNullOrEmpty(_image_path)) { return "/images/appdetailviewicon.png"; }
                return _image_path;
            }
            set { _image_path = value; }
        }

        string _comments;
        public string comments { get { if (string.IsNullOrEmpty(_comments)) { return ""; } return _comments; } set { _comments = value; } }


        string _tel_no;
        public string tel_no { get { if (string.IsNullOrEmpty(_tel_no)) { return ""; } return _tel_no; } set { _tel_no = value; } }


        string _fax_no;
        public string fax_no { get { if (string.IsNullOrEmpty(_fax_no)) { return ""; } return _fax_no; } set { _fax_no = value; } }


        string _Deals;
        public string Deals { get { if (string.IsNullOrEmpty(_Deals)) { return ""; } return _Deals; } set { _Deals = value; } }


        string _Hours;
        public string Hours { get { if (string.IsNullOrEmpty(_Hours)) { return ""; } return _Hours; } set { _Hours = value; } }


        string _Email;
        public string Email { get { if (string.IsNullOrEmpty(_Email)) { return ""; } return _Email; } set { _Email = value; } }


        string _AltEmail;
        public string AltEmail { get { if (string.IsNullOrEmpty(_AltEmail)) { return ""; } return _AltEmail; } set { _AltEmail = value; } }


        string _web;
        public string web { get { if (string.IsNullOrEmpty(_web)) { return ""; } return _web; } set { _web = value; } }


        string _cars;
        /// <summary>
        /// cars is held as a single string; nothing here splits or validates it.
        /// </summary>
        public string cars { get { if (string.IsNullOrEmpty(_cars)) { return ""; } return _cars; } set { _cars = value; } }


        string _Location;
        public string Location { get { if (string.IsNullOrEmpty(_Location)) { return ""; } return _Location; } set { _Location = value; } }


        string _contentArea;
        public string contentArea { get { if (string.IsNullOrEmpty(_contentArea)) { return ""; } return _contentArea; } set { _contentArea = value; } }


        bool _IsVerified;
        public bool IsVerified { get { return _IsVerified; } set { _IsVerified = value; } }


        bool _IsClient;
        public bool IsClient { get { return _IsClient; } set { _IsClient = value; } }


        string _tel_no2;
        public string tel_no2 { get { if (string.IsNullOrEmpty(_tel_no2)) { return ""; } return _tel_no2; } set { _tel_no2 = value; } }


        string _contentGMapIframe;
        public string contentGMapIframe { get { if (string.IsNullOrEmpty(_contentGMapIframe)) { return ""; } return _contentGMapIframe; } set { _contentGMapIframe = value; } }


        string _Reservation;
        public string Reservation { get { if (string.IsNullOrEmpty(_Reservation)) { return ""; } return _Reservation; } set { _Reservation = value; } }


        string _bannerImage;
        public string bannerImage { get { if (string.IsNullOrEmpty(_bannerImage)) { return ""; } return _bannerImage; } set { _bannerImage = value; } }


        string _sideImage;
        public string sideImage { get { if (string.IsNullOrEmpty(_sideImage)) { return ""; } return _sideImage; } set { _sideImage = value; } }


        string _bannerLinkURL;
        public string bannerLinkURL { get { if (string.IsNullOrEmpty(_bannerLinkURL)) { return ""; } return _bannerLinkURL; } set { _bannerLinkURL = value; } }


        bool _IsMobClient;
        public bool IsMobClient { get { return _IsMobClient; } set { _IsMobClient = value; } }


        int _Mob_PriorityNo;
        /// <summary>
        /// Mob_PriorityNo and priority1 are separate ints; neither setter checks ranges, so
        /// negative values are kept.
        /// </summary>
        public int Mob_PriorityNo { get { return _Mob_PriorityNo; } set { _Mob_PriorityNo = value; } }



        string _appImgUrl;
        /// <summary>
        /// Reads return "/images/applisticon.png" for null or empty, so the getter alone cannot
        /// show whether a list image was ever set.
        /// </summary>
        public string appImgUrl { get { if (string.IsNullOrEmpty(_appImgUrl)) { return "/images/applisticon.png"; } return _appImgUrl; } set { _appImgUrl = value; } }


        int _priority1;
        public int priority1 { get { return _priority1; } set { _priority1 = value; } }


        double _locLat;
        /// <summary>
        /// locLat and locLong default to 0; a record never given coordinates therefore reads as 0,
        /// 0 rather than as missing.
        /// </summary>
        public double locLat { get { return _locLat; } set { _locLat = value; } }



        double _locLong;
        public double locLong { get { return _locLong; } set { _locLong = value; } }

    }
}
