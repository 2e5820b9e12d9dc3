/*
 * Plain settable properties for one service entry: title, name, descriptions, type and a price
 * kept as text, so nothing here parses or checks it as a number. The three integer priorities are
 * stored separately, and nothing in this class keeps them in order or in step.
 */
namespace mitaVo
{
    public class t_mas_electronicsServices_menu
    {
        public string ID { get; set; }
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        public int priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string serviceType { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }
}
