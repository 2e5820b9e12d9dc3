// Stand-in for the app's backend: preowneddealersapi, a pre-owned car dealer (t_mas_preowned_cardealers) by its id.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class preowneddealersapi
	{
		[Api("preowneddealersapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Filters.Equal(Store.Rows("t_mas_preowned_cardealers"), "id", Filters.Param(p, "pocompid")));
		}
	}
}
