// Stand-in for the app's backend: townshipmembersapi, the residents of a township ("township") who may order online from one restaurant ("compid") of a section ("section").
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend.Apis
{
	public static class townshipmembersapi
	{
		[Api("townshipmembersapi")]
		public static JToken Handle(IDictionary<string, string> p)
		{
			var rows = Filters.Equal(Store.Rows("t_mas_township_member_details"), "restrID", Filters.Param(p, "compid"));
			rows = Filters.Equal(rows, "sectionName", Filters.Param(p, "section"));
			return new JArray(Filters.Equal(rows, "townshipName", Filters.Param(p, "township")));
		}
	}
}
