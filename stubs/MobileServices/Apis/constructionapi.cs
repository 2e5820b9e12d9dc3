// Stand-in for the app's backend: constructionapi, the construction, maintenance and central heating firms of a type (T_MAS_CONSTRUCTION_MAINTENANCE).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class constructionapi
	{
		[Api("constructionapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_CONSTRUCTION_MAINTENANCE"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
