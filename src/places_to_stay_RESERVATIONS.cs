/*
 * Holds one reservation enquiry as string properties, stored through the Azure mobile service
 * table by the detail view's insertReservation.
 */
namespace mitaVo
{
    public class places_to_stay_RESERVATIONS
    {
        private string _ID;
        public string id
        {

            // Returns an empty string when no id is set, so callers never see null.
            get { 

                if(string.IsNullOrEmpty(_ID))
                {
                    return "";

                }

                return _ID;
               
            
            }
            set { _ID = value; }



        }

        public string restID {get;set;}
        public string restName { get; set; }
        public string restEmail { get; set; }
        public string restAltEmail { get; set; }
        public string cusFirstName { get; set; }
        public string cusLastName { get; set; }
        public string cusEmail { get; set; }
        public string cusPhone { get; set; }
        public string resDate { get; set; }
        public string resNOP { get; set; }
        public string resTime { get; set; }
    }
}
