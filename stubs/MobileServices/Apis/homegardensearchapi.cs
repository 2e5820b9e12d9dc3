// Stand-in for the app's backend: homegardensearchapi, the homeNGardenSearch picker's choices for a list: the areas, or the A–Z letters of the names, of the rows its list API gives under the other filter.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class homegardensearchapi
	{
		// each list's API by section (or home-and-garden subsection), as its list screen calls it
		static readonly Dictionary<string, string> lists = new Dictionary<string, string> {
			{ "Attractions", "attractionsapi" }, { "BusinessServices", "busserviceapi" }, { "Banquests", "banquetingapi" },
			{ "InteriorDesign", "InteriorDesignAPI" }, { "Construction", "constructionapi" }, { "HomeAppliance", "homeappapi" },
			{ "shoppingElectronics", "shoppingelectronicsapi" }, { "OthersHomeNGarden", "homengardenapi" },
			{ "Education", "educationapi" }, { "ImportantNos", "impnumberapi" }, { "MedicalServices", "medicalapi" } };

		[Api("homegardensearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string section = Filters.Param(p, "section"), api;
			if (!lists.TryGetValue(section == "homeNgarden" ? Filters.Param(p, "subsection") : section, out api))
				return new JArray();
			bool area = Filters.Param(p, "searchtype") == "area";
			string type = Filters.Param(p, "contenttype");
			var rows = ApiRegistry.Invoke(api, new Dictionary<string, string> {
				{ "contentType", api == "homengardenapi" ? type.Replace(" ", "-") : type },
				{ "searchArea", area ? "" : Filters.Param(p, "searcharea") }, { "searchAlpha", area ? Filters.Param(p, "searchalpha") : "" } }).Children<JObject>();
			var items = area ? rows.Select(r => Filters.Text(r, "contentArea")) : rows.Select(r => Filters.Text(r, "contentName")).Where(n => n != "").Select(n => n.Substring(0, 1).ToUpper());
			return new JArray(items.Where(i => i != "").Distinct().OrderBy(i => i).Select(i => new JObject { { "searchItem", i } }));
		}
	}
}
