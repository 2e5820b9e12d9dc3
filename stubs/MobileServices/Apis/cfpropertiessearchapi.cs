// Stand-in for the app's backend: cfpropertiessearchapi, the bedroom counts of the property ads of a type, for rent or for sale (seller_accom_details).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfpropertiessearchapi
	{
		[Api("cfpropertiessearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var ads = Filters.Equal(Filters.Equal(Store.Rows("seller_accom_details"), "accom_type", Filters.Param(p, "searchType")), "isSale", Filters.Param(p, "isSale"));
			int n;
			return new JArray(ads.Where(r => Filters.Text(r, "bedroom") != "").GroupBy(r => Filters.Text(r, "bedroom")).OrderBy(g => g.Key)
				.Select(g => new JObject { { "bedNo", g.Key }, { "bedCount", g.Count().ToString() }, { "bedDesc", int.TryParse(g.Key, out n) ? g.Key + " Bedroom(s)" : g.Key } }));
		}
	}
}
