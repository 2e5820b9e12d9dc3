// Stand-in for the app's backend: transservicesapi, the transport services of a type (T_MAS_TRANSPORT_SERVICES).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class transservicesapi
	{
		[Api("transservicesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_TRANSPORT_SERVICES"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
