// Stand-in for the app's backend: coffeeshopssearchapi, the coffee shops (t_mas_cofee_shops) by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class coffeeshopssearchapi
	{
		[Api("coffeeshopssearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(EatingOut.Restaurants("t_mas_cofee_shops", p), p);
		}
	}
}
