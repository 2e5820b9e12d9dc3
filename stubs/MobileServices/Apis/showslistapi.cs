// Stand-in for the app's backend: showslistapi, the list form (id, name, image, start date) of the shows on between two dates (showsapi).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class showslistapi
	{
		[Api("showslistapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(showsapi.Between("T_MAS_SHOWS", p).Select(r => new JObject { ["id"] = r["id"], ["ContentName"] = r["ContentName"], ["ContentImageUrl"] = r["ContentImageUrl"], ["ContentStart_Date"] = r["ContentStart_Date"] }));
		}
	}
}
