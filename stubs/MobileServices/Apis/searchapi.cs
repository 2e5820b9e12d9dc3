// Stand-in for the app's backend: searchapi, the choices of the eoSearch picker: the areas, cuisines or first letters ("searchtype") found in the list it serves
// ("section"/"subsection"), that list narrowed by its other filters (searcharea, searchcuisine, searchalpha, its type "ptstype" and "themeday").
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class searchapi
	{
		static readonly Dictionary<string, string> lists = new Dictionary<string, string> {
			{ "EO/Fine Dining", "finediningsearchapi" }, { "EO/Casual Dining", "casualdiningapi" }, { "EO/ALL", "allrestaurantsapi" },
			{ "EO/EOCOMMON", "commonrestaurantsapi" }, { "EO/Fast Foods", "fastfoodssearchapi" }, { "EO/Coffee Shops", "coffeeshopssearchapi" },
			{ "EO/Theme Nights", "themenightdesignapi" }, { "EO/Common", "eocommonapi" }, { "PTS/", "placestostayapi" }, { "RE/", "realestateapi" } };

		[Api("searchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string list, field = Filters.Param(p, "searchtype"), type = Filters.Param(p, "ptstype");
			if (!lists.TryGetValue(Filters.Param(p, "section") + "/" + Filters.Param(p, "subsection"), out list))
				return new JArray();
			var rows = ApiRegistry.Invoke(list, new Dictionary<string, string> {
				{ "searchArea", field == "area" ? "" : Filters.Param(p, "searcharea") },
				{ "searchCuisine", field == "cuisine" ? "" : Filters.Param(p, "searchcuisine") },
				{ "searchAlpha", field == "alpha" ? "" : Filters.Param(p, "searchalpha") },
				{ "searchEOType", type }, { "resType", type }, { "ptstype", type }, { "themeday", Filters.Param(p, "themeday") } }).Children<JObject>();
			var items = rows.Select(r => field == "alpha" ? new string(Column(r, "restrName", "PTSTitle", "RETitle").Take(1).ToArray()).ToUpperInvariant()
				: field == "cuisine" ? Column(r, "restCuisine") : Column(r, "restArea", "contentArea"));
			return new JArray(items.Where(s => s != "").Distinct().OrderBy(s => s).Select(s => new JObject { { "searchItem", s } }));
		}

		// The first of the columns that the row has.
		static string Column(JObject row, params string[] columns)
		{
			return columns.Select(c => Filters.Text(row, c)).FirstOrDefault(s => s != "") ?? "";
		}
	}
}
