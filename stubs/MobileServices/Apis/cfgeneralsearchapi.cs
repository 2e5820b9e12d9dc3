// Stand-in for the app's backend: cfgeneralsearchapi, the titles of the general classified ads (seller_general_details) of a type and category, with their counts.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfgeneralsearchapi
	{
		[Api("cfgeneralsearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var ads = Filters.Equal(Filters.Equal(Store.Rows("seller_general_details"), "generalType", Filters.Param(p, "generalType")), "category", Filters.Param(p, "category"));
			return new JArray(ads.GroupBy(r => Filters.Text(r, "title")).OrderBy(g => g.Key).Select(g => new JObject { { "title", g.Key }, { "cnt", g.Count().ToString() } }));
		}
	}
}
