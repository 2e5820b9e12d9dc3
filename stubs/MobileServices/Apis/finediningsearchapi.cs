// Stand-in for the app's backend: finediningsearchapi, the fine-dining restaurants (T_MAS_RESTAURANTS) by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class finediningsearchapi
	{
		[Api("finediningsearchapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(EatingOut.Restaurants("T_MAS_RESTAURANTS", p), p);
		}
	}
}
