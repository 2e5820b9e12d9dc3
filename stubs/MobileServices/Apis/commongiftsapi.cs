// Stand-in for the app's backend: commongiftsapi, the gift shops (T_MAS_GIFTS_COMMON) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class commongiftsapi
	{
		[Api("commongiftsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return shopdepartmentapi.Listing(Filters.Equal(Store.Rows("T_MAS_GIFTS_COMMON"), "contentType", Filters.Param(p, "contype")), p, "contentArea", "contentName");
		}
	}
}
