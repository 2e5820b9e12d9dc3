// Stand-in for the app's backend: eosamplemenuapi, the sample menu of one restaurant ("compid") of an eating-out section ("section").
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class eosamplemenuapi
	{
		[Api("eosamplemenuapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(EatingOut.Menu(p));
		}
	}
}
