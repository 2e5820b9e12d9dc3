// Stand-in for the app's backend: automakecountapi, how many car models (t_trn_bcn_car_models) a make has.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class automakecountapi
	{
		[Api("automakecountapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string make = Filters.Param(p, "autotype");
			return new JArray(new JObject { { "ID", make }, { "cnt", Filters.Equal(Store.Rows("t_trn_bcn_car_models"), "make", make).Count() } });
		}
	}
}
