/*
 * Holds an opera house's name, description, image path, telephone and map coordinates as settable
 * properties. Each string getter substitutes a fallback for a null or empty backing field, so
 * readers never receive null from these four properties.
 */
namespace mitaVo
{
    public class OperaHouse
    {
        public string id { get; set; }
        private string _OName, _ODescription, _OImage, _OTel;
        private double _loclat, _loclong;

        /// <summary>
        /// Reads as an empty string when unset or empty, so callers can concatenate it or assign it
        /// to view text without a null check. ODescription and OTel behave the same way.
        /// </summary>
        public string OName
        {
            get
            {
                if (string.IsNullOrEmpty(_OName))
                {
                    return "";
                }
                return _OName;
            }
            set
            {
                _OName = value;
            }
        }
        public string ODescription
        {
            get
            {
                if (string.IsNullOrEmpty(_ODescription))
                {
                    return "";
                }
                return _ODescription;
            }
            set
            {
                _ODescription = value;
            }
        }
        /// <summary>
        /// Unlike the other strings, an unset or empty image falls back to the relative path of the
        /// default detail icon rather than to an empty string.
        /// </summary>
        public string OImage
        {
            get
            {
                if (string.IsNullOrEmpty(_OImage))
                {
                    return "/images/appdetailviewicon.png";
                }
                return _OImage;
            }
            set
            {
                _OImage = value;
            }
        }
        public string OTel
        {
            get
            {
                if (string.IsNullOrEmpty(_OTel))
                {
                    return "";
                }
                return _OTel;
            }
            set
            {
                _OTel = value;
            }
        }
        /// <summary>
        /// Coordinates read as 0 when never set, since double fields start at zero. No range check
        /// is applied to latitude or longitude.
        /// </summary>
        public double loclat
        {
            get
            {
                double vInfo = _loclat;
                return vInfo;
            }
            set
            {
                _loclat = value;
            }
        }
        public double loclong
        {
            get
            {
                double vInfo = _loclong;
                return vInfo;
            }
            set
            {
                _loclong = value;
            }
        }
    }
}
