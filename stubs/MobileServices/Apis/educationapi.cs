// Stand-in for the app's backend: educationapi, the schools and universities (Education) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class educationapi
	{
		[Api("educationapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("Education"), "contentType", Filters.Param(p, "contentType"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "loclong"), p));
		}
	}
}
