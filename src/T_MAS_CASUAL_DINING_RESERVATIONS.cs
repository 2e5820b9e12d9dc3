/*
 * Plain reservation record in which every field, including resDate and resTime, is held as a
 * public string, so no parsing or validation happens here.
 */
namespace mitaVo
{
	//reservation record
	public class T_MAS_CASUAL_DINING_RESERVATIONS
	{
		public string ID;
		public string restID;
		public string restName;
		public string restEmail;
		public string restAltEmail;
		public string cusFirstName;
		public string cusLastName;
		public string cusEmail;
		public string cusPhone;
		public string resDate;
		public string resNOP;
		public string resTime;
	}
}
