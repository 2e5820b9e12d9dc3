// Stand-in for the app's backend: travelagentapi, travel agents and tour operators of a type (Travel_Agent) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class travelagentapi
	{
		[Api("travelagentapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Travel_Agent"), p, "subSubCategory", "conType", "contentArea", "company_Name", "loclat", "loclong");
		}
	}
}
