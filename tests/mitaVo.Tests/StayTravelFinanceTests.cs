/*
 * Drives the real estate, hotel, travel, flight, phrase, car rental and finance screens of the
 * shared app, and checks the rows stored and the mails written. Open goes home through Phone.Home,
 * then taps one home item and runs any further commands, returning the last screen. Rows from
 * Store.Rows are read through Text, which matches column names without regard to case, so the bank
 * table's contentname and ContentName elsewhere need no special handling. Each enquiry test counts
 * rows and mails before submitting and compares them after, which relies on tests running one at a
 * time.
 */
using System;
using System.Linq;
using MobileServices.Backend;
using Newtonsoft.Json.Linq;
using Xunit;

namespace mitaVo.Tests
{
	/// <summary>
	/// Home item numbers and the list positions in each walk are fixed by the listed data; the
	/// comment below maps the home items used.
	/// </summary>
	public class StayTravelFinanceTests
	{
		// home items: 13 REAL ESTATE, 16 PLACES TO STAY, 19 TRAVEL & TOURS, 20 BOOK YOUR FLIGHT, 21 ARABIC PHRASES, 22 RENT A CAR,
		// 24 FINANCIAL SERVICES (0 Banking, 1 Insurance, 2 Accounting, 3 Legal Services)
		static string Open (int home, params string[] then)
		{
			// Home restarts main after the first boot, so every walk starts on the home list.
			Phone.Home ();
			// Puts the home item command in front of the rest. With no further commands, the
			// result is the home item's own screen.
			return Phone.Run (new[] { "item lvcategoriesCustomHome " + home }.Concat (then).ToArray ());
		}

		static string Text (JObject row, string column)
		{
			// GetValue with OrdinalIgnoreCase lets "contentEmail" match a column named
			// ContentEmail or contentemail. A missing column gives null.
			return (string)row.GetValue (column, StringComparison.OrdinalIgnoreCase);
		}

		[Fact]
		public void PlacesToStayGoByHotelStarsToTheHotelsPage ()
		{
			// Item 0 of places to stay is Hotels, and the next list is by star rating.
			Assert.Contains ("[0] Hotels", Open (16));
			var screen = Phone.Run ("item listView1 0");
			Assert.StartsWith ("== commonHome — Dubai Hotels", screen);
			screen = Phone.Run ("item listView1 0");
			// Only 5 Star hotels are listed; Barsha Heights Hotel has another rating.
			Assert.StartsWith ("== placesToStayList — 5 Star", screen);
			Assert.Contains ("[0] Burj View Grand Hotel | Downtown Dubai", screen);
			Assert.Contains ("[2] Marina Pearl Resort & Spa | Dubai Marina", screen);
			Assert.DoesNotContain ("Barsha Heights Hotel", screen);
			screen = Phone.Run ("item lvContentList 0");
			Assert.StartsWith ("== hoteldetailview — 5 Star", screen);
			Assert.Contains ("txtPlaceToStayName TextView: Burj View Grand Hotel", screen);
			Assert.Contains ("txtLocation TextView: Mohammed Bin Rashid Boulevard", screen);
			// Book online and reserve open the hotel's booking and rates pages in the in-app
			// browser, and each back returns to the hotel page.
			Assert.StartsWith ("== advtWebBrowser — http://www.burjviewgrandhotel.example/book", Phone.Run ("tap trbookonline"));
			Assert.StartsWith ("== advtWebBrowser — http://www.burjviewgrandhotel.example/rates", Phone.Run ("back", "tap trreserve"));
			// shareButtonRight on this page opens the map with the hotel's coordinates.
			Assert.Contains ("q=loc:25.1972,55.2744+(Burj View Grand Hotel)", Phone.Run ("back", "tap shareButtonRight"));
			// TrCall hands a tel: link to the device, with the number as it is stored.
			Assert.Contains ("[device] open android.intent.action.VIEW tel:+971 4 300 1200", Phone.Run ("back", "tap TrCall"));
			// Open goes home again, so item 2 reaches Resorts from a fresh start.
			screen = Open (16, "item listView1 2");
			Assert.StartsWith ("== placesToStayList — Resorts", screen);
			Assert.Contains ("[2] Palm Lagoon Resort | Palm Jumeirah", screen);
		}

		[Fact]
		public void EmailToReserveAHotelRoomStoresTheRequestAndMailsHotelAndGuest ()
		{
			// This is the second hotel of the 5 Star list, Creekside Royal Hotel, as the row
			// checked below shows.
			Open (16, "item listView1 0", "item listView1 0", "item lvContentList 1");
			// The email row opens a dialog on the same page.
			Assert.Contains ("[dialog] EMAIL TO RESERVE", Phone.Run ("tap tremail"));
			int rows = Store.Rows ("places_to_stay_RESERVATIONS").Count, mails = Phone.Mails ().Length;
			// ddlday position 4 is stored as Thursday and ddlTime position 2 as 09:00 AM, as the
			// row assertions show.
			var screen = Phone.Run ("type CFirstName Sara", "type CPhoneNumber 0501234567", "type CEmail sara@example.com", "select ddlday 4", "select ddlTime 2", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			// Exactly one new row lands in the hotel reservations table.
			Assert.Equal (rows + 1, Store.Rows ("places_to_stay_RESERVATIONS").Count);
			var row = Store.Rows ("places_to_stay_RESERVATIONS").Last ();
			Assert.Equal ("Creekside Royal Hotel", Text (row, "restName"));
			Assert.Equal ("sara@example.com", Text (row, "cusEmail"));
			Assert.Equal ("Thursday", Text (row, "resDate"));
			Assert.Equal ("09:00 AM", Text (row, "resTime"));
			var sent = Phone.Mails ();
			Assert.Equal (mails + 2, sent.Length);
			// The hotel's mail has the typed first name in its subject, and the guest gets a "Your
			// Enquiry" mail.
			Assert.Contains (sent, m => m.Contains ("To: reservations@creeksideroyalhotel.example") && m.Contains ("Subject: Enquiry from Sara"));
			Assert.Contains (sent, m => m.Contains ("To: sara@example.com") && m.Contains ("Subject: Your Enquiry"));
		}

		[Fact]
		public void RealEstateAgentsListAndTheAgentsPageWithItsServices ()
		{
			// Home 13 opens the agents list directly, with no type step.
			var screen = Open (13);
			Assert.StartsWith ("== realEstateHome — Real Estate", screen);
			Assert.Contains ("[0] Emaar Properties Sales Centre | Downtown Dubai", screen);
			Assert.Contains ("Better Homes Al Barsha | Al Barsha", screen);
			screen = Phone.Run ("item listView1 0");
			Assert.StartsWith ("== realEstateView", screen);
			Assert.Contains ("txtLandmark1 TextView: Office 100, Downtown Dubai", screen);
			// trsample opens the agent's sample menu, headed by the agent's name.
			screen = Phone.Run ("tap trsample");
			Assert.StartsWith ("== eoSampleMenu — Emaar Properties Sales Centre", screen);
			Assert.Contains ("TextView: Offices and retail units", screen);
			// troffers hands the offers link to the device as a VIEW intent instead of using the
			// in-app browser.
			Assert.Contains ("[device] open android.intent.action.VIEW http://www.emaarsales.example/search", Phone.Run ("back", "tap troffers"));
		}

		[Fact]
		public void TravelAndToursByTypeAndTheOperatorsPageWithItsServices ()
		{
			// Item 2 of travel and tours is Desert Safari.
			Assert.StartsWith ("== commonHome — Travel & Tours", Open (19));
			var screen = Phone.Run ("item listView1 2");
			Assert.StartsWith ("== TravelList — Desert Safari", screen);
			Assert.Contains ("[1] Red Dunes Desert Safari | Al Quoz", screen);
			Assert.DoesNotContain ("Gulf Horizons Travel", screen);
			// travelListView 1 is the second safari listed.
			screen = Phone.Run ("item travelListView 1");
			Assert.StartsWith ("== sightseeingview — Desert Safari", screen);
			Assert.Contains ("txtRestName TextView: Red Dunes Desert Safari", screen);
			Assert.Contains ("Dune bashing, BBQ dinner and belly dance", Phone.Run ("tap trSampleMenu"));
		}

		[Fact]
		public void BookYourFlightListsAirlinesAndOpensTheAirlinesPage ()
		{
			var screen = Open (20);
			Assert.StartsWith ("== boyoflightList — Book Your Flight", screen);
			Assert.Contains ("[0] Etihad Airways | Sheikh Zayed Road", screen);
			Assert.Contains ("[3] flydubai | Dubai Airport", screen);
			// Position 2 is Emirates.
			screen = Phone.Run ("item list 2");
			Assert.Contains ("txtRestname TextView: Emirates", screen);
			Assert.Contains ("txtRestAddress TextView: Emirates Holidays Building, Deira", screen);
			// The sample menu lists routes; the website and offers open in the in-app browser.
			Assert.Contains ("Dubai - London Heathrow, daily", Phone.Run ("tap trsamplemenu"));
			Assert.StartsWith ("== advtWebBrowser — http://www.emirates.example", Phone.Run ("back", "tap trwebsite"));
			Assert.StartsWith ("== advtWebBrowser — http://www.emirates.example/offers", Phone.Run ("back", "tap troffers"));
		}

		[Fact]
		public void ArabicPhrasesAreListedInOrder ()
		{
			var screen = Open (21);
			Assert.StartsWith ("== UsefulArabicList — Arabic Phrases", screen);
			// Each line shows the English with its transliteration, then the Arabic, and positions
			// 0 and 4 check the order.
			Assert.Contains ("[0] Hello (Marhaba) | مرحبا", screen);
			Assert.Contains ("[4] Goodbye (Ma'a salama) | مع السلامة", screen);
		}

		[Fact]
		public void RentACarListsCompaniesNearestFirstAndOpensTheReservationPage ()
		{
			var screen = Open (22);
			Assert.StartsWith ("== rentacarHome — Rent a Car", screen);
			Assert.Contains ("[2] Barsha Luxury Cars | Al Barsha", screen);
			Assert.Contains ("[3] Marina Wheels Rent a Car | Dubai Marina", screen);
			// Position 1 is Dubai Drive Car Rental.
			screen = Phone.Run ("item listViewRentConstnts 1");
			Assert.StartsWith ("== rentacarView", screen);
			Assert.Contains ("cmpnyname TextView: Dubai Drive Car Rental", screen);
			Assert.Contains ("Toyota Prado from AED 299/day", Phone.Run ("tap trsamplemenu"));
			// troffers here opens the reservation page in the in-app browser.
			Assert.StartsWith ("== advtWebBrowser — http://www.dubaidrivecarrental.example/reserve", Phone.Run ("back", "tap troffers"));
		}

		[Fact]
		public void BankingByTypeOpensTheBanksPageItsServicesAndTheOtherBankPage ()
		{
			// Home 24 lists the financial service types. Banking at 0 leads to bank types, with
			// Islamic Banks at position 2.
			Assert.StartsWith ("== commonHome — Financial & Legal Services", Open (24));
			Assert.Contains ("[2] Islamic Banks", Phone.Run ("item listView1 0"));
			// Bank type 0 lists conventional banks only.
			var screen = Phone.Run ("item listView1 0");
			Assert.StartsWith ("== FinanceList — Banks", screen);
			Assert.Contains ("[1] Emirates NBD Deira Branch | Deira", screen);
			Assert.DoesNotContain ("Dubai Islamic Bank", screen);
			// The second bank opens the FinanceOtherview page.
			screen = Phone.Run ("item contentList 1");
			Assert.StartsWith ("== FinanceOtherview — Banks", screen);
			Assert.Contains ("txtAddress TextView: Accounts, cards, loans and remittances at Emirates NBD Deira Branch.", screen);
			Assert.Contains ("TextView: Credit cards with airline miles", Phone.Run ("tap trSampleMenu"));
			// start opens FinanceviewNew directly with extras for content 601, type BANKS and
			// heading Banks. It shows the same bank, with a phone row.
			screen = Phone.Run ("start FinanceviewNew contentID=601 passcontentType=BANKS Heading=Banks");
			Assert.StartsWith ("== FinanceviewNew — Banks", screen);
			Assert.Contains ("txtName TextView: Emirates NBD Deira Branch", screen);
			Assert.Contains ("[device] open android.intent.action.VIEW tel:600 500 100", Phone.Run ("tap trPhone"));
		}

		[Fact]
		public void InsuranceByTypeOpensTheInsurersPageAndMap ()
		{
			// Financial type 1 is insurance, listed by type of insurance.
			Assert.StartsWith ("== commonHome — Insurance Services", Open (24, "item listView1 1"));
			// Insurance type 1 is health insurance.
			var screen = Phone.Run ("item listView1 1");
			Assert.StartsWith ("== insurancesAll — Health Insurance", screen);
			Assert.Contains ("[2] Al Noor Medical Cover | Deira", screen);
			Assert.DoesNotContain ("Oasis Motor Insurance", screen);
			screen = Phone.Run ("item insurancesListView 0");
			Assert.StartsWith ("== insurancesView — Health Insurance", screen);
			Assert.Contains ("txtInsName TextView: Gulf Health Insurance", screen);
			// btnInsViewMap maps the insurer by name.
			Assert.Contains ("+(Gulf Health Insurance)", Phone.Run ("tap btnInsViewMap"));
		}

		[Fact]
		public void OtherFinancialServicesByTypeOpenTheFirmsPageWithItsServices ()
		{
			// Financial type 2, Accounting, goes straight to the firms list.
			var screen = Open (24, "item listView1 2");
			Assert.StartsWith ("== finlegserList — Accounting", screen);
			Assert.Contains ("[1] Deira Bookkeeping Services | Deira", screen);
			Assert.DoesNotContain ("Law Firm", screen);
			// The firms list has the id noContent, and its position 0 opens the firm's page.
			screen = Phone.Run ("item noContent 0");
			Assert.StartsWith ("== finlegserView — Accounting", screen);
			Assert.Contains ("txtRestName TextView: Emirates Audit & Accounting", screen);
			Assert.Contains ("TextView: VAT registration and returns", Phone.Run ("tap trSampleMenu"));
		}

		/// <summary>
		/// Each row gives the table, its name column, the business name and address expected in the
		/// row, and the row to tap. Then come the home item and the walk to the business page.
		/// </summary>
		[Theory]
		[InlineData ("RealEstate_Reservation", "ContentName", "Emaar Properties Sales Centre", "enquiries@emaarpropertiessalescentre.example", "trOnlineEnquiry", 13, "item listView1 0")]
		[InlineData ("TravelAgent_Reservation", "ContentName", "Gulf Horizons Travel", "bookings@gulfhorizonstravel.example", "trOnlineEnquiry", 19, "item listView1 0", "item travelListView 1")]
		[InlineData ("bank_Reservation", "contentname", "Emirates NBD Deira Branch", "customercare@emiratesnbddeirabranch.example", "trOnlineEnquiry", 24, "item listView1 0", "item listView1 0", "item contentList 1")]
		public void AnEnquiryToAnAgentOrBankIsStoredAndMailed (string table, string nameColumn, string name, string to, string row, int home, params string[] walk)
		{
			// params walk lets each row reach its page through a different number of list steps.
			Open (home, walk);
			int rows = Store.Rows (table).Count, mails = Phone.Mails ().Length;
			// All three forms use the same ids: txtFirstName, txtPhone and txtEmail.
			var screen = Phone.Run ("tap " + row, "type txtFirstName Omar", "type txtPhone 0551112233", "type txtEmail omar@example.com", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			Assert.Equal (rows + 1, Store.Rows (table).Count);
			var stored = Store.Rows (table).Last ();
			Assert.Equal (name, Text (stored, nameColumn));
			Assert.Equal ("omar@example.com", Text (stored, "cusEmail"));
			// contentEmail holds the business address that the mail below is sent to.
			Assert.Equal (to, Text (stored, "contentEmail"));
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			Assert.Contains (Phone.Mails (), m => m.Contains ("To: " + to));
		}

		/// <summary>
		/// These forms differ in the row that opens them and in their field ids, so each row names
		/// both. The stored ContentHead is the heading written in the row, such as "Rent a car".
		/// </summary>
		[Theory]
		[InlineData ("Book Your Flight", "Emirates", "tronlineEnquiry", "enquiryname", "enquiryphone", "enquiryemail", 20, "item list 2")]
		[InlineData ("Rent a car", "Dubai Drive Car Rental", "tronlineenquiry", "txtFirstName", "txtPhone", "txtEmail", 22, "item listViewRentConstnts 1")]
		[InlineData ("HEALTH INSURANCE", "Gulf Health Insurance", "trInsOnlineEnquiry", "inputfirstname", "inputcontactno", "inputemail", 24, "item listView1 1", "item listView1 1", "item insurancesListView 0")]
		[InlineData ("LEGAL SERVICES", "Al Tamimi Legal Consultants", "trTime", "txtFirstName", "txtPhone", "txtEmail", 24, "item listView1 3", "item noContent 0")]
		public void AnOnlineEnquiryIsStoredAsAGeneralReservationAndMailed (string head, string name, string row, string first, string phone, string email, int home, params string[] walk)
		{
			Open (home, walk);
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Phone.Run ("tap " + row, "type " + first + " Omar", "type " + phone + " 0551112233", "type " + email + " omar@example.com", "dialog SUBMIT"));
			Assert.Equal (rows + 1, Store.Rows ("General_RESERVATION").Count);
			var stored = Store.Rows ("General_RESERVATION").Last ();
			Assert.Equal (head, Text (stored, "ContentHead"));
			Assert.Equal (name, Text (stored, "ContentName"));
			Assert.Equal (mails + 2, Phone.Mails ().Length);
		}

		/// <summary>
		/// Each row names the picker button, the picker list, the choice position, the button text
		/// after choosing, one business kept and one dropped, then the home item and walk. Hotels
		/// and real estate use searchList; the rest use listViewEOSearch.
		/// </summary>
		[Theory]
		[InlineData ("buttonArea", "listViewEOSearch", 3, "buttonArea Button: Deira", "Gulf Horizons Travel", "Marina Holidays", 19, "item listView1 0")]
		[InlineData ("btnRestaurantAlpha", "listViewEOSearch", 1, "btnRestaurantAlpha Button: E", "Etihad Airways", "Qatar Airways", 20)]
		[InlineData ("btnRentArea", "listViewEOSearch", 1, "btnRentArea Button: Al Barsha", "Barsha Luxury Cars", "Deira Auto Hire", 22)]
		[InlineData ("btnLoadFilterAlpha", "listViewEOSearch", 1, "btnLoadFilterAlpha Button: D", "Dubai Islamic Bank Jumeirah", "Noor Bank", 24, "item listView1 0", "item listView1 2")]
		[InlineData ("insurancesBtnArea", "listViewEOSearch", 1, "insurancesBtnArea Button: Bur Dubai", "Emirates Care Insurance", "Gulf Health Insurance", 24, "item listView1 1", "item listView1 1")]
		[InlineData ("filterAreaButton", "listViewEOSearch", 2, "filterAreaButton Button: Deira", "Deira Bookkeeping Services", "Marina Tax Consultants", 24, "item listView1 2")]
		[InlineData ("btnArea", "searchList", 1, "btnArea Button: Bur Dubai", "Karama Budget Inn", "Deira City Hotel", 16, "item listView1 0", "item listView1 2")]
		[InlineData ("btnAlpha", "searchList", 2, "btnAlpha Button: D", "Deira Property Brokers", "Emaar Properties", 13)]
		public void TheAreaOrLetterPickerNarrowsTheList (string button, string picker, int choice, string shown, string kept, string dropped, int home, params string[] walk)
		{
			Open (home, walk);
			var screen = Phone.Run ("tap " + button, "item " + picker + " " + choice);
			Assert.Contains (shown, screen);
			// Wrapping the kept name in "] " and " |" matches only a list item line, not a button
			// or heading.
			Assert.Contains ("] " + kept + " |", screen);
			Assert.DoesNotContain (dropped, screen);
		}

		[Fact]
		public void PickerChoicesFollowTheListsTypeAndOtherFilterAndClearShowsAllAgain ()
		{
			// The Desert Safari area picker offers only areas that have safaris, so Deira is
			// absent.
			var screen = Open (19, "item listView1 2", "tap buttonArea");
			Assert.Contains ("[1] Al Barsha", screen);
			Assert.Contains ("[3] Jumeirah", screen);
			Assert.DoesNotContain ("Deira", screen);
			// Area choice 2 is made, then the letter picker offers only R, at position 1 after
			// All.
			screen = Phone.Run ("item listViewEOSearch 2", "tap buttonAlpha");
			Assert.Contains ("[1] R", screen);
			Assert.DoesNotContain ("[2]", screen);
			// Letter R together with the area leaves a single safari.
			screen = Phone.Run ("item listViewEOSearch 1");
			Assert.Contains ("[0] Red Dunes Desert Safari", screen);
			Assert.DoesNotContain ("[1]", screen);
			// buttonClear removes both filters, the button reads Area again, and the third safari
			// returns.
			screen = Phone.Run ("tap buttonClear");
			Assert.Contains ("buttonArea Button: Area", screen);
			Assert.Contains ("[2] Arabian Nights Safari", screen);
		}

		/// <summary>
		/// Each walk ends by tapping a listing that dials straight away, so Open's last screen
		/// holds the tel: intent.
		/// </summary>
		[Theory]
		[InlineData ("tel:+971 4 308 1256", 16, "item listView1 0", "item listView1 2", "item lvContentList 1")]
		[InlineData ("tel:+971 4 423 5109", 13, "item listView1 2")]
		public void AListedBusinessThatIsNotAClientIsCalledFromTheList (string tel, int home, params string[] walk)
		{
			Assert.Contains ("[device] open android.intent.action.VIEW " + tel, Open (home, walk));
		}

		/// <summary>
		/// An empty name is not typed, which leaves CFirstName blank.
		/// </summary>
		[Theory]
		[InlineData ("", "sara@example.com", "Name is required")]
		[InlineData ("Sara", "sara@example", "Invalid Email Address")]
		public void ABadReservationFormShowsTheMessageAndStoresAndMailsNothing (string name, string email, string message)
		{
			// Item 1 of places to stay and its first listing give the hotel whose email dialog is
			// used.
			Open (16, "item listView1 1", "item lvContentList 0", "tap tremail");
			int rows = Store.Rows ("places_to_stay_RESERVATIONS").Count, mails = Phone.Mails ().Length;
			if (name != "") Phone.Run ("type CFirstName " + name);
			var screen = Phone.Run ("type CPhoneNumber 0501234567", "type CEmail " + email, "dialog SUBMIT");
			Assert.Contains (message, screen);
			Assert.Contains ("Unable to send.", screen);
			// The dialog is still shown after the failed submit.
			Assert.Contains ("[dialog] EMAIL TO RESERVE", screen);
			Assert.Equal (rows, Store.Rows ("places_to_stay_RESERVATIONS").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}
	}
}
