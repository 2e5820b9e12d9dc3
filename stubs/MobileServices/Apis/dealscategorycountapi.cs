// Stand-in for the app's backend: dealscategorycountapi, the deals categories (T_MAS_DEALS_CATEGORY) in their order, each with
// the number of its deals running today ("todaydeals": all of them).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class dealscategorycountapi
	{
		[Api("dealscategorycountapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var running = dealsapi.Running().ToList();
			var rows = Store.Rows("T_MAS_DEALS_CATEGORY").OrderBy(r => (int)r["prior"]).ToList();
			foreach (var r in rows)
			{
				string category = Filters.Text(r, "category");
				r["dealsCount"] = (category == "todaydeals" ? running.Count : Filters.Equal(running, "category", category).Count()).ToString();
			}
			return new JArray(rows);
		}
	}
}
