// Stand-in for the app's backend: exhibitionlistapi, the list form (id, name, image, start date) of the exhibitions on between two dates.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class exhibitionlistapi
	{
		[Api("exhibitionlistapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(showsapi.Between("T_MAS_DUBAI_EXHIBITION", p).Select(r => new JObject { ["id"] = r["id"], ["ContentName"] = r["ContentName"], ["ContentImageUrl"] = r["ContentImageUrl"], ["ContentStart_Date"] = r["ContentStart_Date"] }));
		}
	}
}
