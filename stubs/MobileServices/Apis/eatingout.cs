// Stand-in for the app's backend: what the eating-out APIs share, the verified mobile-client restaurants of a table narrowed by area, cuisine and A–Z.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class EatingOut
	{
		public static IEnumerable<JObject> Restaurants(string table, IDictionary<string, string> p)
		{
			var rows = Store.Rows(table).Where(r => (bool?)Filters.Value(r, "IsVerified") == true && (bool?)Filters.Value(r, "IsMobClient") == true);
			rows = Filters.Equal(rows, "restArea", Filters.Param(p, "searchArea"));
			rows = Filters.Equal(rows, "restCuisine", Filters.Param(p, "searchCuisine"));
			return Filters.StartsWith(rows, "restrName", Filters.Param(p, "searchAlpha"));
		}

		// Fine dining (FD) and casual dining (CD) together, as the all-restaurants lists read them.
		public static IEnumerable<JObject> FineAndCasual(IDictionary<string, string> p)
		{
			var fine = Restaurants("T_MAS_RESTAURANTS", p).Select(r => { r["eoMainType"] = "FD"; r["outsidedinning"] = r["outsidedining"]; r["appviewimage"] = r["restImageURL"]; return r; });
			return fine.Concat(Restaurants("t_mas_casual_dining", p).Select(r => { r["eoMainType"] = "CD"; return r; }));
		}

		// The menu items of one restaurant of a section (as the detail pages name it), in menu order.
		public static IEnumerable<JObject> Menu(IDictionary<string, string> p)
		{
			string table;
			if (!menus.TryGetValue(Filters.Param(p, "section"), out table))
				return new JObject[0];
			return Filters.Equal(Store.Rows(table), "restrID", Filters.Param(p, "compid"))
				.OrderBy(r => (int?)Filters.Value(r, "menuTypePriority")).ThenBy(r => (int?)Filters.Value(r, "menuItemPriority"));
		}

		static readonly Dictionary<string, string> menus = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase) {
			{ "finedining", "T_MAS_RESTAURANT_SAMPLE_MENU" }, { "casualdining", "t_mas_casual_dining_sample_menu" }, { "ThemeNights", "t_mas_theme_nights_menu" },
			{ "fastfood", "T_MAS_FAST_FOODS_MENU" }, { "coffeeshop", "t_mas_coffee_shops_menu" }, { "eocommon", "t_mas_eo_common_menu" } };

		// Nearest first from curlat/curlong, then the page startno..endno.
		public static JArray Page(IEnumerable<JObject> rows, IDictionary<string, string> p)
		{
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "locLong"), p));
		}
	}
}
