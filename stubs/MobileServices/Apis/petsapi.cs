// Stand-in for the app's backend: petsapi, the pet shops, vets and groomers (T_MAS_Gifts_pet) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class petsapi
	{
		[Api("petsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("T_MAS_Gifts_pet"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
