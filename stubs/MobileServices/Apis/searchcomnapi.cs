// Stand-in for the app's backend: searchcomnapi, the comnsearch picker's choices: the areas, or the A–Z letters of the names ("searchtype"), of the rows the list it serves
// ("section" SHOP/NIGHTLIFE/SPA, "subsection") gives under that list's other filters; Choices is the picker query it shares with generalsearchapi.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class searchcomnapi
	{
		[Api("searchcomnapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string section = Filters.Param(p, "section"), sub = Filters.Param(p, "subsection");
			var list = new Dictionary<string, string> { { "section", Filters.Param(p, "type") }, { "cid", Filters.Param(p, "searchcuisine") }, { "searchType", sub }, { "conType", sub } };
			if (section == "NIGHTLIFE")
				return Choices("nightlifeapi", list, p, "nlarea", "nlname");
			if (section == "SPA")
				return Choices("hairnbeautyapi", list, p, "contentarea", "contentName");
			if (section != "SHOP")
				return new JArray();
			if (sub == "Department Stores")
				return Choices("shopdepartmentapi", list, p, "shoparea", "shopDepartmentStoreTitle");
			if (sub == "Malls")
				return Choices("shopmallapi", list, p, "shoparea", "shoptitle");
			if (sub == "Super Markets")
				return Choices("shopsupermktapi", list, p, "shoparea", "shopBrandShoptitle");
			return Choices(sub == "SMARTPHONE" || sub == "Books" || sub == "Top-Shopping" ? "shopsmartapi" : "shopcommonapi", list, p, "shoparea", "ShopTitle");
		}

		// The distinct areas, or first letters of the names, of the rows the list's api gives with the list's parameters and its area and A–Z filters, the one being chosen left out.
		public static JToken Choices(string api, Dictionary<string, string> list, IDictionary<string, string> p, string areaColumn, string nameColumn)
		{
			bool alpha = Filters.Param(p, "searchtype") == "alpha";
			list["searchArea"] = alpha ? Filters.Param(p, "searcharea") : "";
			list["searchAlpha"] = alpha ? "" : Filters.Param(p, "searchalpha");
			var items = ApiRegistry.Invoke(api, list).Children<JObject>()
				.Select(r => alpha ? new string(Filters.Text(r, nameColumn).Take(1).ToArray()).ToUpperInvariant() : Filters.Text(r, areaColumn));
			return new JArray(items.Where(s => s != "").Distinct().OrderBy(s => s).Select(s => new JObject { { "searchItem", s } }));
		}
	}
}
