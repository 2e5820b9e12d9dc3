// Stand-in for the app's backend: preownedallcarsapi, the pre-owned vehicles of a type (seller_car_details) a dealer sells, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class preownedallcarsapi
	{
		[Api("preownedallcarsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var cars = Filters.Equal(Filters.Equal(Store.Rows("seller_car_details"), "isPreOwned", "True"), "auto_type", Filters.Param(p, "autoType"));
			return new JArray(Filters.Page(Filters.Equal(cars, "poCompName", Filters.Param(p, "searchMake")), p));
		}
	}
}
