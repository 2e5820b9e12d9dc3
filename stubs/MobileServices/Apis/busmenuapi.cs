// Stand-in for the app's backend: busmenuapi, the services of one business service (T_MAS_BUSINESS_SERVICES_MENU) in their order.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class busmenuapi
	{
		[Api("busmenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return homemenuapi.Services("T_MAS_BUSINESS_SERVICES_MENU", p);
		}
	}
}
