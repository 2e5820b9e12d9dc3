// Stand-in for the app's backend: royaloperahouseapi, the opera house (T_MAS_OPERA_HOUSE), nearest first.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class royaloperahouseapi
	{
		[Api("royaloperahouseapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Filters.NearestFirst(Store.Rows("T_MAS_OPERA_HOUSE"), p, "loclat", "loclong"));
		}
	}
}
