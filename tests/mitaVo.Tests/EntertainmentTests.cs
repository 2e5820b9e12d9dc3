/*
 * Walks the entertainment sections by scripted phone commands: night life, daily deals, cinemas,
 * shows, exhibitions, events and the opera house. Each test checks the screens, and some also
 * check stored rows and mails. Item finds a list entry by its visible text and builds the tap
 * command from the index printed before it, so tests survive distance-based reordering. Seen reads
 * a deal's click counter from the store so a test can compare it before and after a tap. Month is
 * fixed when the class loads and picks the current month's button on the calendar screens.
 */
using System;
using System.Linq;
using MobileServices.Backend;
using Xunit;

namespace mitaVo.Tests
{
	public class EntertainmentTests
	{
		/// <summary>
		/// The invariant culture keeps month names in English whatever the machine's locale, since
		/// button ids are built from them.
		/// </summary>
		static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;
		/// <summary>
		/// This is the full month name, such as March. Lower-cased it gives marchbtn, and its first
		/// three letters give btnCalMar.
		/// </summary>
		static readonly string Month = DateTime.Now.ToString ("MMMM", Inv);

		// The command that taps the list item showing the text.
		static string Item (string screen, string list, string text)
		{
			// The pattern matches a bracketed index, a space and the escaped text. For example,
			// "[4] Foo" gives "item list 4". With no match the group is empty and the command ends
			// in a trailing space.
			return "item " + list + " " + System.Text.RegularExpressions.Regex.Match (screen, @"\[(\d+)\] " + System.Text.RegularExpressions.Regex.Escape (text)).Groups [1].Value;
		}

		static int Seen (string dealId)
		{
			// First throws if no deal has the id. A null counter counts as 0, so a deal never
			// clicked starts from zero.
			return (int?)Store.Rows ("T_MAS_DEALS").First (r => (string)r ["id"] == dealId) ["androidNoSeen"] ?? 0;
		}

		[Fact]
		public void NightLifePubsNearestFirstThenReserveATable ()
		{
			Phone.Home ();
			// Home item 2 is night life, and its entry 0 lists pubs nearest first without entries
			// from the other sub-sections.
			var screen = Phone.Run ("item lvcategoriesCustomHome 2", "item listView1 0");
			Assert.StartsWith ("== nightLifeList", screen);
			Assert.True (screen.IndexOf ("Double Decker") < screen.IndexOf ("Barasti Bar"));
			Assert.DoesNotContain ("White Dubai", screen);
			screen = Phone.Run (Item (screen, "menuCatOutlet", "The Irish Village"));
			Assert.StartsWith ("== nightLifeView", screen);
			Assert.Contains ("txtLocation TextView: Dubai Tennis Stadium, Garhoud", screen);
			Assert.Contains ("Irish Stout (pint)", Phone.Run ("tap TableRow2"));
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			// ddlTime option 4 is the 08:00 PM slot, as checked on the stored row.
			screen = Phone.Run ("back", "tap trOnlineEnquiry", "type txtUserFirst Sara", "type txtUserLast Khan", "type txtUserPhone 0501234567",
				"type txtUserEmail sara@gulftrading.ae", "select ddlTime 4", "dialog RESERVE NOW");
			Assert.Contains ("[toast] Sent!", screen);
			// Skip passes the earlier rows, and Single fails unless exactly one row was added.
			var row = Store.Rows ("General_RESERVATION").Skip (rows).Single ();
			Assert.Equal ("The Irish Village", (string)row ["ContentName"]);
			Assert.Equal ("Night Life", (string)row ["pptyType"]);
			Assert.Equal ("08:00 PM", (string)row ["resTime"]);
			// The date is stored day/month/year without leading zeros; for example, day 5 of month
			// 3 gives 5/3/ and then the year.
			Assert.Equal (DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year, (string)row ["resDate"]);
			// Recipients are checked on the two reservation mails only, while the overall mail
			// count must still grow by exactly two.
			var sent = Phone.Mails ().Where (m => m.Contains ("Reservation from Sara") || m.Contains ("Your Reservation")).ToList ();
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			Assert.Contains (sent, m => m.Contains ("To: info@irishvillage.example"));
			Assert.Contains (sent, m => m.Contains ("To: sara@gulftrading.ae"));
		}

		[Fact]
		public void ReserveWithEmptyFormSaysWhatIsMissingAndStoresNothing ()
		{
			Phone.Home ();
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			var screen = Phone.Run ("item lvcategoriesCustomHome 2", "item listView1 1");
			// RESERVE NOW is pressed on an untouched form, so every required field is blank.
			screen = Phone.Run (Item (screen, "menuCatOutlet", "White Dubai"), "tap trOnlineEnquiry", "dialog RESERVE NOW");
			Assert.Contains ("First Name is required", screen);
			Assert.Contains ("Email is required", screen);
			Assert.Contains ("Unable to send.", screen);
			Assert.Equal (rows, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}

		[Fact]
		public void NightLifeAreaAndLetterNarrowTheListAndClearShowsAll ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 2", "item listView1 0", "tap btnArea");
			Assert.Contains ("[1] Dubai Marina", screen);
			screen = Phone.Run ("item searchlistView 1");
			Assert.Contains ("btnArea Button: Dubai Marina", screen);
			Assert.Contains ("Barasti Bar", screen);
			Assert.DoesNotContain ("Double Decker", screen);
			// Area and letter filters combine: picking N after the marina drops the marina bar.
			screen = Phone.Run ("tap btnAlpha", "item searchlistView 2");
			Assert.Contains ("btnAlpha Button: N", screen);
			Assert.Contains ("Nelson's", screen);
			Assert.DoesNotContain ("Barasti Bar", screen);
			// btnClear removes both filters at once, bringing back entries from every area.
			screen = Phone.Run ("tap btnClear");
			Assert.Contains ("Double Decker", screen);
			Assert.Contains ("Barasti Bar", screen);
		}

		[Fact]
		public void DailyDealsCategoriesWithTheirCountsThenADeal ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 4");
			// Each category shows its deal count in parentheses, and hotel stays has no category
			// in the list.
			Assert.Contains ("[0] TODAY'S DEALS (12)", screen);
			Assert.Contains ("[3] HEALTH & BEAUTY (3)", screen);
			Assert.DoesNotContain ("HOTEL STAYS", screen);
			screen = Phone.Run ("item listvDeals 3");
			Assert.Contains ("Arabian massage for AED 350", screen);
			Assert.DoesNotContain ("Barasti", screen);
			screen = Phone.Run ("tap \"Manicure and pedicure for AED 120 at Nail Spa JBR\"");
			Assert.StartsWith ("== dealsdetailview", screen);
			Assert.Contains ("txtCouponName TextView: Mani-Pedi", screen);
			Assert.Contains ("more than 12 offers", screen);
		}

		[Theory]
		[InlineData ("item lvcategoriesCustomHome 2", "item listView1 3", "Buy one get one free on draught beer", "Arabian massage")]
		[InlineData ("item lvcategoriesCustomHome 4", "item listvDeals 0", "Arabian massage", "Iftar set menu at Zuma")]
		public void DealsListShowsOnlyItsCategoryRunningToday (string open, string list, string shown, string notShown)
		{
			Phone.Home ();
			var screen = Phone.Run (open, list);
			Assert.StartsWith ("== dealsview", screen);
			Assert.Contains (shown, screen);
			Assert.DoesNotContain (notShown, screen);
		}

		[Fact]
		public void ActivatingADealRecordsTheClickAndOpensItsVideoOrItsPageToShare ()
		{
			Phone.Home ();
			// The video deal and the plain deal keep separate counters, and each tap adds one.
			int video = Seen ("109"), normal = Seen ("107");
			var screen = Phone.Run ("item lvcategoriesCustomHome 4", "item listvDeals 3", "tap \"Two months' gym membership for the price of one at Fitness First\"");
			// A deal with a video opens it through a VIEW intent instead of the detail page.
			Assert.Contains ("[device] open android.intent.action.VIEW http://www.youtube.com/watch?v=fItFirst002", screen);
			Assert.Equal (video + 1, Seen ("109"));
			Phone.Home ();
			screen = Phone.Run ("item lvcategoriesCustomHome 4", "item listvDeals 3", "tap \"60-minute Arabian massage for AED 350 at Talise Spa\"");
			Assert.Contains ("txtCouponName TextView: Arabian Massage", screen);
			Assert.Equal (normal + 1, Seen ("107"));
			// butnget and then the share button end in a SEND intent.
			Assert.Contains ("android.intent.action.SEND", Phone.Run ("tap butnget", "tap btnWhatsapp"));
		}

		[Fact]
		public void CinemaMovieShowsItsCinemasNearestFirstWithTheirScreens ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 5");
			Assert.StartsWith ("== newCinemasHome", screen);
			// Now-showing titles come before the coming-soon container in the screen text, and
			// coming-soon titles after it.
			Assert.True (screen.IndexOf ("The Pearl Diver") < screen.IndexOf ("llComingSoonItems"));
			Assert.True (screen.IndexOf ("Skyline") > screen.IndexOf ("llComingSoonItems"));
			screen = Phone.Run ("tap \"Desert Storm\"");
			Assert.Contains ("tvLangRatTime TextView: (English) (PG15) (124 Mins)", screen);
			// The movie's cinemas are ordered nearest first, and a cinema not showing it is left
			// out.
			Assert.True (screen.IndexOf ("Reel Cinemas The Dubai Mall") < screen.IndexOf ("VOX Cinemas Mall of the Emirates"));
			Assert.Contains ("IMAX : 02:00 PM | 09:30 PM", screen);
			Assert.DoesNotContain ("Roxy Cinemas", screen);
			Assert.StartsWith ("== mapView", Phone.Run ("tap imgCinemaDir"));
		}

		[Fact]
		public void DubaiShowsOfThisMonthThenAShowToBook ()
		{
			Phone.Home ();
			// The month button id is the lower-case month name followed by btn.
			var screen = Phone.Run ("item lvcategoriesCustomHome 6", "tap " + Month.ToLowerInvariant () + "btn");
			Assert.StartsWith ("== exhibitionEventsAll", screen);
			Assert.Contains ("La Perle by Dragone", screen);
			Assert.DoesNotContain ("The Lion King", screen);
			screen = Phone.Run ("tap \"La Perle by Dragone\"");
			Assert.Contains ("txtSCvenue TextView: La Perle Theatre, Al Habtoor City", screen);
			Assert.Contains ("laperle.example/tickets", Phone.Run ("tap trbookonline"));
		}

		[Fact]
		public void DubaiExhibitionsOfThisMonthThenAnExhibition ()
		{
			Phone.Home ();
			// Home item 25 is exhibitions, whose calendar buttons are btnCal plus a three-letter
			// month.
			var screen = Phone.Run ("item lvcategoriesCustomHome 25", "tap btnCal" + Month.Substring (0, 3));
			Assert.StartsWith ("== dubaiExhibitionEventsAll", screen);
			Assert.Contains ("Museum of the Future: Tomorrow Today", screen);
			Assert.DoesNotContain ("Dubai Airshow", screen);
			screen = Phone.Run ("tap \"Museum of the Future: Tomorrow Today\"");
			Assert.StartsWith ("== dubaiExhibitionEventsView", screen);
			Assert.Contains ("viewFVenue TextView: Museum of the Future, Sheikh Zayed Road", screen);
			Assert.Contains ("[device] open android.intent.action.VIEW mailto:visit@museumofthefuture.example", Phone.Run ("tap bookRow"));
		}

		[Fact]
		public void EventsOfADayThenAnEventToCall ()
		{
			Phone.Home ();
			// The Saturday button lists only that day's events.
			var screen = Phone.Run ("item lvcategoriesCustomHome 3", "tap imagebtnsaturday");
			Assert.StartsWith ("== events", screen);
			Assert.Contains ("The Dubai Fountain", screen);
			Assert.DoesNotContain ("Dubai Marathon", screen);
			screen = Phone.Run (Item (screen, "listView2", "Al Seef Night Market"));
			Assert.Contains ("evdaddress TextView: Weekend market by the creek, Al Seef, Dubai Creek", screen);
			Assert.Contains ("[device] open android.intent.action.VIEW tel:04-3922222", Phone.Run ("tap trPhone"));
		}

		[Fact]
		public void OperaHouseSeasonThenAnEvent ()
		{
			Phone.Home ();
			// start opens the opera screen directly, and its Heading extra becomes the category
			// title.
			var screen = Phone.Run ("start royalOperaHouse Heading=Dubai Opera");
			Assert.Contains ("txtCatName TextView: Dubai Opera", screen);
			// trPE then operaFullYear shows the whole season's list, without events from outside
			// it.
			screen = Phone.Run ("tap trPE", "tap operaFullYear");
			Assert.StartsWith ("== royalOperaEventsHAll", screen);
			Assert.Contains ("Dubai Opera Building Tour", screen);
			Assert.DoesNotContain ("Aida", screen);
			screen = Phone.Run ("tap \"Dubai Opera Building Tour\"");
			Assert.StartsWith ("== royalOperaEventsView", screen);
			Assert.Contains ("A backstage tour of the dhow-shaped opera house.", screen);
		}

		[Fact]
		public void OlderCinemaScreensShowAMovieWithItsCinemasAndShowTimes ()
		{
			Phone.Home ();
			// The older cinema screen is launched directly and lists both now-showing and
			// coming-soon titles in txtEvent fields.
			var screen = Phone.Run ("start cinemasHome");
			Assert.Contains ("txtEvent TextView: Robo Camel", screen);
			Assert.Contains ("txtEvent TextView: Skyline", screen);
			screen = Phone.Run ("tap \"Desert Storm\"");
			Assert.StartsWith ("== cinemaMovieView", screen);
			Assert.Contains ("| VOX Cinemas Mall of the Emirates", screen);
			Assert.DoesNotContain ("Roxy", screen);
			// The show-times icon lists the cinema's times for the chosen movie.
			Assert.Contains ("06:00 PM | 09:00 PM", Phone.Run ("tap imgIconShowTimesDetail"));
			Phone.Home ();
			// A coming-soon title opens a different view page from a now-showing one.
			screen = Phone.Run ("start cinemasHome", "tap Skyline");
			Assert.StartsWith ("== cinemaCSMovieView", screen);
			Assert.Contains ("textViewMovieTitle TextView: Skyline", screen);
		}
	}
}
