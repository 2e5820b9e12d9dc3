// Stand-in for the app's backend: electronicsphonesapi, the electronics shops and services (t_mas_electronicsServices) of a type ("contype") by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class electronicsphonesapi
	{
		[Api("electronicsphonesapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("t_mas_electronicsServices"), p, "contentType", "contype", "contentArea", "contentName", "locLat", "locLong");
		}
	}
}
