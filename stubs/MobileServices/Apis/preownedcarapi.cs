// Stand-in for the app's backend: preownedcarapi, the pre-owned car dealers (t_mas_preowned_cardealers) with their logos, in their mobile order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class preownedcarapi
	{
		[Api("preownedcarapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Store.Rows("t_mas_preowned_cardealers").OrderBy(r => (int)r["Mob_priorityNo"])
				.Select(r => new JObject { { "pocompid", int.Parse(Filters.Text(r, "id")) }, { "make", r["dealer"] }, { "makeLogoURL", r["mobileLogo"] } }));
		}
	}
}
