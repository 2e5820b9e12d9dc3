// Stand-in for the app's backend: shopcommoncategoryapi, the shop categories of a shopping section ("section", e.g. Fashion or Moreshop) under the parent category "cid" (T_MAS_SHOP_CATEGORIES).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopcommoncategoryapi
	{
		[Api("shopcommoncategoryapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_SHOP_CATEGORIES"), "section", Filters.Param(p, "section"));
			rows = Filters.Equal(rows, "parentid", Filters.Param(p, "cid"));
			return new JArray(rows.OrderBy(r => (int?)Filters.Value(r, "mobrestimagepriorityno") ?? 0));
		}
	}
}
