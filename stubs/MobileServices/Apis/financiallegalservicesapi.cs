// Stand-in for the app's backend: financiallegalservicesapi, financial and legal services of a type (Financial_Legal_Services) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class financiallegalservicesapi
	{
		[Api("financiallegalservicesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			IEnumerable<JObject> rows = Store.Rows("Financial_Legal_Services");
			rows = Filters.Equal(rows, "contentType", Filters.Param(p, "conType"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "loclat", "loclong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
