// Stand-in for the app's backend: realestateapi, real-estate agents (RealEstate) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class realestateapi
	{
		[Api("realestateapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			IEnumerable<JObject> rows = Store.Rows("RealEstate");
			rows = Filters.Equal(rows, "contentarea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "RETitle", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "loclat", "loclong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
