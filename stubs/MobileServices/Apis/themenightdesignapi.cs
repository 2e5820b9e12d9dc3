// Stand-in for the app's backend: themenightdesignapi, the theme nights (T_MAS_THEME_NIGHTS) of one weekday by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class themenightdesignapi
	{
		[Api("themenightdesignapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(Filters.Equal(EatingOut.Restaurants("T_MAS_THEME_NIGHTS", p), "themenight_day", Filters.Param(p, "themeday")), p);
		}
	}
}
