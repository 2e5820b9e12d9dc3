/*
 * Holds one pre-owned car make row in two shapes. preowned_car_json is bound to the preownedcarapi
 * JSON, with wire names fixed by DataMember. preowned_car is the plain copy that preownedcarList
 * keeps. Both share the same getter fallbacks.
 */
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    /// <summary>
    /// Because DataContract is present, the JSON serializer maps only the members marked
    /// DataMember.
    /// </summary>
    [DataContractAttribute(Name="preownedcarapi")]
    public class preowned_car_json
    {
        [DataMemberAttribute(Name="pocompid")]
        public int pocompid { get; set; }
        
        private string _make;
        [DataMemberAttribute(Name="make")]
        public string make 
        {
            get
            {
                // Null and empty both read back as "", so callers can display or concatenate make
                // without a null check.
                if (string.IsNullOrEmpty(_make))
                    return "";
                return _make;
            }
            set
            {
                _make = value;
            }
        }

        private string _makeLogoURL;
        [DataMemberAttribute(Name="makeLogoURL")]
        public string makeLogoURL 
        {
            get
            {
                // A missing logo falls back to a fixed relative path, which the list screen then
                // prefixes with the file server URL.
                if (string.IsNullOrEmpty(_makeLogoURL))
                    return "/images/appdetailviewicon.png";
                return _makeLogoURL;
            }
            set
            {
                _makeLogoURL = value;
            }
        }
    }

    public class preowned_car
    {
        public int pocompid { get; set; }

        private string _make;
        public string make 
        {
            get
            {
                if (string.IsNullOrEmpty(_make))
                    return "";
                return _make;
            }
            set
            {
                _make = value;
            }
        }

        private string _makeLogoURL;
        public string makeLogoURL 
        {
            get
            {
                if (string.IsNullOrEmpty(_makeLogoURL))
                    return "/images/appdetailviewicon.png";
                return _makeLogoURL;
            }
            set
            {
                _makeLogoURL = value;
            }
        }
    }
}
