// Stand-in for the app's backend: educationapi, the schools and universities (Education) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class educationapi
	{
		[Api("educationapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Education"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "loclong");
		}
	}
}
