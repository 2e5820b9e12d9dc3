// Stand-in for the app's backend: shopsmartapi, the shops of a shopping section ("section": SMARTPHONE, Books, Top-Shopping) (T_MAS_SHOP_COMMON) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopsmartapi
	{
		[Api("shopsmartapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_SHOP_COMMON"), p, "section", "section", "shoparea", "ShopTitle", "locLat", "locLong");
		}
	}
}
