/*
 * Holds a reservation record whose members are all strings: customer name and contact, reservation
 * date and time as text, property type, description and content fields. The id getter turns a
 * missing id into an empty string.
 */
using System;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    public class General_RESERVATION
    {
        private String _ID;
        public String id
        {
            get
            {
                // A newly constructed record reads id as "" rather than null, and assigning null
                // or "" gives the same result.
                if (string.IsNullOrEmpty(_ID))
                    return "";
                else
                    return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public String ContentHead { get; set; }
        public String ContentID { get; set; }
        public String ContentName { get; set; }
        public String ContentEmail { get; set; }
        public String ContentAltEmail { get; set; }
        public String cusFirstName { get; set; }
        public String cusLastName { get; set; }
        public String cusEmail { get; set; }
        public String cusPhone { get; set; }
        public String resDate { get; set; }
        public String pptyType { get; set; }
        public String Description { get; set; }
        public String resTime { get; set; }
    }
}
