// Stand-in for the app's backend: cfautomakelogocountapi, the makes of the classified vehicles of a type (seller_car_details) with their logos (t_mas_auto_makes) and ad counts.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfautomakelogocountapi
	{
		[Api("cfautomakelogocountapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var cars = Filters.Equal(Filters.Equal(Store.Rows("seller_car_details"), "isPreOwned", "False"), "auto_type", Filters.Param(p, "autotype"));
			var makes = Store.Rows("t_mas_auto_makes");
			return new JArray(cars.GroupBy(r => Filters.Text(r, "make")).OrderBy(g => g.Key).Select(g => new JObject {
				{ "makeDesc", g.Key },
				{ "makeLogo", makes.Where(m => Filters.Text(m, "makeDesc") == g.Key).Select(m => Filters.Text(m, "makeLogo")).FirstOrDefault() ?? "" },
				{ "cnt", g.Count() } }));
		}
	}
}
