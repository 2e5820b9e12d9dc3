// The device's part: starts the app's launcher activity on the stand-in device and hands it the user's commands from standard input.
using System;
using Android.StandIn;

class Program
{
	static int Main ()
	{
		if (Environment.GetEnvironmentVariable ("MITAVO_MAIL_PICKUP") == null)
			Environment.SetEnvironmentVariable ("MITAVO_MAIL_PICKUP", System.IO.Path.Combine (System.IO.Path.GetTempPath (), "mitaVo-mail"));
		try {
			Device.Boot (typeof(mitaVo.splashActivity).Assembly);
		} catch (InvalidOperationException e) {
			Console.WriteLine (e.Message);
			return 1;
		}
		Console.Write (Device.Screen ());
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			if (Console.IsInputRedirected) Console.WriteLine ("> " + line);
			Console.Write (Device.Command (line));
		}
		return 0;
	}
}
