// Stand-in for the app's backend: shoppingelectronicsapi, the household appliance shops (T_MAS_SHOPPING_ELECTRONICS) of a type ("contentType") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shoppingelectronicsapi
	{
		[Api("shoppingelectronicsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_SHOPPING_ELECTRONICS"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
