// Stand-in for the app's backend: eventsapi, the events (T_MAS_EVENTS) on a day (inputdate, MM/dd/yyyy), a page at a time.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class eventsapi
	{
		[Api("eventsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Store.Rows("T_MAS_EVENTS").AsEnumerable();
			string day = Filters.Param(p, "inputdate");
			if (day != "")
				rows = rows.Where(r => showsapi.Date(Filters.Text(r, "Start_date")) <= showsapi.Date(day) && showsapi.Date(day) <= showsapi.Date(Filters.Text(r, "End_Date")));
			return new JArray(Filters.Page(rows.OrderBy(r => (int)r["Event_Id"]), p));
		}
	}
}
