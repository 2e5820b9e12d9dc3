// Stand-in for the app's backend: phonesapi, the phone shops (T_MAS_PHONES) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class phonesapi
	{
		[Api("phonesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_PHONES"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
