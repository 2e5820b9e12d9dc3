// Stand-in for the app's backend: commonrestaurantsapi, the fine-dining and casual-dining restaurants in one themed collection (eoTypes holds searchEOType) by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class commonrestaurantsapi
	{
		[Api("commonrestaurantsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string type = Filters.Param(p, "searchEOType");
			var rows = EatingOut.FineAndCasual(p).Where(r => type == "" || ((JArray)r["eoTypes"] ?? new JArray()).Any(t => string.Equals((string)t, type, System.StringComparison.OrdinalIgnoreCase)));
			return EatingOut.Page(rows.Select(r => { r["eoType"] = type; return r; }), p);
		}
	}
}
