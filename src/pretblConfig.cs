/*
 * Holds one row of contact and calendar configuration as plain settable properties with no logic.
 * getpretblConfig in preOwnedAutoCFView creates one instance for each item returned by the
 * cfgettelno API, copying every property by name from pretblConfig_json, and keeps the rows in
 * pretblConfigList and staticpretblConfigList.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System.Data.SqlClient;
using Android.Content;


namespace mitaVo
{
    public class pretblConfig
    {
        public string id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool bProtect { get; set; }
        public string sCalendarEventsPage { get; set; }
        public bool bShowCalendar { get; set; }
        public bool bEventsPopUp { get; set; }
        public bool bUpcomingEvents { get; set; }
        /// <summary>
        /// A string, unlike intEmailDays below, which is an int; the copy in getpretblConfig
        /// compiles only while each type matches its pretblConfig_json counterpart.
        /// </summary>
        public string intUpcomingEvents { get; set; }
        public bool bYearlyEvents { get; set; }
        public bool bWeekColumn { get; set; }
        public string sWeekType { get; set; }
        public bool bHTMLText { get; set; }
        public bool bStripHTML { get; set; }
        public bool bEventDelete { get; set; }
        public bool bEventEditorName { get; set; }
        public bool bEmailer { get; set; }
        public int intEmailDays { get; set; }
        public string sFrom { get; set; }
        public string sAdministratorsEmail { get; set; }
        public string sMailRecipient { get; set; }
        public string sMailRecipientBCC { get; set; }
        public string sMailObject { get; set; }
        public string sMailServerAddress { get; set; }
        public string sFormat { get; set; }
        public string sEventTitleBGColor { get; set; }
        public string sEventTitleForeColor { get; set; }
        public string sEventWindowBGColor { get; set; }
        public string email { get; set; }
        public string fname { get; set; }
        public string lname { get; set; }
        public string address { get; set; }
        /// <summary>
        /// Read from the first row by getTelNo when a listing has no telephone number.
        /// </summary>
        public string phone { get; set; }
        public string join_date { get; set; }
        public string flag { get; set; }
        /// <summary>
        /// Read from the first row by getMobileNo when a listing has no mobile number.
        /// </summary>
        public string mobile { get; set; }
        public string fax { get; set; }

    }
    
}
