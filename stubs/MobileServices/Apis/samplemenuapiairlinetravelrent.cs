// Stand-in for the app's backend: samplemenuapiairlinetravelrent, the services of one business ("compid") of a section ("section"), of its type ("contype") where given, in their order.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class samplemenuapiairlinetravelrent
	{
		static readonly Dictionary<string, string> menus = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
			{ "Travel and tours", "t_mas_Travel_agent_SERVICES_MENU" }, { "book your flight", "T_MAS_Airlines_MENU" }, { "rent a car", "t_mas_RentACar_SERVICES_MENU" },
			{ "Finance", "T_MAS_BANKS_MENU" }, { "Insurance Services", "t_mas_Insurance_services_Menu" }, { "FinLegServices", "T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU" },
			{ "DAY NURSERIES", "T_MAS_DAY_NURSERIES_SERVICES_MENU" }, { "hair and beauty", "T_MAS_HAIR_BEAUTY_MENU" } };

		[Api("samplemenuapiairlinetravelrent")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string table;
			if (!menus.TryGetValue(Filters.Param(p, "section"), out table))
				return new JArray();
			var rows = Filters.Equal(Store.Rows(table), "contentID", Filters.Param(p, "compid"));
			rows = Filters.Equal(rows, "type", Filters.Param(p, "contype"));
			return new JArray(rows.OrderBy(r => (int?)Filters.Value(r, "servicePriority") ?? 0));
		}
	}
}
