// Stand-in for the app's backend: rentacarapi, car-rental companies (Rent_a_Car) by area, A-Z letter, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class rentacarapi
	{
		[Api("rentacarapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			IEnumerable<JObject> rows = Store.Rows("Rent_a_Car");
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "company_name", Filters.Param(p, "searchAlpha"));
			rows = Filters.NearestFirst(rows, p, "locLat", "locLong");
			return new JArray(Filters.Page(rows, p));
		}
	}
}
