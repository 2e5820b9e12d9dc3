// Stand-in for the app's backend: sportsapi, the sports clubs and venues (sports) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class sportsapi
	{
		[Api("sportsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("sports"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
