// Stand-in for the app's backend: realestateapi, real-estate agents (RealEstate) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class realestateapi
	{
		[Api("realestateapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("RealEstate"), p, null, null, "contentarea", "RETitle", "loclat", "loclong");
		}
	}
}
