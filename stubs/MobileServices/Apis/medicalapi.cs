// Stand-in for the app's backend: medicalapi, the hospitals, clinics, dentists and pharmacies (Medical_Services) by type, area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class medicalapi
	{
		[Api("medicalapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Store.Rows("Medical_Services"), p, "contentType", "contentType", "contentArea", "contentName", "loclat", "loclong");
		}
	}
}
