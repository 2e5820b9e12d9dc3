// Stand-in for the app's backend: shopmallapi, the shopping malls (T_MAS_SHOPPING_MALLS) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopmallapi
	{
		[Api("shopmallapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_SHOPPING_MALLS"), p, null, null, "shoparea", "shoptitle", "locLat", "locLong");
		}
	}
}
