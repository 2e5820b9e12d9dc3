// Stand-in for the app's backend: shopdepartmentapi, the department stores (T_MAS_SHOP_DEPARTMENT_STORES) by area and A–Z, nearest first, a page at a time; Listing is the list query the shopping and gift lists share.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopdepartmentapi
	{
		[Api("shopdepartmentapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Listing(Store.Rows("T_MAS_SHOP_DEPARTMENT_STORES"), p, "shoparea", "shopDepartmentStoreTitle");
		}

		// The rows of the searchArea area whose name starts with the searchAlpha letter, nearest first, one page.
		public static JToken Listing(IEnumerable<JObject> rows, IDictionary<string, string> p, string areaColumn, string nameColumn)
		{
			rows = Filters.Equal(rows, areaColumn, Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, nameColumn, Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "locLong"), p));
		}
	}
}
