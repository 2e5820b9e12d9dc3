// Stand-in for the app's backend: operaviewapi, the opera house events (T_MAS_OPERA_EVENTS) on between two dates (mm, mn as MM/dd/yyyy).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class operaviewapi
	{
		[Api("operaviewapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Store.Rows("T_MAS_OPERA_EVENTS").AsEnumerable();
			string mm = Filters.Param(p, "mm"), mn = Filters.Param(p, "mn");
			if (mm != "")
				rows = rows.Where(r => showsapi.Date(Filters.Text(r, "End_Date")) >= showsapi.Date(mm));
			if (mn != "")
				rows = rows.Where(r => showsapi.Date(Filters.Text(r, "Start_date")) <= showsapi.Date(mn));
			return new JArray(rows.OrderBy(r => showsapi.Date(Filters.Text(r, "Start_date"))));
		}
	}
}
