// Stand-in for the app's backend: showsapi, the Dubai shows (T_MAS_SHOWS) on between two dates (mm, mn as MM/dd/yyyy) by start date;
// also the date filter of showslistapi, exhibitionapi and exhibitionlistapi.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class showsapi
	{
		[Api("showsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Between("T_MAS_SHOWS", p));
		}

		// The rows whose ContentStart_Date..ContentEnd_Date meet the days mm..mn.
		public static IEnumerable<JObject> Between(string table, IDictionary<string, string> p)
		{
			var rows = Store.Rows(table).AsEnumerable();
			string mm = Filters.Param(p, "mm"), mn = Filters.Param(p, "mn");
			if (mm != "")
				rows = rows.Where(r => Date(Filters.Text(r, "ContentEnd_Date")) >= Date(mm));
			if (mn != "")
				rows = rows.Where(r => Date(Filters.Text(r, "ContentStart_Date")) <= Date(mn));
			return rows.OrderBy(r => Date(Filters.Text(r, "ContentStart_Date")));
		}

		public static DateTime Date(string text)
		{
			return DateTime.Parse(text, CultureInfo.InvariantCulture).Date;
		}
	}
}
