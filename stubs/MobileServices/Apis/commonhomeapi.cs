// Stand-in for the app's backend: commonhomeapi, the sub-sections of a home section (T_MAS_SUB_SECTIONS) in their mobile order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class commonhomeapi
	{
		[Api("commonhomeapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_SUB_SECTIONS"), "sectiontype", Filters.Param(p, "section"))
				.Where(r => (bool)r["isandclient"])
				.OrderBy(r => (int)r["mob_priorityno"]);
			return new JArray(rows);
		}
	}
}
