// Stand-in for the app's backend: cfgettelno, the classified seller (tblConfig) with the e-mail of an ad, for its phone and mobile numbers; an ad with no e-mail has no seller.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class cfgettelno
	{
		[Api("cfgettelno")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			string email = Filters.Param(p, "email");
			return email == "" ? new JArray() : new JArray(Filters.Equal(Store.Rows("tblConfig"), "email", email));
		}
	}
}
