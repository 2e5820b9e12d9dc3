// Stand-in for the app's backend: fuelapi, the fuel stations and ATMs (t_mas_common_Fuel) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class fuelapi
	{
		[Api("fuelapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("t_mas_common_Fuel"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
