// Stand-in for the app's backend: shopmallscatcountapi, for each mall (T_MAS_SHOPPING_MALLS) the number of store categories it holds (t_trn_shopping_mall_stores).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shopmallscatcountapi
	{
		[Api("shopmallscatcountapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var stores = Store.Rows("t_trn_shopping_mall_stores");
			return new JArray(Store.Rows("T_MAS_SHOPPING_MALLS").Select(m => new JObject {
				{ "mallID", Filters.Text(m, "compid") },
				{ "mallCatCount", Filters.Equal(stores, "mallID", Filters.Text(m, "compid")).Select(s => Filters.Text(s, "storeCatID")).Distinct().Count() } }));
		}
	}
}
