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
			IEnumerable<JObject> rows = Store.Rows("T_MAS_BANKS");
			rows = Filters.Equal(rows, "Type", Filters.Param(p, "conType"));
			rows = Filters.Equal(rows, "bankArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "bankName", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "loclat", "loclong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
