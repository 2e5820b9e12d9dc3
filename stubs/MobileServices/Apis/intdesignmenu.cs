// Stand-in for the app's backend: intdesignmenu, the services of one interior designer or architect (T_MAS_INTERIOR_ARCHITECTURE_MENU) in their order.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class intdesignmenu
	{
		[Api("intdesignmenu")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return homemenuapi.Services("T_MAS_INTERIOR_ARCHITECTURE_MENU", p);
		}
	}
}
