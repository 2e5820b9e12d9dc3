// Stand-in for the app's backend: generalsearch, the TransSearch picker's choices for a section's list: the areas, or the A–Z letters of the names, of the rows its list API gives under the other filter.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class generalsearch
	{
		// each section's list API, as its list screen calls it
		static readonly Dictionary<string, string> lists = new Dictionary<string, string> {
			{ "quicklinks", "fuelapi" }, { "Electronics", "electronicsphonesapi" }, { "Digital Media", "digitalmediaapi" }, { "Transport Services", "transservicesapi" },
			{ "Automotives", "automotivesapi" }, { "autocare", "autocareapi" }, { "Furniture", "furnitureapi" }, { "Sports", "sportsapi" } };

		[Api("generalsearch")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string api;
			if (!lists.TryGetValue(Filters.Param(p, "section"), out api))
				return new JArray();
			bool area = Filters.Param(p, "searchtype") == "area";
			string contype = Filters.Param(p, "contype") != "" ? Filters.Param(p, "contype") : Filters.Param(p, "subsection");
			var rows = ApiRegistry.Invoke(api, new Dictionary<string, string> {
				{ "contype", contype }, { "searchArea", area ? "" : Filters.Param(p, "searcharea") }, { "searchAlpha", area ? Filters.Param(p, "searchalpha") : "" } }).Children<JObject>();
			string name = api == "automotivesapi" ? "make" : "contentName";
			var items = area ? rows.Select(r => Filters.Text(r, "contentArea")) : rows.Select(r => Filters.Text(r, name)).Where(n => n != "").Select(n => n.Substring(0, 1).ToUpper());
			return new JArray(items.Where(i => i != "").Distinct().OrderBy(i => i).Select(i => new JObject { { "searchItem", i } }));
		}
	}
}
