/*
 * Holds one number plate listing, filled field by field from the JSON records of the
 * "cfnumberplateapi" API and read by the list screen to build its rows.
 */
using System;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    public class t_trn_numberplate_classifieds
    {
        /// <summary>
        /// The id is kept as a string and passed on as the "id" extra when a row is tapped.
        /// </summary>
        public string id { get; set; }
        public string vehicle_char { get; set; }
        public string vehicle_number { get; set; }
        public int price { get; set; }
        public string location { get; set; }
        public string numberplate_photo { get; set; }
        public string email { get; set; }
        public string description { get; set; }
        public DateTime fromdate { get; set; }
        public DateTime todate { get; set; }
        public DateTime posted_date { get; set; }
        public int vehicle_digits { get; set; }
        public string vehicle_char_eng { get; set; }
        public string status { get; set; }
        public string mobileNo { get; set; }
        public string telNo { get; set; }
        public string npImage { get; set; }
        public string digitNo { get; set; }
        public int cnt { get; set; }
        public int charLen { get; set; }
    }

}
