// Stand-in for the app's backend: furnitureapi, the furniture shops of a type (T_MAS_FURNITURES); Listing is the list query the home, garden and business lists share.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class furnitureapi
	{
		[Api("furnitureapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Listing("T_MAS_FURNITURES", p, "contype");
		}

		// The rows of the type in the type parameter, of the searchArea area and starting with the searchAlpha letter, nearest first, one page.
		public static JToken Listing(string table, IDictionary<string, string> p, string typeParameter)
		{
			var rows = Filters.Equal(Store.Rows(table), "contentType", Filters.Param(p, typeParameter));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "locLat", "locLong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
