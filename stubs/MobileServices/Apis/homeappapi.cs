// Stand-in for the app's backend: homeappapi, the electronics, phone and home appliance shops (T_MAS_HOME_APPLIANCES) of a type ("contentType") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class homeappapi
	{
		[Api("homeappapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_HOME_APPLIANCES"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
