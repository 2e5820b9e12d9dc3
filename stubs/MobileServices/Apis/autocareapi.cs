// Stand-in for the app's backend: autocareapi, the auto care and other automotive services (t_mas_auto_care, shown on mobile) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class autocareapi
	{
		[Api("autocareapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Filters.Equal(Store.Rows("t_mas_auto_care"), "IsMobClient", "True"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
