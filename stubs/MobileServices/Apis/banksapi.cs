// Stand-in for the app's backend: banksapi, banks and exchange houses of a type (T_MAS_BANKS) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class banksapi
	{
		[Api("banksapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_BANKS"), p, "Type", "conType", "bankArea", "bankName", "loclat", "loclong");
		}
	}
}
