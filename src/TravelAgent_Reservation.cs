/*
 * Property bag for a reservation record: string ids, content name and email, customer name, email
 * and phone, resDate, resTime and pptyType, plus a fromMobile flag; dates and times are text.
 */
namespace mitaVo
{
    public class TravelAgent_Reservation
    {
        public string id { get; set; }
        public string ContentId { get; set; }
        public string ContentName { get; set; }
        public string ContentEmail { get; set; }
        public string cusFirstName { get; set; }
        public string cusEmail { get; set; }
        public string cusPhone { get; set; }
        public string resDate { get; set; }
        public string pptyType { get; set; }
        public bool fromMobile { get; set; }
        public string resTime { get; set; }
    }
}
