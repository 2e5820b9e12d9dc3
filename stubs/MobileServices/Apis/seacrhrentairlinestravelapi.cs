// Stand-in for the app's backend: seacrhrentairlinestravelapi, the areas ("searchtype" area, within the chosen letter) or the first letters (alpha, within the chosen area) of a section's list, of its type ("subsection").
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class seacrhrentairlinestravelapi
	{
		// section: table, type column ("" = none), type value (null = the "subsection" parameter), area column, name column
		static readonly Dictionary<string, string[]> sections = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase) {
			{ "Rent a car", new[] { "Rent_a_Car", "", "", "contentArea", "company_name" } },
			{ "Travel", new[] { "Travel_Agent", "subSubCategory", null, "contentArea", "company_Name" } },
			{ "Book Your Flight", new[] { "Airlines", "", "", "contentArea", "AirLineTitle" } },
			{ "Ammusment", new[] { "General_Table", "subcategory", "Amusment Center", "contentArea", "company_Name" } },
			{ "Day Nursery", new[] { "T_MAS_DAY_NURSERIES", "", "", "contentarea", "contentName" } },
			{ "Financial Legal Services", new[] { "Financial_Legal_Services", "contentType", null, "contentArea", "contentName" } },
			{ "Insurance Services", new[] { "Insurance_Services", "contentType", null, "contentArea", "contentName" } },
			{ "Banking", new[] { "T_MAS_BANKS", "Type", null, "bankArea", "bankName" } },
			{ "HairNBeauty", new[] { "T_MAS_HAIR_BEAUTY", "contentType", null, "contentarea", "contentName" } } };

		[Api("seacrhrentairlinestravelapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string[] s;
			if (!sections.TryGetValue(Filters.Param(p, "section"), out s))
				return new JArray();
			IEnumerable<JObject> rows = Store.Rows(s[0]);
			if (s[1] != "")
				rows = Filters.Equal(rows, s[1], s[2] ?? Filters.Param(p, "subsection"));
			IEnumerable<string> items = Filters.Param(p, "searchtype") == "area"
				? Filters.StartsWith(rows, s[4], Filters.Param(p, "searchAlpha")).Select(r => Filters.Text(r, s[3]))
				: Filters.Equal(rows, s[3], Filters.Param(p, "searchArea")).Select(r => Filters.Text(r, s[4]).Substring(0, Math.Min(1, Filters.Text(r, s[4]).Length)).ToUpperInvariant());
			return new JArray(items.Where(i => i != "").Distinct().OrderBy(i => i).Select(i => new JObject { { "searchItem", i } }));
		}
	}
}
