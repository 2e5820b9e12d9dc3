// Stand-in for the app's backend: bookyourflightapi, airlines (Airlines) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class bookyourflightapi
	{
		[Api("bookyourflightapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Airlines"), p, null, null, "contentArea", "AirLineTitle", "loclat", "loclong");
		}
	}
}
