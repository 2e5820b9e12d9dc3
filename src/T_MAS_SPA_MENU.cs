/*
 * Property bag with integers contentid, priority and serviceitempriority and strings serviceTitle,
 * serviceName, servicePrice and Type; the price is kept as text.
 */
namespace mitaVo
{
    public class T_MAS_SPA_MENU
    {
        public int contentid { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        public int priority { get; set; }
        public string Type { get; set; }
        public int serviceitempriority { get; set; }
    }
}
