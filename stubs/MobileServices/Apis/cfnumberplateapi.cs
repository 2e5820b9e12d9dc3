// Stand-in for the app's backend: cfnumberplateapi, the number plates for sale (t_trn_numberplate_classifieds) with a number of digits.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfnumberplateapi
	{
		[Api("cfnumberplateapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Filters.Equal(Store.Rows("t_trn_numberplate_classifieds"), "vehicle_digits", Filters.Param(p, "npDigit")));
		}
	}
}
