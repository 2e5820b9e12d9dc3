// Stand-in for the app's backend: dealsapi, the deals running today (T_MAS_DEALS): of a category, all of them for "todaydeals" and
// "countnoofdeals", in their priority order and nearest first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class dealsapi
	{
		[Api("dealsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string category = Filters.Param(p, "category");
			var rows = Running();
			if (category != "todaydeals" && category != "countnoofdeals")
				rows = Filters.Equal(rows, "category", category);
			return new JArray(Filters.NearestFirst(rows, p, "locLat", "locLong").OrderBy(r => (int)r["orderPriorityNo"]));
		}

		// The deals whose dates take in today.
		public static IEnumerable<JObject> Running()
		{
			return Store.Rows("T_MAS_DEALS").Where(r => Date(r, "start_date") <= DateTime.Today && DateTime.Today <= Date(r, "end_date"));
		}

		static DateTime Date(JObject row, string column)
		{
			return DateTime.Parse(Filters.Text(row, column), CultureInfo.InvariantCulture).Date;
		}
	}
}
