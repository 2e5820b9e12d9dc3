// Stand-in for the app's backend: generalsearchapi, the GiftsSearch picker's choices: the areas, or the A–Z letters of the names ("searchtype"), of the shops of the gift type
// ("giftShopType") of the gift or pet list it serves ("section" Gifts/Pets), under that list's other filter; the list API is the one giftShop or petshops picks for the type.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class generalsearchapi
	{
		static readonly Dictionary<string, string> lists = new Dictionary<string, string> {
			{ "Flowers", "flowerssapi" }, { "Toys", "toysapi" }, { "Perfumes", "perfumesapi" }, { "COSMETICS", "perfumesapi" }, { "Phones", "phonesapi" },
			{ "Pets", "petsapi" }, { "Confectionary", "confectionaryapi" }, { "Jewellery", "jewelleryapi" } };

		[Api("generalsearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string section = Filters.Param(p, "section"), type = Filters.Param(p, "giftShopType"), api;
			if (section == "Pets")
				api = "petsapi";
			else if (section != "Gifts")
				return new JArray();
			else if (!lists.TryGetValue(type, out api))
				api = "commongiftsapi";
			var list = new Dictionary<string, string> { { "contype", type } };
			if (api == "jewelleryapi")
				return searchcomnapi.Choices(api, list, p, "shoparea", "shopJewelleryTitle");
			return searchcomnapi.Choices(api, list, p, "contentArea", "contentName");
		}
	}
}
