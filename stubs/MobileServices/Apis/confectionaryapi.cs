// Stand-in for the app's backend: confectionaryapi, the confectioners (T_MAS_CONFECTIONERY) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class confectionaryapi
	{
		[Api("confectionaryapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_CONFECTIONERY"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
