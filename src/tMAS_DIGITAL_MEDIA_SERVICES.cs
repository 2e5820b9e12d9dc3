/*
 * Plain data holder for one digital media service menu entry. It carries identifiers, titles,
 * price and description text as strings, plus integer priorities, all settable through a
 * no-argument constructor.
 */
using Android.Locations;

namespace mitaVo
{
	public class T_MAS_DIGITAL_MEDIA_SERVICES_MENU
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
		public T_MAS_DIGITAL_MEDIA_SERVICES_MENU()
		{
		}
	}
}
