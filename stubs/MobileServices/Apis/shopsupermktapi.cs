// Stand-in for the app's backend: shopsupermktapi, the supermarkets (T_MAS_SHOP_SUPERMARKETS) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopsupermktapi
	{
		[Api("shopsupermktapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_SHOP_SUPERMARKETS"), p, null, null, "shoparea", "shopBrandShoptitle", "locLat", "locLong");
		}
	}
}
