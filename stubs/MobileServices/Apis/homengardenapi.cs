// Stand-in for the app's backend: homengardenapi, the other home and garden services of a type (T_MAS_HOME_IMPROVEMENT_SERVICES).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class homengardenapi
	{
		[Api("homengardenapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_HOME_IMPROVEMENT_SERVICES"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
