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
			var rows = Filters.Equal(Filters.Equal(Store.Rows("car_dealers"), "IsMobClient", "True"), "description", Filters.Param(p, "contype"));
			rows = Filters.StartsWith(Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea")), "make", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "locLat", "locLong"), p));
		}
	}
}
