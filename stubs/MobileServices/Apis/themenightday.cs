// Stand-in for the app's backend: themenightday, the weekdays that have theme nights (T_MAS_THEME_NIGHTS), each with its cuisines and its picture on the file server "filserver".
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class themenightday
	{
		[Api("themenightday")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var days = EatingOut.Restaurants("T_MAS_THEME_NIGHTS", p).GroupBy(r => Filters.Text(r, "themenight_day"))
				.OrderBy(g => Array.IndexOf(Enum.GetNames(typeof(DayOfWeek)), g.Key));
			return new JArray(days.Select(g => new JObject {
				{ "themenight_day", g.Key },
				{ "restCuisine", string.Join(", ", g.Select(r => Filters.Text(r, "restCuisine")).Distinct()) },
				{ "URL", Filters.Param(p, "filserver") + "/images/themenights/" + g.Key.ToLowerInvariant() + ".png" }
			}));
		}
	}
}
