// Stand-in for the app's backend: shoptestapi, the cinemas (stores of an entertainment category) of the mall "id", each with the mall's title and place and their number.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class shoptestapi
	{
		[Api("shoptestapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string id = Filters.Param(p, "id");
			var mall = Filters.Equal(Store.Rows("T_MAS_SHOPPING_MALLS"), "compid", id).FirstOrDefault();
			var entertainment = Store.Rows("t_mas_shopping_category").Where(c => (bool?)Filters.Value(c, "isEntertain") == true).Select(c => Filters.Text(c, "CatId")).ToList();
			var cinemas = Filters.Equal(Store.Rows("t_trn_shopping_mall_stores"), "mallID", id).Where(s => entertainment.Contains(Filters.Text(s, "storeCatID"))).ToList();
			if (mall == null)
				return new JArray();
			return new JArray(cinemas.Select(s => new JObject {
				{ "id", Filters.Text(s, "id") }, { "mallid", id }, { "cnt", cinemas.Count },
				{ "shoptitle", Filters.Text(mall, "shoptitle") }, { "locLat", Filters.Value(mall, "locLat") }, { "locLong", Filters.Value(mall, "locLong") } }));
		}
	}
}
