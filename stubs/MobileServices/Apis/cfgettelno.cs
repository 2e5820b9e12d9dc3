// Stand-in for the app's backend: cfgettelno, the classified seller (tblConfig) with the e-mail of an ad, for its phone and mobile numbers.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfgettelno
	{
		[Api("cfgettelno")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return new JArray(Filters.Equal(Store.Rows("tblConfig"), "email", Filters.Param(p, "email")));
		}
	}
}
