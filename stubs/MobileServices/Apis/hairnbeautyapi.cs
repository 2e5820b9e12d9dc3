// Stand-in for the app's backend: hairnbeautyapi, the hair, beauty, spa and gym businesses (T_MAS_HAIR_BEAUTY) of one type, by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class hairnbeautyapi
	{
		[Api("hairnbeautyapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("T_MAS_HAIR_BEAUTY"), "contentType", Filters.Param(p, "conType"));
			rows = Filters.Equal(rows, "contentarea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "loclat", "loclong"), p));
		}
	}
}
