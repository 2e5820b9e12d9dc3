// Stand-in for the app's backend: perfumesapi, the perfume and cosmetics shops (T_MAS_PERFUMES) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class perfumesapi
	{
		[Api("perfumesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_PERFUMES"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
