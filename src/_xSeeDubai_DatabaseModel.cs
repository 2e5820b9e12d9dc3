/*
 * Holds two plain property bags with no serialization attributes: a restaurant reservation record
 * and a sample-menu record. The menu class has the same members and types as the DataContract
 * version used for JSON, so values can be copied across field by field. Every reservation field is
 * a string, including the date, the time and resNOPL.
 */
namespace mitaVo
{
    public class T_MAS_RESTAURANTS_RESERVATIONS
    {
        public string ID { get; set; }

        public string restID { get; set; }

        public string restName { get; set; }

        public string restEmail { get; set; }

        public string restAltEmail { get; set; }

        public string cusFirstName { get; set; }

        public string cusLastName { get; set; }

        public string cusEmail { get; set; }

        public string cusPhoneL { get; set; }

        public string resDate { get; set; }

        public string resNOPL { get; set; }

        public string resTime { get; set; }
    }

    public class T_MAS_RESTAURANT_SAMPLE_MENU
    {
        public string ID { get; set; }

        public int restrID { get; set; }

        public string menuTitle { get; set; }

        public string menuName { get; set; }

        public string menuPrice { get; set; }

        public int priority { get; set; }

        public string menuDesc { get; set; }

        public string menuSecDesc { get; set; }

        public string menuType { get; set; }

        public int menuTypePriority { get; set; }

        public int menuItemPriority { get; set; }
    }
}
