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
			var rows = Filters.Equal(Store.Rows("Medical_Services"), "contentType", Filters.Param(p, "contentType"));
			rows = Filters.Equal(rows, "contentArea", Filters.Param(p, "searchArea"));
			rows = Filters.StartsWith(rows, "contentName", Filters.Param(p, "searchAlpha"));
			return new JArray(Filters.Page(Filters.NearestFirst(rows, p, "loclat", "loclong"), p));
		}
	}
}
