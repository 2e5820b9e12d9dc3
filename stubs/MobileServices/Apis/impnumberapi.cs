// Stand-in for the app's backend: impnumberapi, the important numbers and classes (Tel_Numbers) of one type, by A–Z, in their priority order, a page at a time.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class impnumberapi
	{
		[Api("impnumberapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("Tel_Numbers"), "ContentType", Filters.Param(p, "contentType"));
			rows = Filters.StartsWith(rows, "ContentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(rows.OrderBy(r => (int)r["PriorityNo"]), p));
		}
	}
}
