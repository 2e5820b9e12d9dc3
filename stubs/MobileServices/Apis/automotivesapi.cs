// Stand-in for the app's backend: automotivesapi, the vehicle dealers of a type (car_dealers, shown on mobile) by area and A–Z of the make, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class automotivesapi
	{
		[Api("automotivesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Filters.Equal(Store.Rows("car_dealers"), "IsMobClient", "True"), p, "description", "contype", "contentArea", "make", "locLat", "locLong");
		}
	}
}
