// Stand-in for the app's backend: autocarmodelapi, the car models (t_trn_bcn_car_models) of a make.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class autocarmodelapi
	{
		[Api("autocarmodelapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Filters.Equal(Store.Rows("t_trn_bcn_car_models"), "make", Filters.Param(p, "contype")));
		}
	}
}
