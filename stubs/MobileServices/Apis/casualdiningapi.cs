// Stand-in for the app's backend: casualdiningapi, the casual-dining restaurants (t_mas_casual_dining) by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class casualdiningapi
	{
		[Api("casualdiningapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(EatingOut.Restaurants("t_mas_casual_dining", p), p);
		}
	}
}
