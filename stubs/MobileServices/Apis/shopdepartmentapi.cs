// Stand-in for the app's backend: shopdepartmentapi, the department stores (T_MAS_SHOP_DEPARTMENT_STORES) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopdepartmentapi
	{
		[Api("shopdepartmentapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_SHOP_DEPARTMENT_STORES"), p, null, null, "shoparea", "shopDepartmentStoreTitle", "locLat", "locLong");
		}
	}
}
