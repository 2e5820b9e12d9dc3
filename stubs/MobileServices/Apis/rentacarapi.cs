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
			return Filters.Listing(Store.Rows("Rent_a_Car"), p, null, null, "contentArea", "company_name", "locLat", "locLong");
		}
	}
}
