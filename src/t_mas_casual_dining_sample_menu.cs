/*
 * Two shapes of a sample menu row with the same members: a plain table model and an API result
 * marked as data contract "eosamplemenuapi". Each DataMember name equals its property name, so
 * serialized keys match the C# names exactly.
 */
using System.Runtime.Serialization;

namespace mitaVo
{
	//sample menu table
	public class t_mas_casual_dining_sample_menu
	{
		public string ID { get; set; }
		/// <summary>
		/// The restaurant key is an int here, while ID and the reservation record's restID are
		/// strings.
		/// </summary>
		public int restrID { get; set; }
		public string menuTitle { get; set; }
		public string menuName { get; set; }
		/// <summary>
		/// Price is text, so it is shown as stored with no numeric formatting.
		/// </summary>
		public string menuPrice { get; set; }
		public int priority { get; set; }
		public string menuDesc { get; set; }
		public string menuSecDesc { get; set; }
		public string menuType { get; set; }
		public int menuTypePriority { get; set; }
		public int menuItemPriority { get; set; }
	}

	//sample menu api result
	[DataContract(Name = "eosamplemenuapi")]
	public class t_mas_casual_dining_sample_menu_json
	{
		/// <summary>
		/// The explicit name pins the serialized key, so renaming the property would not change the
		/// wire format.
		/// </summary>
		[DataMember(Name = "ID")]
		public string ID { get; set; }

		[DataMember(Name = "restrID")]
		public int restrID { get; set; }

		[DataMember(Name = "menuTitle")]
		public string menuTitle { get; set; }

		[DataMember(Name = "menuName")]
		public string menuName { get; set; }

		[DataMember(Name = "menuPrice")]
		public string menuPrice { get; set; }

		[DataMember(Name = "priority")]
		public int priority { get; set; }

		[DataMember(Name = "menuDesc")]
		public string menuDesc { get; set; }

		[DataMember(Name = "menuSecDesc")]
		public string menuSecDesc { get; set; }

		[DataMember(Name = "menuType")]
		public string menuType { get; set; }

		[DataMember(Name = "menuTypePriority")]
		public int menuTypePriority { get; set; }

		[DataMember(Name = "menuItemPriority")]
		public int menuItemPriority { get; set; }
	}
}
