// Stand-in for the app's backend: cfautosearchspinnerapi, the makes or the years of the classified vehicles of a type (seller_car_details).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfautosearchspinnerapi
	{
		[Api("cfautosearchspinnerapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var cars = Filters.Equal(Filters.Equal(Store.Rows("seller_car_details"), "isPreOwned", "False"), "auto_type", Filters.Param(p, "autotype"));
			var items = Filters.Param(p, "spinnertype") == "year"
				? cars.Select(r => Filters.Text(r, "year")).Distinct().OrderByDescending(v => v)
				: cars.Select(r => Filters.Text(r, "make")).Distinct().OrderBy(v => v);
			return new JArray(items.Select(v => new JObject { { "spinnerItem", v } }));
		}
	}
}
