// Stand-in for the app's backend: InteriorDesignAPI, the interior designers and architects of a type (T_MAS_INTERIOR_ARCHITECTURE).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class InteriorDesignAPI
	{
		[Api("InteriorDesignAPI")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_INTERIOR_ARCHITECTURE"), p, "contentType", "contentType", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
