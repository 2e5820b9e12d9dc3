// Stand-in for the app's backend: exhibitionapi, the Dubai exhibitions (T_MAS_DUBAI_EXHIBITION) on between two dates (mm, mn as MM/dd/yyyy).
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class exhibitionapi
	{
		[Api("exhibitionapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(showsapi.Between("T_MAS_DUBAI_EXHIBITION", p));
		}
	}
}
