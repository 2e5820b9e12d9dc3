// Stand-in for the app's backend: cfgenerallistapi, the general classified ads (seller_general_details) of a type, category and title, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfgenerallistapi
	{
		[Api("cfgenerallistapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var ads = Filters.Equal(Filters.Equal(Store.Rows("seller_general_details"), "generalType", Filters.Param(p, "generalType")), "category", Filters.Param(p, "category"));
			return new JArray(Filters.Page(Filters.Equal(ads, "title", Filters.Param(p, "title")), p));
		}
	}
}
