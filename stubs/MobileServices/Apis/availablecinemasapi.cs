// Stand-in for the app's backend: availablecinemasapi, the cinemas (T_MAS_CINEMAS) with a screen showing a movie
// (T_MAS_CINEMA_SCREENS, movieid), nearest first and numbered (rno).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class availablecinemasapi
	{
		[Api("availablecinemasapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var showing = Filters.Equal(Store.Rows("T_MAS_CINEMA_SCREENS"), "movieid", Filters.Param(p, "movieid")).Select(r => Filters.Text(r, "cinemaid")).ToList();
			var rows = Store.Rows("T_MAS_CINEMAS").Where(r => showing.Contains(Filters.Text(r, "cinemaid")));
			var result = new JArray();
			foreach (var r in Filters.NearestFirst(rows, p, "loclat", "loclong"))
			{
				r["rno"] = result.Count + 1;
				result.Add(r);
			}
			return result;
		}
	}
}
