// Stand-in for the app's backend: cfpropertieslistapi, the property ads (seller_accom_details) of a type, for rent or sale, by bedrooms, location and price, a page at a time.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfpropertieslistapi
	{
		[Api("cfpropertieslistapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var ads = Filters.Equal(Store.Rows("seller_accom_details"), "accom_type", Filters.Param(p, "searchType"));
			ads = Filters.Equal(Filters.Equal(Filters.Equal(ads, "isSale", Filters.Param(p, "isSale")), "bedroom", Filters.Param(p, "bedroom")), "location", Filters.Param(p, "location"));
			decimal min, max;
			if (decimal.TryParse(Filters.Param(p, "minPrice"), out min))
				ads = ads.Where(r => (decimal)r["price"] >= min);
			if (decimal.TryParse(Filters.Param(p, "maxPrice"), out max))
				ads = ads.Where(r => (decimal)r["price"] <= max);
			return new JArray(Filters.Page(ads, p));
		}
	}
}
