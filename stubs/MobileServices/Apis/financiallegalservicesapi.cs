// Stand-in for the app's backend: financiallegalservicesapi, financial and legal services of a type (Financial_Legal_Services) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class financiallegalservicesapi
	{
		[Api("financiallegalservicesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Financial_Legal_Services"), p, "contentType", "conType", "contentArea", "contentName", "loclat", "loclong");
		}
	}
}
