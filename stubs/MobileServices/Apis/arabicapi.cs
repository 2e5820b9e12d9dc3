// Stand-in for the app's backend: arabicapi, the useful Arabic phrases (arabic_Tel_Numbers) in their mobile order.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class arabicapi
	{
		[Api("arabicapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Store.Rows("arabic_Tel_Numbers").OrderBy(r => (int?)Filters.Value(r, "mobilepriorityNo") ?? 0));
		}
	}
}
