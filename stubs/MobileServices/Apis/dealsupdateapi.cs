// Stand-in for the app's backend: dealsupdateapi, records that a deal (T_MAS_DEALS, idNo) was opened on a device type (android or ios).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class dealsupdateapi
	{
		[Api("dealsupdateapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			JObject deal = Filters.Equal(Store.Rows("T_MAS_DEALS"), "id", Filters.Param(p, "idNo")).FirstOrDefault();
			if (deal == null)
				return new JObject();
			string seen = Filters.Param(p, "deviceType") == "ios" ? "iosNoSeen" : "androidNoSeen";
			deal[seen] = ((int?)Filters.Value(deal, seen) ?? 0) + 1;
			return Store.Save("T_MAS_DEALS", deal);
		}
	}
}
