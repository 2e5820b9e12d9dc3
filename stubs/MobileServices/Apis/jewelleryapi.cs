// Stand-in for the app's backend: jewelleryapi, the jewellery shops (shop_Jewellry) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class jewelleryapi
	{
		[Api("jewelleryapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("shop_Jewellry"), p, null, null, "shoparea", "shopJewelleryTitle", "locLat", "locLong");
		}
	}
}
