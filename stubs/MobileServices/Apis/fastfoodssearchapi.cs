// Stand-in for the app's backend: fastfoodssearchapi, the fast-food outlets (t_mas_fast_foods) by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class fastfoodssearchapi
	{
		[Api("fastfoodssearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(EatingOut.Restaurants("t_mas_fast_foods", p), p);
		}
	}
}
