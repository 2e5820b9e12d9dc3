/*
 * Checks the home screen and app-wide behaviour through Phone's text commands. This covers section
 * navigation, footer pages, the Join Us form, the update prompt, location and push notifications,
 * the offline alert, and the actions on a listing's detail page. Some tests change shared state
 * that other tests can see, such as the stored update row, the device location and the online
 * flag. They reset it before returning, and later assertions depend on that. IrishVillage and
 * DepartmentStore reach two fixed detail pages from home, so the listing tests can run the same
 * actions on two different screen layouts.
 */
using System.Linq;
using MobileServices.Backend;
using Newtonsoft.Json.Linq;
using Xunit;

namespace mitaVo.Tests
{
	public class HomeTests
	{
		[Fact]
		public void HomeItemOpensItsSectionWithItsSubSections ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 1");
			Assert.StartsWith ("== commonHome — Shopping", screen);
			Assert.Contains ("[0] Department Stores", screen);
			// A dining entry must not leak into the Shopping section's sub-list.
			Assert.DoesNotContain ("Fine Dining", screen);
		}

		[Fact]
		public void FooterOpensAboutTermsAndPrivacy ()
		{
			Phone.Home ();
			Assert.StartsWith ("== about — About us", Phone.Run ("tap btnAbout"));
			Phone.Home ();
			// Terms and privacy open local .htm pages, so only the page name is checked, not a
			// screen title.
			Assert.Contains ("termsAndConditions.htm", Phone.Run ("tap btnTerms"));
			Phone.Home ();
			Assert.Contains ("privacyPolicy.htm", Phone.Run ("tap btnDisclaimer"));
		}

		[Fact]
		public void JoinUsMailsBothDesks ()
		{
			Phone.Home ();
			int before = Phone.Mails ().Length;
			// The last-name field takes the company here, and the subject is expected to join the
			// two with a space.
			var screen = Phone.Run ("tap btnJoinUs", "type txtFirstName Sara Khan", "type txtLastName Gulf Trading LLC",
				"type txtPhone 0501234567", "type txtEmail sara@gulftrading.ae", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			var sent = Phone.Mails ().Where (m => m.Contains ("Enquiry from Sara Khan Gulf Trading LLC")).ToList ();
			// One submission mails two desks, and the filtered list confirms that both were sent
			// this enquiry.
			Assert.Equal (before + 2, Phone.Mails ().Length);
			Assert.Contains (sent, m => m.Contains ("To: enquiries.desk@mail.example"));
			Assert.Contains (sent, m => m.Contains ("To: partners.desk@mail.example"));
		}

		[Fact]
		public void JoinUsWithEmptyOrBadFieldsSaysWhatIsMissingAndSendsNothing ()
		{
			Phone.Home ();
			int before = Phone.Mails ().Length;
			// Submitting the empty form reports both missing fields in one message.
			var screen = Phone.Run ("tap btnJoinUs", "dialog SUBMIT");
			Assert.Contains ("Name is required", screen);
			Assert.Contains ("Email is required", screen);
			Assert.Contains ("Unable to send.", screen);
			// OK dismisses the error and leaves the form open, so the same fields can be filled
			// and submitted again.
			screen = Phone.Run ("dialog OK", "type txtFirstName Sara", "type txtLastName Gulf", "type txtPhone 050", "type txtEmail not-an-address", "dialog SUBMIT");
			Assert.Contains ("Invalid Email Address", screen);
			// Once a name is typed, only the e-mail error remains.
			Assert.DoesNotContain ("Name is required", screen);
			Assert.Equal (before, Phone.Mails ().Length);
		}

		[Fact]
		public void UpdateDialogOnlyWhenTheStoredVersionDiffers ()
		{
			// Before any row is saved, the stored update row must not trigger the prompt.
			Assert.DoesNotContain ("New Version of See Dubai is found!", Phone.Home ());
			// The saved row has a different versionNo with showAlert set, and its storeURL ends in
			// v=1.2, which the store page opened by btnYes is expected to show.
			Store.Save ("T_MAS_APP_UPDATES", JObject.Parse ("{versionNo: '1.2', isAndroid: true, showAlert: true, updatedDate: '2026-12-01T00:00:00', storeURL: 'https://store.cityguide.example/apps/details?id=com.dalteren.mitaVo&v=1.2'}"));
			// The finally block saves a row with versionNo 1.0 even if an assertion fails, so the
			// prompt does not appear on later Home calls in this or other tests.
			try {
				var screen = Phone.Home ();
				Assert.Contains ("New Version of See Dubai is found!", screen);
				screen = Phone.Run ("tap btnYes");
				Assert.StartsWith ("== OtherApp", screen);
				Assert.Contains ("v=1.2", screen);
			} finally {
				Store.Save ("T_MAS_APP_UPDATES", JObject.Parse ("{versionNo: '1.0', isAndroid: true, showAlert: true, updatedDate: '2026-12-02T00:00:00', storeURL: ''}"));
			}
			// After that row is saved, the prompt no longer appears.
			Assert.DoesNotContain ("New Version of See Dubai is found!", Phone.Home ());
		}

		[Fact]
		public void EnteringAnAreaNotifiesItsDealsAndOpensThem ()
		{
			Phone.Home ();
			// The app answers this position with the Dubai Marina welcome and a deals
			// notification.
			var screen = Phone.Run ("location 25.0805 55.1403");
			Assert.Contains ("Welcome to Dubai Marina — Today's dining deals around the Marina", screen);
			// The newest notification is the last one in the device list.
			int n = Android.StandIn.Device.Notifications.Count - 1;
			screen = Phone.Run ("notification " + n);
			Assert.StartsWith ("== dealsview", screen);
			// The deals screen is opened with the content id carried on its intent.
			Assert.Equal ("Restaurants", Android.StandIn.Device.Top.Intent.GetStringExtra ("contentID"));
			// A second position close to the first raises no new welcome, so entering an area
			// notifies only once.
			screen = Phone.Run ("location 25.0810 55.1410");
			Assert.DoesNotContain ("Welcome to Dubai Marina", screen);
			Phone.Run ("location 25.2048 55.2708");
		}

		[Fact]
		public void PushMessageIsNotifiedAndOpensTodaysDeals ()
		{
			Phone.Home ();
			// Phone.Home registers the device with the hub under a tag that includes Dubai.
			Assert.Contains ("Dubai", WindowsAzure.Messaging.NotificationHub.Tags);
			// The push text becomes the notification's text, and opening it shows today's deals.
			var screen = Phone.Run ("push Half price brunch at the Marina today");
			Assert.Contains ("— Half price brunch at the Marina today", screen);
			int n = Android.StandIn.Device.Notifications.Count - 1;
			screen = Phone.Run ("notification " + n);
			Assert.StartsWith ("== dealsview", screen);
			Assert.Equal ("todaydeals", Android.StandIn.Device.Top.Intent.GetStringExtra ("contentID"));
		}

		[Fact]
		public void OfflineListsSayNoConnectionAndOnlineRestoresThem ()
		{
			Phone.Home ();
			// While offline, opening a section shows the no-data alert in place of the sub-list.
			var screen = Phone.Run ("offline", "item lvcategoriesCustomHome 0");
			Assert.Contains ("Cellular Data is Turned Off", screen);
			Assert.DoesNotContain ("Fine Dining", screen);
			// After OK and back, going online again lets the same section load its sub-list.
			screen = Phone.Run ("dialog OK", "back", "online", "item lvcategoriesCustomHome 0");
			Assert.Contains ("[0] Fine Dining", screen);
		}
		/// <summary>
		/// Returns the detail page reached through home item 2, its first sub-item and entry 1 of
		/// menuCatOutlet, starting from home each time.
		/// </summary>
		static string IrishVillage ()
		{
			Phone.Home ();
			return Phone.Run ("item lvcategoriesCustomHome 2", "item listView1 0", "item menuCatOutlet 1");
		}

		/// <summary>
		/// Returns the detail page reached through home item 1, its first sub-item and entry 0 of
		/// departmentStoreList.
		/// </summary>
		static string DepartmentStore ()
		{
			Phone.Home ();
			return Phone.Run ("item lvcategoriesCustomHome 1", "item listView1 0", "item departmentStoreList 0");
		}

		[Fact]
		public void CallABusinessOpensTheDialer ()
		{
			IrishVillage ();
			// The two listings keep their phone numbers in different formats, and each is passed
			// to the dial intent as written.
			Assert.Contains ("== OtherApp — android.intent.action.VIEW tel:04-2824750", Phone.Run ("tap trPhone"));
			DepartmentStore ();
			Assert.Contains ("== OtherApp — android.intent.action.VIEW tel:04 801 5737", Phone.Run ("tap trPhone"));
		}

		[Fact]
		public void ShareAListingByEmail ()
		{
			IrishVillage ();
			// On this page the share button is reached through btnMaps. On the department store
			// page it is reached through btnFullDetails.
			var screen = Phone.Run ("tap btnMaps", "tap btnShareEmail");
			Assert.StartsWith ("== OtherApp — android.intent.action.SEND", screen);
			Assert.Contains ("SUBJECT=The Irish Village - See Dubai", screen);
			DepartmentStore ();
			screen = Phone.Run ("tap btnFullDetails", "tap email");
			Assert.Contains ("SUBJECT=Gulf Galleria Department Store - See Dubai", screen);
		}

		[Fact]
		public void ShowAListingOnTheMapAndInStreetView ()
		{
			IrishVillage ();
			var screen = Phone.Run ("tap btnCheckin");
			Assert.StartsWith ("== mapView", screen);
			Assert.Contains ("q=loc:25.2416,55.337+(The Irish Village)", screen);
			// The street view link carries the listing's latitude and longitude as query values.
			Assert.Contains ("googleStreetViewMap.cshtml?loclat=25.2416&loclong=55.337", Phone.Run ("tap btnStreetView"));
			DepartmentStore ();
			Assert.Contains ("q=loc:25.1972,55.2744+(Gulf Galleria Department Store)", Phone.Run ("tap btnMap"));
		}

		[Fact]
		public void OpenAListingsWebsiteAndItsAdBanner ()
		{
			var screen = IrishVillage ();
			Assert.Contains ("imgDetailAD ImageView: https://cityguideimages.example/cityguide-container/images/AppNightLife/irishvillage-banner.jpg", screen);
			Assert.StartsWith ("== advtWebBrowser — http://www.irishvillage.example", Phone.Run ("tap trWebsite"));
			// The website row and the ad banner open different addresses in the same in-app
			// browser.
			Assert.StartsWith ("== advtWebBrowser — http://www.irishvillage.example/offers", Phone.Run ("back", "tap imgDetailAD"));
			screen = DepartmentStore ();
			Assert.Contains ("== advtWebBrowser", Phone.Run ("tap trweb"));
		}

		[Fact]
		public void ReturningFromAnotherAppRestartsAtTheSplashButBackDoesNot ()
		{
			IrishVillage ();
			// Coming back from the dialer, which is another app, shows the splash screen.
			Assert.StartsWith ("== splashActivity", Phone.Run ("tap trPhone", "back"));
			// After the wait, back is expected to land on main.
			Assert.StartsWith ("== main", Phone.Run ("wait 6000", "back"));
			IrishVillage ();
			// The website opens inside the app, so back returns straight to the listing without
			// the splash screen.
			Assert.StartsWith ("== nightLifeView", Phone.Run ("tap trWebsite", "back"));
		}
	}
}
