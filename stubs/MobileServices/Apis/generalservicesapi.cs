// Stand-in for the app's backend: generalservicesapi, the services / products menu of one listed business of a section (T_MAS_GENERAL_SERVICES_MENU), in menu order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class generalservicesapi
	{
		[Api("generalservicesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_GENERAL_SERVICES_MENU"), "section", Filters.Param(p, "section"));
			rows = Filters.Equal(rows, "restrID", Filters.Param(p, "contentid"));
			rows = Filters.Equal(rows, "contype", Filters.Param(p, "contype"));
			return new JArray(rows.OrderBy(r => (int)r["menuTypePriority"]).ThenBy(r => (int)r["menuItemPriority"]));
		}
	}
}
