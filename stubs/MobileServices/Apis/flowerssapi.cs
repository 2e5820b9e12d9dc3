// Stand-in for the app's backend: flowerssapi, the florists (T_MAS_FLORISTS) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class flowerssapi
	{
		[Api("flowerssapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_FLORISTS"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
