// Stand-in for the app's backend: placestostayapi, places to stay of a type (places_to_stay) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class placestostayapi
	{
		[Api("placestostayapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("places_to_stay"), p, "PTSType", "ptstype", "contentArea", "PTSTitle", "locLat", "locLong");
		}
	}
}
