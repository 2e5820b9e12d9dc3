/*
 * Defines the data contract for a settings record read or written by the DataContract serializers.
 * Each property maps to the key given in its DataMember name, and a key absent from the input
 * leaves the property at its default of null, false or zero.
 */
using System.Runtime.Serialization;

namespace mitaVo
{
	/// <summary>
	/// The serializer uses this contract name rather than the class name, so renaming the class
	/// does not change the wire format.
	/// </summary>
	[DataContractAttribute(Name="cfgettelno")]
	public class tblConfig_json
	{
		/// <summary>
		/// Matching is by these exact, case-sensitive names, so changing a Name string breaks
		/// reading existing data while renaming the property does not.
		/// </summary>
		[DataMember(Name="id")]
		public string id{ get; set;}
		[DataMember(Name="Username")]
		public string Username{ get; set;}
		[DataMember(Name="Password")]
		public string Password{ get; set;}
		[DataMember(Name="bProtect")]
		public bool bProtect{ get; set;}
		[DataMember(Name="sCalendarEventsPage")]
		public string sCalendarEventsPage{ get; set;}
		[DataMember(Name="bShowCalendar")]
		public bool bShowCalendar{ get; set;}
		[DataMember(Name="bEventsPopUp")]
		public bool bEventsPopUp{ get; set;}
		[DataMember(Name="bUpcomingEvents")]
		public bool bUpcomingEvents{ get; set;}
		/// <summary>
		/// Unlike intEmailDays, this count is declared as a string, so it is kept as the received
		/// text and callers must convert it themselves.
		/// </summary>
		[DataMember(Name="intUpcomingEvents")]
		public string intUpcomingEvents{ get; set;}
		[DataMember(Name="bYearlyEvents")]
		public bool bYearlyEvents{ get; set;}
		[DataMember(Name="bWeekColumn")]
		public bool bWeekColumn{ get; set;}
		[DataMember(Name="sWeekType")]
		public string sWeekType{ get; set;}
		[DataMember(Name="bHTMLText")]
		public bool bHTMLText{ get; set;}
		[DataMember(Name="bStripHTML")]
		public bool bStripHTML{ get; set;}
		[DataMember(Name="bEventDelete")]
		public bool bEventDelete{ get; set;}
		[DataMember(Name="bEventEditorName")]
		public bool bEventEditorName{ get; set;}
		[DataMember(Name="bEmailer")]
		public bool bEmailer{ get; set;}
		[DataMember(Name="intEmailDays")]
		public int intEmailDays{ get; set;}
		[DataMember(Name="sFrom")]
		public string sFrom{ get; set;}
		[DataMember(Name="sAdministratorsEmail")]
		public string sAdministratorsEmail{ get; set;}
		[DataMember(Name="sMailRecipient")]
		public string sMailRecipient{ get; set;}
		[DataMember(Name="sMailRecipientBCC")]
		public string sMailRecipientBCC{ get; set;}
		[DataMember(Name="sMailObject")]
		public string sMailObject{ get; set;}
		[DataMember(Name="sMailServerAddress")]
		public string sMailServerAddress{ get; set;}
		[DataMember(Name="sFormat")]
		public string sFormat{ get; set;}
		[DataMember(Name="sEventTitleBGColor")]
		public string sEventTitleBGColor{ get; set;}
		[DataMember(Name="sEventTitleForeColor")]
		public string sEventTitleForeColor{ get; set;}
		[DataMember(Name="sEventWindowBGColor")]
		public string sEventWindowBGColor{ get; set;}
		/// <summary>
		/// From here on, the members hold a person's contact details alongside the calendar and
		/// mail settings above.
		/// </summary>
		[DataMember(Name="email")]
		public string  email{ get; set;}
		[DataMember(Name="fname")]
		public string  fname{ get; set;}
		[DataMember(Name="lname")]
		public string  lname{ get; set;}
		[DataMember(Name="address")]
		public string  address{ get; set;}
		[DataMember(Name="phone")]
		public string  phone{ get; set;}
		[DataMember(Name="join_date")]
		public string  join_date{ get; set;}
		[DataMember(Name="flag")]
		public string  flag{ get; set;}
		[DataMember(Name="mobile")]
		public string  mobile{ get; set;}
		[DataMember(Name="fax")]
		public string  fax{ get; set;}
		
	}
}
