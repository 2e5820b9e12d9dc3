// Stand-in for the app's backend: eomenuapi, the dishes that can be ordered online from one restaurant ("compid") of a section; for "eocommon" only a restaurant of sub-section "eoResType".
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class eomenuapi
	{
		[Api("eomenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			if (Filters.Param(p, "section") == "eocommon"
				&& !Filters.Equal(Filters.Equal(Store.Rows("t_mas_eo_common"), "restrID", Filters.Param(p, "compid")), "RESTYPE", Filters.Param(p, "eoResType")).Any())
				return new JArray();
			return new JArray(EatingOut.Menu(p));
		}
	}
}
