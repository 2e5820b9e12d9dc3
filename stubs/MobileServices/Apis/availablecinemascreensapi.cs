// Stand-in for the app's backend: availablecinemascreensapi, the cinema screens showing a movie (T_MAS_CINEMA_SCREENS, movieid) with their show times.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class availablecinemascreensapi
	{
		[Api("availablecinemascreensapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_CINEMA_SCREENS"), "movieid", Filters.Param(p, "movieid"));
			return new JArray(rows.OrderBy(r => (int)r["cinemaid"]).ThenBy(r => Filters.Text(r, "screenname")));
		}
	}
}
