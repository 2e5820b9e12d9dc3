// Stand-in for the app's backend: nightlifeapi, the night-life venues of a type (T_MAS_NIGHTLIFE) by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class nightlifeapi
	{
		[Api("nightlifeapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_NIGHTLIFE"), p, "nltype", "searchType", "nlarea", "nlname", "loclat", "loclong");
		}
	}
}
