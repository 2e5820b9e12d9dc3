// Stand-in for the app's backend: nightlifeapi, the night-life venues of a type (T_MAS_NIGHTLIFE) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class nightlifeapi
	{
		[Api("nightlifeapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_NIGHTLIFE"), "nltype", Filters.Param(p, "searchType"));
			rows = Filters.Equal(rows, "nlarea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "nlname", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "loclat", "loclong"), p));
		}
	}
}
