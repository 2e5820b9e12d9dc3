// Stand-in for the app's backend: homemenuapi, the services of one home improvement business (T_MAS_HOME_IMPROVEMENT_SERVICES_MENU) in their order; Services is the query the other service menus share.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class homemenuapi
	{
		[Api("homemenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Services("T_MAS_HOME_IMPROVEMENT_SERVICES_MENU", p);
		}

		// The services of the business contentID of type contentType, by servicePriority.
		public static JToken Services(string table, IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows(table), "type", Filters.Param(p, "contentType"));
			rows = Filters.Equal(rows, "contentId", Filters.Param(p, "contentID"));
			return new JArray(rows.OrderBy(r => (int)Filters.Value(r, "servicePriority")));
		}
	}
}
