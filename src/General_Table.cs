/*
 * Holds one listing's fields as a mutable set of properties with no behaviour beyond read-time
 * defaults. Each string property except Id turns a null or empty backing value into a fallback
 * when read: most fall back to "", while contentimage and apprestimageurl fall back to image
 * paths. Writes store the value as given, so a backing field can still hold null; only reads hide
 * it. The bool, int and double properties are plain pass-throughs that read false or 0 until set.
 */
namespace mitaVo
{
	public class General_Table
	{
        /// <summary>
        /// Backing field for My_Main_Category; it may hold null because the setter stores whatever
        /// it is given.
        /// </summary>
        string _My_Main_Category;
        /// <summary>
        /// Unlike the other string properties, Id is an auto-property with no fallback, so an unset
        /// Id reads as null rather than "".
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// string.IsNullOrEmpty does not catch whitespace: a stored " " is returned unchanged,
        /// while null and "" both read as "".
        /// </summary>
        public string My_Main_Category { get { if (string.IsNullOrEmpty(_My_Main_Category)) { return ""; } return _My_Main_Category; } set { _My_Main_Category = value; } }

        string _subcategory;

        public string subcategory { get { if (string.IsNullOrEmpty(_subcategory)) { return ""; } return _subcategory; } set { _subcategory = value; } }

        string _subSubCategory;

        public string subSubCategory { get { if (string.IsNullOrEmpty(_subSubCategory)) { return ""; } return _subSubCategory; } set { _subSubCategory = value; } }

        string _company_Name;

        public string company_Name { get { if (string.IsNullOrEmpty(_company_Name)) { return ""; } return _company_Name; } set { _company_Name = value; } }

        string _contentimage;

        /// <summary>
        /// Reads fall back to a detail-view icon path: setting null or "" and then reading yields
        /// "/images/appdetailviewicon.png", so this property never returns an empty image source.
        /// </summary>
        public string contentimage { 
            get { if (string.IsNullOrEmpty(_contentimage)) { return "/images/appdetailviewicon.png"; } return _contentimage; } 
            set { _contentimage = value; } }

        string _flag;

        public string flag { get { if (string.IsNullOrEmpty(_flag)) { return ""; } return _flag; } set { _flag = value; } }

        string _contentTelNo;

        public string contentTelNo { get { if (string.IsNullOrEmpty(_contentTelNo)) { return ""; } return _contentTelNo; } set { _contentTelNo = value; } }

        string _contentTelNo2;

        public string contentTelNo2 { get { if (string.IsNullOrEmpty(_contentTelNo2)) { return ""; } return _contentTelNo2; } set { _contentTelNo2 = value; } }

        string _contentFaxNo;

        public string contentFaxNo { get { if (string.IsNullOrEmpty(_contentFaxNo)) { return ""; } return _contentFaxNo; } set { _contentFaxNo = value; } }

        string _contentArea;

        public string contentArea { get { if (string.IsNullOrEmpty(_contentArea)) { return ""; } return _contentArea; } set { _contentArea = value; } }

        string _contentLocation;

        public string contentLocation { get { if (string.IsNullOrEmpty(_contentLocation)) { return ""; } return _contentLocation; } set { _contentLocation = value; } }

        string _contentEmail;

        public string contentEmail { get { if (string.IsNullOrEmpty(_contentEmail)) { return ""; } return _contentEmail; } set { _contentEmail = value; } }

        string _contentWeb;

        public string contentWeb { get { if (string.IsNullOrEmpty(_contentWeb)) { return ""; } return _contentWeb; } set { _contentWeb = value; } }

        string _contentDescription;

        public string contentDescription { get { if (string.IsNullOrEmpty(_contentDescription)) { return ""; } return _contentDescription; } set { _contentDescription = value; } }

        string _contentHours;

        public string contentHours { get { if (string.IsNullOrEmpty(_contentHours)) { return ""; } return _contentHours; } set { _contentHours = value; } }

        string _contentDeals;

        public string contentDeals { get { if (string.IsNullOrEmpty(_contentDeals)) { return ""; } return _contentDeals; } set { _contentDeals = value; } }

        string _contentGMapIframe;

        public string contentGMapIframe { get { if (string.IsNullOrEmpty(_contentGMapIframe)) { return ""; } return _contentGMapIframe; } set { _contentGMapIframe = value; } }

        string _priority1;

        /// <summary>
        /// priority1 is a string here, while the rent-a-car types declare priority1 as int, so
        /// moving values between them needs a conversion.
        /// </summary>
        public string priority1 { get { if (string.IsNullOrEmpty(_priority1)) { return ""; } return _priority1; } set { _priority1 = value; } }

        string _more_pdf;

        public string more_pdf { get { if (string.IsNullOrEmpty(_more_pdf)) { return ""; } return _more_pdf; } set { _more_pdf = value; } }

        string _more_img;

        public string more_img { get { if (string.IsNullOrEmpty(_more_img)) { return ""; } return _more_img; } set { _more_img = value; } }

        bool _IsVerified;

        /// <summary>
        /// Plain pass-through; an unset flag reads false, the bool default.
        /// </summary>
        public bool IsVerified { get { return _IsVerified; } set { _IsVerified = value; } }

        bool _IsClient;

        public bool IsClient { get { return _IsClient; } set { _IsClient = value; } }

        bool _IsMobClient;

        public bool IsMobClient { get { return _IsMobClient; } set { _IsMobClient = value; } }

        int _Mob_PriorityNo;

        /// <summary>
        /// Reads 0 until assigned, so an unset value cannot be told apart from an explicit 0.
        /// </summary>
        public int Mob_PriorityNo { get { return _Mob_PriorityNo; } set { _Mob_PriorityNo = value; } }

        string _adimage;

        public string adimage { get { if (string.IsNullOrEmpty(_adimage)) { return ""; } return _adimage; } set { _adimage = value; } }

        string _AdvtImage_Link;

        public string AdvtImage_Link { get { if (string.IsNullOrEmpty(_AdvtImage_Link)) { return ""; } return _AdvtImage_Link; } set { _AdvtImage_Link = value; } }

        string _contentWebsite;

        /// <summary>
        /// contentWebsite and contentWeb have separate backing fields; setting one does not change
        /// what the other returns.
        /// </summary>
        public string contentWebsite { get { if (string.IsNullOrEmpty(_contentWebsite)) { return ""; } return _contentWebsite; } set { _contentWebsite = value; } }



        string _apprestimageurl;

        /// <summary>
        /// Falls back to a list-view icon path, distinct from the detail-view path used by
        /// contentimage; an empty value reads "/images/applisticon.png".
        /// </summary>
        public string apprestimageurl { get { if (string.IsNullOrEmpty(_apprestimageurl)) { return "/images/applisticon.png"; } return _apprestimageurl; } set { _apprestimageurl = value; } }

        double _loclat;
        /// <summary>
        /// Coordinates are plain doubles with no range check; an unset pair reads 0, 0, and any
        /// value, including latitudes beyond ±90, is stored as given.
        /// </summary>
        public double loclat { get { return _loclat; } set { _loclat = value; } }


        double _loclong;
        public double loclong { get { return _loclong; } set { _loclong = value; } }

	}
}
