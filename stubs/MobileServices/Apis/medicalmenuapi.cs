// Stand-in for the app's backend: medicalmenuapi, the services (T_MAS_MEDICAL_SERVICES_MENU) of one business.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class medicalmenuapi
	{
		[Api("medicalmenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_MEDICAL_SERVICES_MENU"), "contentID", Filters.Param(p, "contentID"));
			rows = Filters.Equal(rows, "type", Filters.Param(p, "contentType"));
			return new JArray(rows.OrderBy(r => (string)r["servicePriority"]));
		}
	}
}
