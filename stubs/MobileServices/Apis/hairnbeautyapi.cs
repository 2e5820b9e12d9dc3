// Stand-in for the app's backend: hairnbeautyapi, the hair, beauty, spa and gym businesses (T_MAS_HAIR_BEAUTY) of one type, by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class hairnbeautyapi
	{
		[Api("hairnbeautyapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_HAIR_BEAUTY"), p, "contentType", "conType", "contentarea", "contentName", "loclat", "loclong");
		}
	}
}
