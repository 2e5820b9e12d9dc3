// Stand-in for the app's backend: bookyourflightapi, airlines (Airlines) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class bookyourflightapi
	{
		[Api("bookyourflightapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			IEnumerable<JObject> rows = Store.Rows("Airlines");
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "AirLineTitle", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "loclat", "loclong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
