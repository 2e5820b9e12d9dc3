// Stand-in for the app's backend: cfpropertiesspinnerapi, the property search choices: price steps (cf_price_ranges), or the bedrooms (after the "any" row of cf_bedrooms) and locations of the ads (seller_accom_details).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfpropertiesspinnerapi
	{
		[Api("cfpropertiesspinnerapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string type = Filters.Param(p, "searchType"), propType = Filters.Param(p, "propType");
			if (type == "price")
			{
				// a property type's own price steps where it has them, else the common ones
				var steps = Filters.Equal(Filters.Equal(Store.Rows("cf_price_ranges"), "isSale", Filters.Param(p, "isSale")), "priceType", Filters.Param(p, "priceType")).ToList();
				var own = steps.Where(r => Filters.Text(r, "propType") == propType).ToList();
				return new JArray(own.Count > 0 ? own : steps.Where(r => Filters.Text(r, "propType") == ""));
			}
			var ads = Filters.Equal(Filters.Equal(Store.Rows("seller_accom_details"), "accom_type", propType), "isSale", Filters.Param(p, "isSale"));
			var items = type == "bedroom" ? new JArray(Store.Rows("cf_bedrooms")) : new JArray();
			string column = type == "bedroom" ? "bedroom" : "location";
			foreach (string v in ads.Select(r => Filters.Text(r, column)).Where(v => v != "").Distinct().OrderBy(v => v))
				items.Add(new JObject { { "listCode", v }, { "listDesc", v } });
			return items;
		}
	}
}
