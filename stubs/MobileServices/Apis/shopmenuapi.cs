// Stand-in for the app's backend: shopmenuapi, the services a shop of a section lists (T_MAS_MoreShopping_SERVICES_MENU) in their menu order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopmenuapi
	{
		[Api("shopmenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_MoreShopping_SERVICES_MENU"), "section", Filters.Param(p, "section"));
			rows = Filters.Equal(rows, "contentid", Filters.Param(p, "contentid"));
			rows = Filters.Equal(rows, "contentType", Filters.Param(p, "contype"));
			return new JArray(rows.OrderBy(r => (int?)Filters.Value(r, "serviceitempriority") ?? 0));
		}
	}
}
