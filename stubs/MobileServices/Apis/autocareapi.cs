// Stand-in for the app's backend: autocareapi, the auto care and other automotive services (t_mas_auto_care, shown on mobile) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class autocareapi
	{
		[Api("autocareapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Filters.Equal(Store.Rows("t_mas_auto_care"), "IsMobClient", "True"), "contentType", Filters.Param(p, "contype"));
			rows = Filters.StartsWith(Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea")), "contentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "locLong"), p));
		}
	}
}
