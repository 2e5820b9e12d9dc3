// Stand-in for the app's backend: commongiftsapi, the gift shops (T_MAS_GIFTS_COMMON) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class commongiftsapi
	{
		[Api("commongiftsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_GIFTS_COMMON"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
