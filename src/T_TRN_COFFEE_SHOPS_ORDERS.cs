/*
 * Holds an order as public fields rather than properties: restaurant and customer details, date
 * and time as strings, a posted timestamp, a mobile flag and a total kept as text.
 */
using System;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    public class T_TRN_COFFEE_SHOPS_ORDERS
    {
        public string id;
        public string restID;
        public string restName;
        public string restEmail;
        public string restAltEmail;
        public string cusFirstName;
        public string cusLastName;
        public string cusEmail;
        public string cusPhone;
        public string resDate;
        public string comments;
        public string resTime;
        /// <summary>
        /// If never set, this DateTime field holds DateTime.MinValue.
        /// </summary>
        public DateTime postedDate;
        public bool fromMobile;
        public string ordertotal;
    }
}
