// Stand-in for the app's backend: daynurseryapi, the day nurseries (T_MAS_DAY_NURSERIES) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class daynurseryapi
	{
		[Api("daynurseryapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_DAY_NURSERIES"), p, null, null, "contentarea", "contentName", "loclat", "loclong");
		}
	}
}
