// Stand-in for the app's backend: cfautoapi, the classified vehicles of a type (seller_car_details) by make and year, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfautoapi
	{
		[Api("cfautoapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var cars = Filters.Equal(Filters.Equal(Store.Rows("seller_car_details"), "isPreOwned", "False"), "auto_type", Filters.Param(p, "autoType"));
			cars = Filters.Equal(Filters.Equal(cars, "make", Filters.Param(p, "searchMake")), "year", Filters.Param(p, "searchMakeYear"));
			return new JArray(Filters.Page(cars, p));
		}
	}
}
