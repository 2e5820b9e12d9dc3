/*
 * Holds one restaurant record as a flat set of public auto-properties with no logic, validation or
 * serialization attributes. Any serializer that maps by property name therefore sees the C# names
 * exactly as written. It has the same properties, with matching types, as t_mas_eo_common_json.
 */
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
	public class t_mas_eo_common
	{
		public string id { get; set; }

		/// <summary>
		/// A float stores whole numbers exactly only up to 16,777,216 (2^24). Above that,
		/// neighbouring IDs can round to the same value: 16,777,217 reads back as 16,777,216.
		/// </summary>
		public float restrID { get; set; }

		public string restrName { get; set; }

		public string restCuisine { get; set; }

		public string restArea { get; set; }

		public string restVenue { get; set; }

		public string restLocation { get; set; }

		public string restDescription { get; set; }

		public string Fax_no { get; set; }

		public string Tel_no { get; set; }

		public string restEmail { get; set; }

		public string restHours { get; set; }

		public string restImageURL { get; set; }

		public string restLogoImageURL { get; set; }

		public string restDeals { get; set; }

		public string restContacts { get; set; }

		/// <summary>
		/// This is a float, while Mob_priorityNo is an int. Copying this value into Mob_priorityNo
		/// needs an explicit cast, which truncates toward zero (2.7 becomes 2).
		/// </summary>
		public float priorityNo { get; set; }

		public string restAltEmail { get; set; }

		public string restwebsite { get; set; }

		public string restGMapIframe { get; set; }

		public bool IsVerified { get; set; }

		public bool IsClient { get; set; }

		public string bannerImage { get; set; }

		public string sideImage { get; set; }

		public string bannerLinkURL { get; set; }

		public bool IsMobClient { get; set; }

		public int Mob_priorityNo { get; set; }

		public string apprestHours { get; set; }

		public string apprestImageURL { get; set; }

		public string mobRestImageURL { get; set; }

		/// <summary>
		/// The coordinates are doubles, unlike the float IDs, so they keep about 15 to 16
		/// significant digits.
		/// </summary>
		public double locLat { get; set; }

		public double locLong { get; set; }

		public string restKeyword { get; set; }

		public string resDesc { get; set; }

		public string RESTYPE { get; set; }

		/// <summary>
		/// These flags are strings, not bools like IsVerified or bar. Nothing in this class
		/// restricts which values they hold.
		/// </summary>
		public string breakfast { get; set; }

		public string outsidedinning { get; set; }

		public string Veg { get; set; }

		public string Wine { get; set; }

		public string bookessential { get; set; }

		public string Latehrs { get; set; }

		public string SundayOpen { get; set; }

		public string TheatreAva { get; set; }

		public string PriDinAVa { get; set; }

		public string ACAva { get; set; }

		public string UnderAVa { get; set; }

		public bool interestview { get; set; }

		public string postalcode { get; set; }

		public bool OrderOnline { get; set; }

		public bool bar { get; set; }

		public string restReservedName { get; set; }

		public bool isrestreserved { get; set; }
	}
}
