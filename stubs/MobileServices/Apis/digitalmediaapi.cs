// Stand-in for the app's backend: digitalmediaapi, the digital media firms of a type (T_MAS_DIGITAL_MEDIA_SERVICES).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class digitalmediaapi
	{
		[Api("digitalmediaapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_DIGITAL_MEDIA_SERVICES"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
