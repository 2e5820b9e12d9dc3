// Stand-in for the app's backend: furnitureapi, the furniture shops of a type (T_MAS_FURNITURES).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class furnitureapi
	{
		[Api("furnitureapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_FURNITURES"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
