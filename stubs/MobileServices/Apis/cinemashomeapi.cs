// Stand-in for the app's backend: cinemashomeapi, the movies now showing or coming soon (T_MAS_MOVIES, iscomingsoon TRUE/FALSE) by name.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cinemashomeapi
	{
		[Api("cinemashomeapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_MOVIES"), "iscomingsoon", Filters.Param(p, "iscomingsoon"));
			return new JArray(rows.OrderBy(r => Filters.Text(r, "moviename")));
		}
	}
}
