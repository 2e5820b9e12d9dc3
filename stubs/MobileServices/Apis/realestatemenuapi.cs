// Stand-in for the app's backend: realestatemenuapi, the services of one real-estate agent ("compid", t_mas_realestate_services_menu) in their order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class realestatemenuapi
	{
		[Api("realestatemenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("t_mas_realestate_services_menu"), "contentID", Filters.Param(p, "compid"));
			return new JArray(rows.OrderBy(r => (int?)Filters.Value(r, "servicepriority") ?? 0));
		}
	}
}
