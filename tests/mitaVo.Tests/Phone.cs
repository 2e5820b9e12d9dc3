using System;
using System.IO;
using Android.StandIn;

namespace mitaVo.Tests
{
	/// <summary>The app on the stand-in device, started once for the test run: commands as a user gives them on the launcher.</summary>
	public static class Phone
	{
		/// <summary>
		/// The process id keeps separate test runs from reading each other's mail files.
		/// </summary>
		public static readonly string MailFolder = Path.Combine (Path.GetTempPath (), "mitaVo-test-mail-" + Environment.ProcessId);
		static bool _booted;
		/// <summary>What the screen showed at the start: the splash, the message page after 6 s, the home screen after back.</summary>
		public static string Splash, MessagePage, StartHome;

		/// <summary>Starts the app if needed and goes home: the splash, the message page, then back to the home screen.</summary>
		public static string Home ()
		{
			if (!_booted) {
				// This is set before the boot so that the app started by it can pick up the
				// folder.
				Environment.SetEnvironmentVariable ("MITAVO_MAIL_PICKUP", MailFolder);
				Device.Boot (typeof(splashActivity).Assembly);
				Splash = Checked ("boot", Device.Screen ());
				// The message page is the screen shown once the six seconds after the splash have
				// passed.
				MessagePage = Run ("wait 6000");
				_booted = true;
				// The fields are filled only on the first call. Later callers see the screens of
				// that one boot, whichever test caused it.
				return StartHome = Run ("back");
			}
			// After the boot, going home is a restart of main and not a new boot, so the splash is
			// not shown again.
			return Run ("start main");
		}

		/// <summary>Runs the commands in turn and returns the screen after the last one.</summary>
		public static string Run (params string[] commands)
		{
			string screen = null;
			foreach (var c in commands) screen = Checked (c, Device.Command (c));
			return screen;
		}

		/// <summary>The screen, or an exception where the command was refused or the app threw.</summary>
		static string Checked (string command, string screen)
		{
			// A refusal comes back as a leading "error:". An exception in the app shows up inside
			// the screen text as "[device] error:".
			if (screen.StartsWith ("error:") || screen.Contains ("[device] error:")) throw new InvalidOperationException (command + " -> " + screen);
			return screen;
		}

		/// <summary>The mails sent so far, each as its raw text.</summary>
		public static string[] Mails ()
		{
			// Before the first mail the folder may not exist, and then the count is 0. Tests
			// compare counts taken before and after an action.
			return Directory.Exists (MailFolder) ? Array.ConvertAll (Directory.GetFiles (MailFolder, "*.eml"), File.ReadAllText) : new string[0];
		}
	}
}
