// Stand-in for the app's backend: nightlifemenuapi, the products of one night-life venue (T_MAS_NIGHTCLUB_MENU) in their order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class nightlifemenuapi
	{
		[Api("nightlifemenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_NIGHTCLUB_MENU"), "contentid", Filters.Param(p, "contentid"));
			rows = Filters.Equal(rows, "contentType", Filters.Param(p, "contype"));
			return new JArray(rows.OrderBy(r => (int)r["priority"]).ThenBy(r => (int)r["serviceitempriority"]));
		}
	}
}
