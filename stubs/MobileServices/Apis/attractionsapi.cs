// Stand-in for the app's backend: attractionsapi, the attractions (T_MAS_ATTRACTIONS) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class attractionsapi
	{
		[Api("attractionsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_ATTRACTIONS"), p, "contenttype", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
