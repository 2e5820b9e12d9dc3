// Stand-in for the app's backend: shopmallstoreapi, what a mall holds (t_trn_shopping_mall_stores, t_mas_shopping_category) by "cattype":
// CAT its store categories; STORES, DINING (dining categories), CINEMA (entertainment categories), SALES (stores on sale) or CATSTORES (category "catid") its stores;
// any other cattype the malls (T_MAS_SHOPPING_MALLS) having stores of that category. Then area, A–Z, nearest first, one page.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopmallstoreapi
	{
		[Api("shopmallstoreapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string cattype = Filters.Param(p, "cattype");
			var stores = Filters.Equal(Store.Rows("t_trn_shopping_mall_stores"), "mallID", Filters.Param(p, "mallid")).ToList();
			var categories = Store.Rows("t_mas_shopping_category");
			if (cattype == "CAT")
			{
				var rows = categories.Where(c => stores.Any(s => Filters.Text(s, "storeCatID") == Filters.Text(c, "CatId")))
					.Select(c => { c["mallID"] = Filters.Param(p, "mallid"); return c; }).OrderBy(c => (int?)Filters.Value(c, "sno") ?? 0);
				return new JArray(Filters.Page(Filters.StartsWith(rows, "catDesc", Filters.Param(p, "searchAlpha")), p));
			}
			IEnumerable<JObject> found;
			if (cattype == "STORES")
				found = stores;
			else if (cattype == "DINING" || cattype == "CINEMA")
				found = stores.Where(s => categories.Any(c => Filters.Text(c, "CatId") == Filters.Text(s, "storeCatID") && (bool?)Filters.Value(c, cattype == "DINING" ? "isDine" : "isEntertain") == true));
			else if (cattype == "SALES")
				found = stores.Where(s => (bool?)Filters.Value(s, "isSale") == true);
			else if (cattype == "CATSTORES")
				found = Filters.Equal(stores, "storeCatID", Filters.Param(p, "catid"));
			else
			{
				var malls = Filters.Equal(stores, "storeCatID", cattype).Select(s => Filters.Text(s, "mallID")).ToList();
				return Filters.Listing(Store.Rows("T_MAS_SHOPPING_MALLS").Where(m => malls.Contains(Filters.Text(m, "compid"))), p, null, null, "shoparea", "shoptitle", "locLat", "locLong");
			}
			return Filters.Listing(found, p, null, null, "shoparea", "storeName", "locLat", "locLong");
		}
	}
}
