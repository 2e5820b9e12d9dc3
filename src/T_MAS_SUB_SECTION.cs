/*
 * Holds one sub-section record, with string getters that turn null into "" and an image URL that
 * falls back to a bundled path. commonlist.getList fills a list of these by copying fields from
 * each T_MAS_SUB_SECTIONS result of the commonhomeapi call. displayList then turns the first entry
 * into an extra list row when exactly one came back. Setters store values as given and all
 * normalizing happens in the getters, so a value read back can differ from the one written.
 */
namespace mitaVo
{
    public class T_MAS_SUB_SECTION
    {
        /// <summary>
        /// Backing fields keep the raw setter input, including null; only the property getters
        /// substitute defaults.
        /// </summary>
        private string _sectionType;
        private string _subSectionType;
        private string _mobRestImageURL;
        private bool _isMobClient;
        private int _mob_PriorityNo;
        private string _subSecKeyword;
        private string _topBannerID;
        private string _bottomBannerID;
        private bool _isandclient;
        private bool _isiosclient;
        private bool _isurl;
        private string _url;
        /// <summary>
        /// ID is an auto-property with no fallback, so unlike the other strings it reads back as
        /// null when the source id was null.
        /// </summary>
        public string ID { get; set; }
        public string sectionType
        {
            get
            {
                // Null and empty both map to "", so callers such as displayList can use the value
                // as row text without a null check; the same pattern repeats for the other string
                // properties.
                if (string.IsNullOrEmpty(_sectionType))
                {
                    return "";
                }
                else
                {
                    return _sectionType;
                }
            }
            set
            {
                _sectionType = value;
            }
        }
        public string subSectionType
        {
            get
            {
                if (string.IsNullOrEmpty(_subSectionType))
                {
                    return "";
                }
                else
                {
                    return _subSectionType;
                }
            }
            set
            {
                _subSectionType = value;
            }
        }
        public string mobRestImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_mobRestImageURL))
                {
                    // An unset or empty image URL falls back to this path; displayList prepends
                    // splashActivity.fileServerURL to whatever is returned, so the default is also
                    // requested from the file server.
                    return "/images/applisticon.png"; 
                }
                else
                {
                    return _mobRestImageURL;
                }
            }
            set
            {
                _mobRestImageURL = value;
            }
        }
        public bool isMobClient
        {
            get
            {
                // bool.ToString yields "True" or "False", never an empty string, so this test
                // never passes and the getter returns the stored flag, which starts as false.
                if (string.IsNullOrEmpty(_isMobClient.ToString()))
                {
                    return false;
                }
                else
                {
                    return _isMobClient;
                }
            }
            set
            {
                _isMobClient = value;
            }
        }
        public int mob_PriorityNo
        {
            get
            {
                return _mob_PriorityNo;
            }
            set
            {
                _mob_PriorityNo = value;
            }
        }
        public string subSecKeyword
        {
            get
            {
                // The keyword becomes the promotional row's cuisineName, and commonlist's click
                // handler opens commonHome when that is "AD" on a row with contentID "1".
                if (string.IsNullOrEmpty(_subSecKeyword))
                {
                    return "";
                }
                else
                {
                    return _subSecKeyword;
                }
            }
            set
            {
                _subSecKeyword = value;
            }
        }
        public string topBannerID
        {
            get
            {
                if (string.IsNullOrEmpty(_topBannerID))
                {
                    return "";
                }
                else
                {
                    return _topBannerID;
                }
            }
            set
            {
                _topBannerID = value;
            }
        }
        public string bottomBannerID
        {
            get
            {
                if (string.IsNullOrEmpty(_bottomBannerID))
                {
                    return "";
                }
                else
                {
                    return _bottomBannerID;
                }
            }
            set
            {
                _bottomBannerID = value;
            }
        }
        public bool isAndClient
        {
            get
            {
                // Same test as in isMobClient; the stored flag is returned.
                if (string.IsNullOrEmpty(_isandclient.ToString()))
                {
                    return false;
                }
                else
                {
                    return _isandclient;
                }
            }
            set
            {
                _isandclient = value;
            }
        }
        public bool isIOSClient
        {
            get
            {
                if (string.IsNullOrEmpty(_isiosclient.ToString()))
                {
                    return false;
                }
                else
                {
                    return _isiosclient;
                }
            }
            set
            {
                _isiosclient = value;
            }
        }
        public bool isurl
        {
            get
            {
                if (string.IsNullOrEmpty(_isurl.ToString()))
                {
                    return false;
                }
                else
                {
                    return _isurl;
                }
            }
            set
            {
                _isurl = value;
            }
        }
        public string url
        {
            get
            {
                if (string.IsNullOrEmpty(_url))
                {
                    return "";
                }
                else
                {
                    return _url;
                }
            }
            set
            {
                _url = value;
            }
        }
    }
}
