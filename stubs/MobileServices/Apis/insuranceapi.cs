// Stand-in for the app's backend: insuranceapi, insurance companies of a type (Insurance_Services) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class insuranceapi
	{
		[Api("insuranceapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			IEnumerable<JObject> rows = Store.Rows("Insurance_Services");
			rows = Filters.Equal(rows, "contentType", Filters.Param(p, "conType"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "loclat", "loclong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
