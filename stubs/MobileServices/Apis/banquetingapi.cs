// Stand-in for the app's backend: banquetingapi, the banquet venues and caterers of a type (T_MAS_BANQUETING_CATERERS).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class banquetingapi
	{
		[Api("banquetingapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_BANQUETING_CATERERS"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
