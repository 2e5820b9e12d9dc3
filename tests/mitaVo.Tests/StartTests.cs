using Android.StandIn;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace mitaVo.Tests
{
	public class StartTests
	{
		[Fact]
		public void SplashThenMessagePageThenHomeScreen ()
		{
			Device.Boot (typeof(splashActivity).Assembly);
			var splash = Device.Screen ();
			Assert.StartsWith ("== splashActivity", splash);
			Assert.Contains ("FETCHING DATA PLEASE WAIT", splash);

			var message = Device.Command ("wait 6000");
			Assert.StartsWith ("== advtWebBrowser", message);
			Assert.Contains ("downloadmessage.cshtml?city=Dubai", message);

			var home = Device.Command ("back");
			Assert.StartsWith ("== main", home);
			Assert.Contains ("[0] EATING OUT", home);
			Assert.Contains ("[31] ATTRACTIONS", home);
		}
	}
}
