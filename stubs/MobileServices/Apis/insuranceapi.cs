// Stand-in for the app's backend: insuranceapi, insurance companies of a type (Insurance_Services) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class insuranceapi
	{
		[Api("insuranceapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Insurance_Services"), p, "contentType", "conType", "contentArea", "contentName", "loclat", "loclong");
		}
	}
}
