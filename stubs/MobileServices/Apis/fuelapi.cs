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
			var rows = Filters.Equal(Store.Rows("t_mas_common_Fuel"), "contentType", Filters.Param(p, "contype"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "locLong"), p));
		}
	}
}
