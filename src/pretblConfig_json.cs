/*
 * Maps one JSON record of the cfgettelno contract onto properties whose wire names equal their C#
 * names. It covers login fields, calendar and event display switches, mail settings, colour
 * strings and contact details. Because the class carries DataContract, the JSON serializer reads
 * and writes only members marked DataMember, so a new property needs that attribute to be
 * transferred. No getter or setter holds logic, so callers see exactly what was deserialized.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;


namespace mitaVo
{
    [DataContractAttribute(Name="cfgettelno")]
    public class pretblConfig_json
    {   
        [DataMemberAttribute(Name = "id")]
        public string id { get; set; }

        [DataMemberAttribute(Name = "Username")]
        public string Username { get; set; }

        [DataMemberAttribute(Name = "Password")]
        public string Password { get; set; }

        /// <summary>
        /// The bool members are non-nullable. An absent JSON field leaves false, while an explicit
        /// JSON null makes deserialization fail.
        /// </summary>
        [DataMemberAttribute(Name = "bProtect")]
        public bool bProtect { get; set; }

        [DataMemberAttribute(Name = "sCalendarEventsPage")]
        public string sCalendarEventsPage { get; set; }

        [DataMemberAttribute(Name = "bShowCalendar")]
        public bool bShowCalendar { get; set; }

        [DataMemberAttribute(Name = "bEventsPopUp")]
        public bool bEventsPopUp { get; set; }

        [DataMemberAttribute(Name = "bUpcomingEvents")]
        public bool bUpcomingEvents { get; set; }

        /// <summary>
        /// Typed as string despite its prefix, so readers get text and must parse it themselves,
        /// unlike intEmailDays.
        /// </summary>
        [DataMemberAttribute(Name = "intUpcomingEvents")]
        public string  intUpcomingEvents { get; set; }

        [DataMemberAttribute(Name = "bYearlyEvents")]
        public bool bYearlyEvents { get; set; }

        [DataMemberAttribute(Name = "bWeekColumn")]
        public bool bWeekColumn { get; set; }

        [DataMemberAttribute(Name = "sWeekType")]
        public string sWeekType { get; set; }

        [DataMemberAttribute(Name = "bHTMLText")]
        public bool bHTMLText { get; set; }

        [DataMemberAttribute(Name = "bStripHTML")]
        public bool bStripHTML { get; set; }

        [DataMemberAttribute(Name = "bEventDelete")]
        public bool bEventDelete { get; set; }

        [DataMemberAttribute(Name = "bEventEditorName")]
        public bool bEventEditorName { get; set; }

        [DataMemberAttribute(Name = "bEmailer")]
        public bool bEmailer { get; set; }

        /// <summary>
        /// Int32, so a JSON number arrives ready to use and an absent field leaves 0; a JSON null
        /// cannot be stored here.
        /// </summary>
        [DataMemberAttribute(Name = "intEmailDays")]
        public Int32 intEmailDays { get; set; }

        [DataMemberAttribute(Name = "sFrom")]
        public string sFrom { get; set; }

        [DataMemberAttribute(Name = "sAdministratorsEmail")]
        public string sAdministratorsEmail { get; set; }

        [DataMemberAttribute(Name = "sMailRecipient")]
        public string sMailRecipient { get; set; }

        [DataMemberAttribute(Name = "sMailRecipientBCC")]
        public string sMailRecipientBCC { get; set; }

        [DataMemberAttribute(Name = "sMailObject")]
        public string sMailObject { get; set; }

        [DataMemberAttribute(Name = "sMailServerAddress")]
        public string sMailServerAddress { get; set; }

        [DataMemberAttribute(Name = "sFormat")]
        public string sFormat { get; set; }

        /// <summary>
        /// The colour values are kept as raw strings with no format check.
        /// </summary>
        [DataMemberAttribute(Name = "sEventTitleBGColor")]
        public string sEventTitleBGColor { get; set; }

        [DataMemberAttribute(Name = "sEventTitleForeColor")]
        public string sEventTitleForeColor { get; set; }

        [DataMemberAttribute(Name = "sEventWindowBGColor")]
        public string sEventWindowBGColor { get; set; }

        [DataMemberAttribute(Name = "email")]
        public string email { get; set; }
        
        [DataMemberAttribute(Name = "fname")]
        public string fname { get; set; }

        [DataMemberAttribute(Name = "lname")]
        public string lname { get; set; }

        [DataMemberAttribute(Name = "address")]
        public string address { get; set; }

        [DataMemberAttribute(Name = "phone")]
        public string phone { get; set; }

        /// <summary>
        /// Kept as a string rather than DateTime, so no date parsing happens during
        /// deserialization.
        /// </summary>
        [DataMemberAttribute(Name = "join_date")]
        public string join_date { get; set; }
        
        [DataMemberAttribute(Name="flag")]
        public string flag { get; set; }

        [DataMemberAttribute(Name = "mobile")]
        public string mobile { get; set; }

        [DataMemberAttribute(Name = "fax")]
        public string fax { get; set; }
    }
}
