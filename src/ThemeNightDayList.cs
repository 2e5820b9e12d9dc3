/*
 * Plain data record holding a content entry's name, ID, icon URL and theme day.
 */
namespace mitaVo
{
    public class  ThemeNightDayList {
		public string contentName {get;set;}
		public string contentID { get; set; }	
		public string restIcon { get; set; }
		public string themeDay { get; set; }
	}
}
