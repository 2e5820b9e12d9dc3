/*
 * Holds a shop or brand entry as a mutable set of properties whose getters supply read-time
 * defaults. Two logo properties fall back to icon paths, shopBrandShoplogo to the detail-view icon
 * and appshopBrandShoplogo to the list-view icon, while each other string property with a backing
 * field falls back to "". Setters store values as given, so the backing fields can stay null; the
 * bool, int and double members, along with the id and compid auto-properties, have no fallback.
 */
namespace mitaVo
{
    public class shop_brand
    {
        /// <summary>
        /// id and compid are strings with no fallback and read null until assigned.
        /// </summary>
        public string id { get; set; }
        public string compid { get; set; }
        string _shopBrandShoplogo;
        /// <summary>
        /// Null or "" reads as "/images/appdetailviewicon.png"; any other text, including
        /// whitespace, is returned unchanged.
        /// </summary>
        public string shopBrandShoplogo { get { if (string.IsNullOrEmpty(_shopBrandShoplogo)) { return "/images/appdetailviewicon.png"; } return _shopBrandShoplogo; } set { _shopBrandShoplogo = value; } }

        string _appshopBrandShoplogo;
        /// <summary>
        /// Stored separately from shopBrandShoplogo, so setting one logo does not affect the
        /// other's fallback; each empty logo gets its own icon.
        /// </summary>
        public string appshopBrandShoplogo { get { if (string.IsNullOrEmpty(_appshopBrandShoplogo)) { return "/images/applisticon.png"; } return _appshopBrandShoplogo; } set { _appshopBrandShoplogo = value; } }

        string _shopBrandShoptitle;
        public string shopBrandShoptitle { get { if (string.IsNullOrEmpty(_shopBrandShoptitle)) { return ""; } return _shopBrandShoptitle; } set { _shopBrandShoptitle = value; } }

        string _shopBrandShopdesc;
        public string shopBrandShopdesc { get { if (string.IsNullOrEmpty(_shopBrandShopdesc)) { return ""; } return _shopBrandShopdesc; } set { _shopBrandShopdesc = value; } }

        string _shopBrandShopfulldesc;
        /// <summary>
        /// shopBrandShopdesc, shopBrandShopfulldesc and shopdescription are three independent
        /// fields; the getters never derive one from another.
        /// </summary>
        public string shopBrandShopfulldesc { get { if (string.IsNullOrEmpty(_shopBrandShopfulldesc)) { return ""; } return _shopBrandShopfulldesc; } set { _shopBrandShopfulldesc = value; } }

        string _hours;
        public string hours { get { if (string.IsNullOrEmpty(_hours)) { return ""; } return _hours; } set { _hours = value; } }

        string _deals;
        public string deals { get { if (string.IsNullOrEmpty(_deals)) { return ""; } return _deals; } set { _deals = value; } }

        string _location;
        public string location { get { if (string.IsNullOrEmpty(_location)) { return ""; } return _location; } set { _location = value; } }

        string _shoparea;
        public string shoparea { get { if (string.IsNullOrEmpty(_shoparea)) { return ""; } return _shoparea; } set { _shoparea = value; } }

        string _shopemail;
        public string shopemail { get { if (string.IsNullOrEmpty(_shopemail)) { return ""; } return _shopemail; } set { _shopemail = value; } }

        string _shopBrandShopcontact;
        public string shopBrandShopcontact { get { if (string.IsNullOrEmpty(_shopBrandShopcontact)) { return ""; } return _shopBrandShopcontact; } set { _shopBrandShopcontact = value; } }

        string _contenttelno;
        public string contenttelno { get { if (string.IsNullOrEmpty(_contenttelno)) { return ""; } return _contenttelno; } set { _contenttelno = value; } }

        string _contentfaxno;
        public string contentfaxno { get { if (string.IsNullOrEmpty(_contentfaxno)) { return ""; } return _contentfaxno; } set { _contentfaxno = value; } }

        string _shopaltemail;
        public string shopaltemail { get { if (string.IsNullOrEmpty(_shopaltemail)) { return ""; } return _shopaltemail; } set { _shopaltemail = value; } }

        string _shopgmapframe;
        public string shopgmapframe { get { if (string.IsNullOrEmpty(_shopgmapframe)) { return ""; } return _shopgmapframe; } set { _shopgmapframe = value; } }

        int _priorityno;
        /// <summary>
        /// priorityno and mob_priorityno are separate ints that read 0 until set and accept any
        /// value, including negatives.
        /// </summary>
        public int priorityno { get { return _priorityno; } set { _priorityno = value; } }

        string _sideadimage;
        public string sideadimage { get { if (string.IsNullOrEmpty(_sideadimage)) { return ""; } return _sideadimage; } set { _sideadimage = value; } }

        string _adimage;
        public string adimage { get { if (string.IsNullOrEmpty(_adimage)) { return ""; } return _adimage; } set { _adimage = value; } }

        bool _isverified;
        public bool isverified { get { return _isverified; } set { _isverified = value; } }

        bool _isclient;
        public bool isclient { get { return _isclient; } set { _isclient = value; } }

        string _shopkeyword;
        public string shopkeyword { get { if (string.IsNullOrEmpty(_shopkeyword)) { return ""; } return _shopkeyword; } set { _shopkeyword = value; } }

        string _shopdescription;
        public string shopdescription { get { if (string.IsNullOrEmpty(_shopdescription)) { return ""; } return _shopdescription; } set { _shopdescription = value; } }

        string _shopweb;
        public string shopweb { get { if (string.IsNullOrEmpty(_shopweb)) { return ""; } return _shopweb; } set { _shopweb = value; } }

        bool _ismobclient;
        public bool ismobclient { get { return _ismobclient; } set { _ismobclient = value; } }

        int _mob_priorityno;
        public int mob_priorityno { get { return _mob_priorityno; } set { _mob_priorityno = value; } }

        string _postalcode;
        /// <summary>
        /// postalcode is a string, so leading zeros and letters are kept as entered.
        /// </summary>
        public string postalcode { get { if (string.IsNullOrEmpty(_postalcode)) { return ""; } return _postalcode; } set { _postalcode = value; } }

        double _loclat;
        /// <summary>
        /// Coordinates are unchecked doubles; unset ones read 0.
        /// </summary>
        public double loclat { get { return _loclat; } set { _loclat = value; } }
        double _loclong;
        public double loclong { get { return _loclong; } set { _loclong = value; } }


        string _bannerlinkurl;
        /// <summary>
        /// An empty result here means no link was set, since null and "" both read as "".
        /// </summary>
        public string bannerlinkurl { get { if (string.IsNullOrEmpty(_bannerlinkurl)) { return ""; } return _bannerlinkurl; } set { _bannerlinkurl = value; } }
    }
}
