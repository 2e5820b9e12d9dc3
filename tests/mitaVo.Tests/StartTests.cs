/*
 * Checks the three screens Phone recorded on its first Home: the splash, the message page and the
 * home list. The assembly attribute here makes all tests run one at a time on that one shared app.
 */
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace mitaVo.Tests
{
	public class StartTests
	{
		[Fact]
		public void SplashThenMessagePageThenHomeScreen ()
		{
			// If another test booted first, the fields below still hold that first boot's screens,
			// since Home records them only once.
			Phone.Home ();
			Assert.StartsWith ("== splashActivity", Phone.Splash);
			Assert.Contains ("FETCHING DATA PLEASE WAIT", Phone.Splash);
			Assert.StartsWith ("== advtWebBrowser", Phone.MessagePage);
			// The message page is a web page loaded for the city Dubai.
			Assert.Contains ("downloadmessage.cshtml?city=Dubai", Phone.MessagePage);
			Assert.StartsWith ("== main", Phone.StartHome);
			Assert.Contains ("[0] EATING OUT", Phone.StartHome);
			// The home list runs from item 0 to item 31.
			Assert.Contains ("[31] ATTRACTIONS", Phone.StartHome);
		}
	}
}
