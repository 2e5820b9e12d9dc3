// Stand-in for the app's backend: banqmenuapi, the services of one banquet venue or caterer (T_MAS_BANQUETING_CATERERS_MENU) in their order.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class banqmenuapi
	{
		[Api("banqmenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return homemenuapi.Services("T_MAS_BANQUETING_CATERERS_MENU", p);
		}
	}
}
