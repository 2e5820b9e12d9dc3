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
			return shopdepartmentapi.Listing(Filters.Equal(Store.Rows("T_MAS_HOME_APPLIANCES"), "contentType", Filters.Param(p, "contentType")), p, "contentArea", "contentName");
		}
	}
}
