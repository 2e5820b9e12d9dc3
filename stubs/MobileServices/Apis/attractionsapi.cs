// Stand-in for the app's backend: attractionsapi, the attractions (T_MAS_ATTRACTIONS) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class attractionsapi
	{
		[Api("attractionsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_ATTRACTIONS"), "contenttype", Filters.Param(p, "contentType"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "locLong"), p));
		}
	}
}
