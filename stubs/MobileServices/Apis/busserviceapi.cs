// Stand-in for the app's backend: busserviceapi, the business services of a type (T_MAS_BUSINESS_SERVICES).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class busserviceapi
	{
		[Api("busserviceapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_BUSINESS_SERVICES"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
