// Stand-in for the app's backend: generaltableapi, the places of one category and sub-category (General_Table), by area and A–Z, nearest first, a page at a time.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class generaltableapi
	{
		[Api("generaltableapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			return Filters.Listing(Filters.Equal(Store.Rows("General_Table"), "My_Main_Category", Filters.Param(p, "maincat")), p, "subcategory", "subcat", "contentArea", "company_Name", "loclat", "loclong");
		}
	}
}
