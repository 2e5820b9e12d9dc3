// Stand-in for the app's backend: cfnumberplatesearchapi, the number plates for sale (t_trn_numberplate_classifieds) counted by their number of digits.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfnumberplatesearchapi
	{
		[Api("cfnumberplatesearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Store.Rows("t_trn_numberplate_classifieds").GroupBy(r => Filters.Text(r, "vehicle_digits")).OrderBy(g => g.Key)
				.Select(g => new JObject { { "digitNo", g.Key }, { "cnt", g.Count().ToString() }, { "npImage", Filters.Text(g.First(), "npImage") } }));
		}
	}
}
