/*
 * Holds one enquiry as plain strings plus a posting time and a flag for where it came from. The
 * class has no logic, so any parsing or checks on dates, times or counts happen wherever it is
 * filled or read.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Net;
using Android.OS;

namespace mitaVo
{
	public class T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES
	{

		public string id{ set; get; }
		public string restID{ set; get; }
		public string restName{ set; get; }
		public string restEmail{ set; get; }
		public string restAltEmail{ set; get; }
		public string cusFirstName{ set; get; }
		public string cusLastName{ set; get; }
		public string cusEmail{ set; get; }
		public string cusPhone{ set; get; }
		public string resDate{ set; get; }
		public string resNOP{ set; get; }
		public string resTime{ set; get; }
		public string details{ set; get; }
		public DateTime posteDate{ set; get; }
		public bool fromMobile{ set; get; }
	}
}
