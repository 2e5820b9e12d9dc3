/*
 * Drives the classifieds and automotive screens through scripted Phone steps and asserts on the
 * screen text Phone.Run returns: which rows a list or picker shows, what a detail screen holds,
 * and what an enquiry or booking does. Each test starts from Phone.Home, walks from a home tile to
 * a list, narrows it by a grid, picker or spinner choice, and opens one entry. Its form is then
 * sent with good or bad input. Store keeps inserted rows for the whole run, so every check on
 * stored rows or sent mails compares against counts read just before sending, not against fixed
 * totals.
 */
using System.Linq;
using MobileServices.Backend;
using Xunit;

namespace mitaVo.Tests
{
	/// <summary>
	/// Tests in this class may share Store tables with each other and with other classes. Because
	/// of that, a test only asserts relative changes to row counts and mail counts, never their
	/// absolute values.
	/// </summary>
	public class ClassifiedsAutoTests
	{
		// fills the classified ads' ONLINE ENQUIRY form (ids with the prefix the page's layout uses) and sends it
		static string Enquire (string tapRow, string prefix = "txt")
		{
			// Taps the row that opens the form, fills four fields whose ids are the prefix plus a
			// field name, and presses the dialog button. With prefix "oeTxt" the first field is
			// "oeTxtFirstName". The text of the last step is returned, which is where callers look
			// for the "Sent!" toast.
			return Phone.Run ("tap " + tapRow, "type " + prefix + "FirstName Omar", "type " + prefix + "LastName Haddad",
				"type " + prefix + "Phone 0501234567", "type " + prefix + "Email omar@example.com", "dialog SEND ENQUIRY");
		}

		static void AssertSentTo (int mailsBefore, string seller)
		{
			// Expects exactly two new mails, one to the seller and one to the customer address
			// Enquire types. Any extra or missing mail fails the count before the recipients are
			// checked.
			var mails = Phone.Mails ();
			Assert.Equal (mailsBefore + 2, mails.Length);
			Assert.Contains (mails, m => m.Contains ("To: " + seller) && m.Contains ("Online enquiry from Omar Haddad"));
			Assert.Contains (mails, m => m.Contains ("To: omar@example.com"));
		}

		[Fact]
		public void PropertySearchByBedroomsShowsTheAdAndItsEnquiryIsStoredAndMailed ()
		{
			Phone.Home ();
			// Tile 10 and its first list entry open the property search, whose bedroom grid then
			// narrows the ads. A studio ad must drop out once the grid choice is made.
			var screen = Phone.Run ("item lvcategoriesCustomHome 10", "item pClassifiedList 0");
			Assert.StartsWith ("== classifiedsPropertySearch — Apartments/Flats For Rent", screen);
			Assert.Contains ("[1] 2 Bedroom(s)", screen);
			screen = Phone.Run ("item gvSearchBedrooms 1");
			Assert.Contains ("[0] Sea view 2 bedroom apartment in Dubai Marina | Dubai Marina | DHS. 120,000", screen);
			Assert.Contains ("[1] Family 2 bedroom in Al Barsha", screen);
			Assert.DoesNotContain ("Studio near JLT", screen);
			screen = Phone.Run ("item propertyList 0");
			Assert.Contains ("txtRefNo TextView: REF-DM-2201", screen);
			Assert.Contains ("txtMobileNo TextView: 050 455 9001", screen);
			// Counts are read just before sending, so rows and mails left by earlier tests do not
			// affect the comparison.
			int rows = Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			// Last is the new enquiry because Store.Save appends new rows at the end and Rows
			// copies them in order.
			var row = Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Last ();
			Assert.Equal (rows + 1, Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Count);
			// The stored row must carry the seller address the mail goes to and the phone typed
			// into the form.
			Assert.Equal ("marina.homes@example.ae", (string)row ["restEmail"]);
			Assert.Equal ("0501234567", (string)row ["cusPhone"]);
			AssertSentTo (mails, "marina.homes@example.ae");
			// Tapping the mobile row must yield a tel: link with the number shown on the detail
			// screen.
			Assert.Contains ("tel:050 455 9001", Phone.Run ("tap trMobile"));
		}

		[Fact]
		public void UsedCarByMakeShowsTheCarAndItsEnquiryIsStored ()
		{
			Phone.Home ();
			var screen = Phone.Run ("start commonHome sectionType=Classifieds", "item listView1 0", "item custListView 0");
			Assert.StartsWith ("== classifiedsAutoCarSearch — Search Cars", screen);
			Assert.Contains ("[2] Toyota |  (2)", screen);
			// Grid choice 1 keeps only the cars of one make, so no listed car may show the make of
			// grid entry 2.
			screen = Phone.Run ("item TableLayout0_gridView1 1");
			Assert.Contains ("[0] Year: | Nissan | Patrol - LE Platinum | DHS 160,000 | 2014", screen);
			Assert.DoesNotContain ("Toyota", screen);
			screen = Phone.Run ("item lvClassifieAutoCarListing 0");
			Assert.Contains ("txtKilometer TextView: 65,000", screen);
			Assert.Contains ("txtMobile TextView: 050 660 1212", screen);
			int rows = Store.Rows ("T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			Assert.Equal (rows + 1, Store.Rows ("T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES").Count);
			AssertSentTo (mails, "ahmed.cars@example.ae");
		}

		[Fact]
		public void NumberPlatesByDigitsShowThePlateAndItsEnquiryIsStored ()
		{
			Phone.Home ();
			var screen = Phone.Run ("start commonHome sectionType=Classifieds", "item listView1 0", "item custListView 3");
			Assert.Contains ("[1] 2 Digit |  (2)", screen);
			screen = Phone.Run ("item gvNoPlatesSearch 1");
			// Each plate row shows its digits, an Arabic letter and its Latin letter.
			Assert.Contains ("[0] 55 | ب | B", screen);
			Assert.Contains ("[1] 12 | ك | K", screen);
			screen = Phone.Run ("item lvClassifieAutoNoPlateListing 1");
			Assert.Contains ("txtView_price TextView: DHS. 180,000", screen);
			Assert.Contains ("txtView_location TextView: Sharjah", screen);
			int rows = Store.Rows ("T_TRN_CLASSIFIEDS_AUTO_NP_ENQUIRIES").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			Assert.Equal (rows + 1, Store.Rows ("T_TRN_CLASSIFIEDS_AUTO_NP_ENQUIRIES").Count);
			AssertSentTo (mails, "john.sells@example.ae");
			// Going back twice returns to the digits grid. Another group's plate must show its
			// mobile number but no trPhone row.
			screen = Phone.Run ("back", "back", "item gvNoPlatesSearch 3", "item lvClassifieAutoNoPlateListing 0");
			Assert.Contains ("txtView_mobileNo TextView: 050 101 2015", screen);
			Assert.DoesNotContain ("trPhone", screen);
		}

		[Fact]
		public void GeneralClassifiedsByTitleShowTheAdAndItsEnquiryIsStored ()
		{
			Phone.Home ();
			var screen = Phone.Run ("start commonHome sectionType=Classifieds", "item listView1 3", "item classifiedsGeneralHome_listView 1");
			Assert.StartsWith ("== classifiedsGeneralSearch — Search Dogs", screen);
			Assert.Contains ("[1] Labrador Retriever (2)", screen);
			screen = Phone.Run ("item gridSearch 1");
			Assert.Contains ("[0] Labrador Retriever | Arabian Ranches | DHS. 2,500", screen);
			Assert.Contains ("[1] Labrador Retriever | Mirdif | DHS. 1,800", screen);
			Assert.DoesNotContain ("German Shepherd", screen);
			screen = Phone.Run ("item classifiedsGeneralList_listView 0");
			Assert.Contains ("tvFullDetails TextView: Golden, male", screen);
			Assert.Contains ("tvMobileNo TextView: 052 318 4455", screen);
			int rows = Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			Assert.Equal (rows + 1, Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Count);
			AssertSentTo (mails, "john.sells@example.ae");
			// List entry 5 leads to a section that shows a "Coming Soon" notice instead of ads.
			screen = Phone.Run ("start commonHome sectionType=Classifieds", "item listView1 5");
			Assert.StartsWith ("== classifiedsSituationvacant", screen);
			Assert.Contains ("Coming Soon", screen);
		}

		[Fact]
		public void PreOwnedCarsOfADealerShowTheCarAndItsEnquiryIsStored ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 11", "item listView1 0");
			Assert.Contains ("[0] Auto Plaza Certified", screen);
			Assert.Contains ("[2] Quoz Motors", screen);
			screen = Phone.Run ("item listView1 0");
			Assert.Contains ("[0] Year: | Lexus | ES 350 - Platinum", screen);
			Assert.Contains ("[1] Year: | Toyota | Prado - VXR", screen);
			Assert.DoesNotContain ("BMW", screen);
			screen = Phone.Run ("item autoListView1 1");
			Assert.Contains ("azivSponsor ImageView: https://cityguideimages.example/cityguide-container/images/AppAutomotives/autoplaza-logo.png", screen);
			Assert.Contains ("azictcMobile TextView: 050 340 8001", screen);
			int rows = Store.Rows ("T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES").Count, mails = Phone.Mails ().Length;
			// This dealer layout uses its own enquiry row and an "oeTxt" field prefix, so Enquire
			// gets both.
			Assert.Contains ("[toast] Sent!", Enquire ("azTrOnlineEnquiry", "oeTxt"));
			Assert.Equal (rows + 1, Store.Rows ("T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES").Count);
			AssertSentTo (mails, "certified@autoplaza.example.ae");
			Assert.Contains ("tel:04 340 8000", Phone.Run ("tap azTrTelelphone"));
		}

		[Fact]
		public void CarDealersNearestFirstWithEnquiryWebsiteAndModels ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 11", "item listView1 1");
			Assert.Contains ("[0] Toyota | Al Futtaim Motors", screen);
			Assert.Contains ("[3] Lexus | Al Futtaim Lexus", screen);
			Assert.DoesNotContain ("Unlisted Motors", screen);
			screen = Phone.Run ("item ListView 0");
			Assert.Contains ("txtDetailTitle TextView: Al Futtaim Motors", screen);
			Assert.Contains ("txtLatitude TextView: Camry, Corolla, Land Cruiser, Prado", screen);
			int rows = Store.Rows ("General_RESERVATION").Count;
			// Choosing item 6 of the Day list must be stored as "Saturday" in resDate. The dealer
			// name goes into ContentName.
			screen = Phone.Run ("tap trOnlineEnquiry", "type txtFirstName Omar", "type txtPhone 0501234567", "type txtEmail omar@example.com", "select Day 6", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			var row = Store.Rows ("General_RESERVATION").Last ();
			Assert.Equal (rows + 1, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal ("Al Futtaim Motors", (string)row ["ContentName"]);
			Assert.Equal ("Saturday", (string)row ["resDate"]);
			Assert.Contains ("http://www.toyota.example.ae", Phone.Run ("tap trWebsite"));
			// After back, the menu row opens the dealer's services and the model row opens its car
			// list without other dealers' models.
			screen = Phone.Run ("back", "tap trMenu");
			Assert.StartsWith ("== GeneralServices — Al Futtaim Motors", screen);
			Assert.Contains ("TextView: Minor service", screen);
			screen = Phone.Run ("back", "tap trModel");
			Assert.Contains ("[0] Land Cruiser 2016", screen);
			Assert.Contains ("[2] Corolla 2016", screen);
			Assert.DoesNotContain ("Patrol", screen);
		}

		[Fact]
		public void TestDriveBookingIsStoredAndMailedToTheDealerAndTheCustomer ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 11", "item listView1 1", "item ListView 0", "tap trModel", "item carslistView 0");
			Assert.Contains ("txtRestName TextView: Land Cruiser 2016", screen);
			Assert.Contains ("txtCarPrice TextView: From AED 195,000", screen);
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			screen = Phone.Run ("tap trOnlineEnquiry", "type chkName Omar", "type chkPhone 0501234567", "type chkEmail omar@example.com", "dialog BOOK NOW");
			Assert.Contains ("[toast] Sent!", screen);
			var row = Store.Rows ("General_RESERVATION").Last ();
			Assert.Equal (rows + 1, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal ("Land Cruiser 2016", (string)row ["ContentName"]);
			Assert.Equal ("omar@example.com", (string)row ["cusEmail"]);
			// Booking mails are checked directly rather than with AssertSentTo, since the dealer
			// mail carries a test-drive subject, not the enquiry text.
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			Assert.Contains (Phone.Mails (), m => m.Contains ("To: testdrive@alfuttaim-toyota.example.ae") && m.Contains ("Subject: Book a Test Drive Omar"));
		}

		[Fact]
		public void AutoCareNearestFirstWithEnquiryAndMap ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 11", "item listView1 7");
			Assert.StartsWith ("== autocarelist — AUTO CARE", screen);
			Assert.Contains ("[0] Gulf Auto Garage | Al Quoz", screen);
			Assert.Contains ("[3] Speedy Car Wash | Al Barsha", screen);
			screen = Phone.Run ("item storesListView 0");
			Assert.Contains ("adessdesc TextView: Engine diagnostics, AC repair and servicing for all makes.", screen);
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			screen = Phone.Run ("tap ad_onlineorderingav", "type res_custname Omar", "type res_custphone 0501234567", "type res_custemail omar@example.com", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			Assert.Equal (rows + 1, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal ("Gulf Auto Garage", (string)Store.Rows ("General_RESERVATION").Last () ["ContentName"]);
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			// The map tap must yield a geo query built from the garage's stored latitude,
			// longitude and name.
			Assert.Contains ("q=loc:25.152,55.225+(Gulf Auto Garage)", Phone.Run ("tap adbtnMap"));
		}

		[Fact]
		public void AreaAndAlphaPickersNarrowTheAutoCareAndDealerLists ()
		{
			Phone.Home ();
			// button2 opens the area picker. Entry 0 is "Area - All", and choosing entry 2 puts
			// that area on the button and leaves only its garages.
			var screen = Phone.Run ("item lvcategoriesCustomHome 11", "item listView1 7", "tap button2");
			Assert.Contains ("[0] Area - All", screen);
			Assert.Contains ("[2] Al Quoz", screen);
			screen = Phone.Run ("item Alpha_ListView 2");
			Assert.Contains ("button2 Button: Al Quoz", screen);
			Assert.Contains ("[1] Tyre Pro Centre", screen);
			Assert.DoesNotContain ("Speedy", screen);
			// The letter picker offers only first letters of the names still listed after the area
			// choice, two here, so there is no fourth entry.
			screen = Phone.Run ("tap button1");
			Assert.Contains ("[1] G", screen);
			Assert.Contains ("[2] T", screen);
			Assert.DoesNotContain ("[3]", screen);
			screen = Phone.Run ("item Alpha_ListView 2");
			Assert.Contains ("[0] Tyre Pro Centre", screen);
			Assert.DoesNotContain ("Gulf Auto", screen);
			// Tapping button3 must bring the full list back, since the fourth garage appears
			// again.
			Assert.Contains ("[3] Speedy Car Wash", Phone.Run ("tap button3"));
			// The dealer list's letter picker narrows the same way: letter entry 2 sets the button
			// text and keeps only dealers starting with it.
			screen = Phone.Run ("start commonHome sectionType=Automotives", "item listView1 1", "tap btnAlpha", "item Alpha_ListView 2");
			Assert.Contains ("btnAlpha Button: M", screen);
			Assert.Contains ("[0] Mercedes-Benz | Gargash Enterprises", screen);
			Assert.DoesNotContain ("Toyota", screen);
		}

		[Fact]
		public void PropertyPriceAndLocationChoicesNarrowViewAll ()
		{
			Phone.Home ();
			// Minimum price choice 2 leaves a single ad; each later step resets the previous
			// choice before setting another. With both choices reset, View All shows at least four
			// ads.
			var screen = Phone.Run ("item lvcategoriesCustomHome 10", "item pClassifiedList 0", "select ddlAccomMinPrice 2", "tap btnViewAllPropSearch");
			Assert.Contains ("[0] Sea view 2 bedroom apartment in Dubai Marina", screen);
			Assert.DoesNotContain ("[1]", screen);
			screen = Phone.Run ("back", "select ddlAccomMinPrice 0", "select ddlAccomLocation 1", "tap btnViewAllPropSearch");
			Assert.Contains ("[0] Family 2 bedroom in Al Barsha", screen);
			Assert.DoesNotContain ("[1]", screen);
			screen = Phone.Run ("back", "select ddlAccomLocation 0", "tap btnViewAllPropSearch");
			Assert.Contains ("[3] Family 2 bedroom in Al Barsha", screen);
		}

		[Fact]
		public void UsedCarSearchByYearNarrowsTheList ()
		{
			Phone.Home ();
			// Spinner choice 3 in the year row leaves exactly one car.
			var screen = Phone.Run ("start commonHome sectionType=Classifieds", "item listView1 0", "item custListView 0", "select Spinner_TableRow3 3", "tap btnSearchAuto");
			Assert.Contains ("[0] Year: | Toyota | Camry - GLE | DHS 38,000 | 2013", screen);
			Assert.DoesNotContain ("[1]", screen);
		}

		[Fact]
		public void ClassifiedEnquiryWithMissingOrBadFieldsSaysWhyAndStoresNothing ()
		{
			Phone.Home ();
			Phone.Run ("item lvcategoriesCustomHome 10", "item pClassifiedList 2", "item gvSearchBedrooms 0", "item propertyList 0");
			int rows = Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Count, mails = Phone.Mails ().Length;
			// Sending the empty form must list each missing field and refuse to send.
			var screen = Phone.Run ("tap trOnlineEnquiry", "dialog SEND ENQUIRY");
			Assert.Contains ("First Name is required", screen);
			Assert.Contains ("Email is required", screen);
			Assert.Contains ("Unable to send.", screen);
			// After dismissing the error, a short phone number and an incomplete email leave only
			// the email error. Nothing may be stored or mailed.
			screen = Phone.Run ("dialog OK", "type txtFirstName Omar", "type txtLastName Haddad", "type txtPhone 050", "type txtEmail omar@", "dialog SEND ENQUIRY");
			Assert.Contains ("Invalid Email Address", screen);
			Assert.DoesNotContain ("First Name is required", screen);
			Assert.Equal (rows, Store.Rows ("T_TRN_CLASSIFIEDS_ENQUIRIES").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}

		[Fact]
		public void TestDriveWithMissingFieldsSaysWhyAndStoresNothing ()
		{
			Phone.Home ();
			Phone.Run ("item lvcategoriesCustomHome 11", "item listView1 1", "item ListView 0", "tap trModel", "item carslistView 1");
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			// Only the name is typed, so just the phone and email errors must appear, with no row
			// or mail added.
			var screen = Phone.Run ("tap trOnlineEnquiry", "type chkName Omar", "dialog BOOK NOW");
			Assert.Contains ("Phone is required", screen);
			Assert.Contains ("Email is required", screen);
			Assert.DoesNotContain ("Name is required", screen);
			Assert.Equal (rows, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}
	}
}
