// Stand-in for the app's backend: shopcommonapi, the shops of a shopping section ("section": Fashion, Moreshop, shopcommon) in the category "cid" (T_MAS_SHOP_COMMON) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopcommonapi
	{
		[Api("shopcommonapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_SHOP_COMMON"), "section", Filters.Param(p, "section"));
			return Filters.Listing(rows, p, "category", "cid", "shoparea", "ShopTitle", "locLat", "locLong");
		}
	}
}
