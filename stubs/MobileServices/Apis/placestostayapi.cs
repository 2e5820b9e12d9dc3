// Stand-in for the app's backend: placestostayapi, places to stay of a type (places_to_stay) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class placestostayapi
	{
		[Api("placestostayapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			IEnumerable<JObject> rows = Store.Rows("places_to_stay");
			rows = Filters.Equal(rows, "PTSType", Filters.Param(p, "ptstype"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "PTSTitle", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "locLat", "locLong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
