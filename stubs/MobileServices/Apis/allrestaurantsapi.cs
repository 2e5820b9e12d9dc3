// Stand-in for the app's backend: allrestaurantsapi, the fine-dining and casual-dining restaurants together by area, cuisine and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class allrestaurantsapi
	{
		[Api("allrestaurantsapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return EatingOut.Page(EatingOut.FineAndCasual(p), p);
		}
	}
}
