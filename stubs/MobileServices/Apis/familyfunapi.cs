// Stand-in for the app's backend: familyfunapi, the family fun places (Family_Fun) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class familyfunapi
	{
		[Api("familyfunapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Family_Fun"), p, null, null, "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
