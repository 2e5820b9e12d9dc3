// Stand-in for the app's backend: eocommonapi, the restaurants of one other eating-out sub-section (t_mas_eo_common.RESTYPE) by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class eocommonapi
	{
		[Api("eocommonapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(Filters.Equal(EatingOut.Restaurants("t_mas_eo_common", p), "RESTYPE", Filters.Param(p, "resType")), p);
		}
	}
}
