// Stand-in for the app's backend: toysapi, the toy shops (T_MAS_TOYS) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class toysapi
	{
		[Api("toysapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_TOYS"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
