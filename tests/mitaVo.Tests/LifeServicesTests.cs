/*
 * Checks the spa, beauty, fuel, medical, education, family, sports, local services and attraction
 * sections through Phone's text commands. Each test walks from a home item to a list, opens a
 * business, and asserts on the screen text, Store rows and Phone.Mails. Enquire fills and submits
 * a detail page's enquiry form. AssertEnquiry then checks the last General_RESERVATION row and the
 * two mails the submission adds, compared with counts the test takes just before it. AssertEnquiry
 * relies on Enquire's default name, e-mail and its fixed phone number, so the two are only used
 * together with those defaults.
 */
using System.Linq;
using MobileServices.Backend;
using Xunit;

namespace mitaVo.Tests
{
	public class LifeServicesTests
	{
		// home items: 7 SPA & FITNESS, 12 FUEL, PHARMACIES & ATM, 14 HAIR & BEAUTY, 15 EDUCATION, 17 MEDICAL SERVICES, 18 FAMILY FUN, 23 SPORTS, 29 LOCAL SERVICES, 31 ATTRACTIONS

		// fills a detail page's ONLINE ENQUIRY form (its name and e-mail fields by their ids) and submits it; returns the screen
		static string Enquire (string row, string name = "Sara Ahmed", string email = "sara@mail.ae", string nameField = "txtFirstName", string emailField = "txtEmail")
		{
			// The row is tapped before typing because it opens the form that holds the fields.
			Phone.Run ("tap " + row);
			// An empty name or email skips typing that field, so the validation tests can leave it
			// blank. The phone is always typed as 0501234567, and AssertEnquiry checks that
			// number.
			if (name != "") Phone.Run ("type " + nameField + " " + name);
			if (email != "") Phone.Run ("type " + emailField + " " + email);
			return Phone.Run ("type txtPhone 0501234567", "dialog SUBMIT");
		}

		// the enquiry stored one General_RESERVATION row for the business and mailed it and the customer
		static void AssertEnquiry (int rowsBefore, int mailsBefore, string business, string head)
		{
			// Only the last row is inspected, so the counts must be taken right before Enquire for
			// that row to be this submission's.
			var rows = Store.Rows ("General_RESERVATION");
			Assert.Equal (rowsBefore + 1, rows.Count);
			Assert.Equal (business, (string)rows.Last () ["ContentEmail"]);
			Assert.Equal (head, (string)rows.Last () ["ContentHead"]);
			Assert.Equal ("0501234567", (string)rows.Last () ["cusPhone"]);
			var mails = Phone.Mails ();
			// One mail goes to the business with the customer's name in the subject, and one goes
			// to the customer.
			Assert.Equal (mailsBefore + 2, mails.Length);
			Assert.Contains (mails, m => m.Contains ("To: " + business) && m.Contains ("Subject: Enquiry from Sara Ahmed"));
			Assert.Contains (mails, m => m.Contains ("To: sara@mail.ae"));
		}

		[Fact]
		public void SpaListShowsSpasAndTheChosenSpaWithItsProducts ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 7", "item listView1 3");
			Assert.StartsWith ("== spaFitList — Spa", screen);
			Assert.Contains ("[0] Amara Spa | Deira", screen);
			Assert.Contains ("[2] Sensasia Urban Spa | Al Barsha", screen);
			Assert.DoesNotContain ("Fitness First", screen);
			// The spa list is indexed through the hairnbeautyList1 control, the same control the
			// hair salon list uses.
			screen = Phone.Run ("item hairnbeautyList1 1");
			Assert.StartsWith ("== spaFitView — Spa", screen);
			Assert.Contains ("txtName TextView: Talise Spa", screen);
			Assert.Contains ("txtLocation TextView: Madinat Jumeirah, Al Sufouh Road", screen);
			screen = Phone.Run ("tap trSampleMenu");
			Assert.StartsWith ("== menuProdServices — Talise Spa", screen);
			Assert.Contains ("Balinese massage, 60 min", screen);
			// Starting the subdivision screen directly with a sectionType extra reaches the gym
			// list at entry 4 without going through home.
			screen = Phone.Run ("start spasubdivision sectionType=Spa and Fitness", "item electronics_list 4");
			Assert.StartsWith ("== spaFitList — Gym", screen);
			Assert.Contains ("Fitness First Marina | Dubai Marina", screen);
		}

		[Fact]
		public void HairSalonEnquiryIsStoredAndMailed ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 14", "item listView1 0");
			Assert.StartsWith ("== HairNbeauty_List — Hair Salons", screen);
			// nearest first
			Assert.Contains ("[0] Toni & Guy Jumeirah | Jumeirah | https://cityguideimages.example/cityguide-container/images/apphairbeauty/toniguyjumeirah_th.jpg | 3 km", screen);
			Assert.Contains ("[1] Kaya Salon Deira | Deira | https://cityguideimages.example/cityguide-container/images/apphairbeauty/kayasalondeira_th.jpg | 9 km", screen);
			Assert.Contains ("[2] Snip Hair Studio | Dubai Marina | https://cityguideimages.example/cityguide-container/images/apphairbeauty/sniphairstudio_th.jpg | 20 km", screen);
			// A barbers entry belongs to another sub-category and must not be listed here.
			Assert.DoesNotContain ("Barbers Guild", screen);
			screen = Phone.Run ("item hairnbeautyList1 1");
			Assert.Contains ("txtName TextView: Kaya Salon Deira", screen);
			// Counts are taken on the detail page, after navigation, and before the enquiry.
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			// The expected head here is lower case, unlike the other sections' heads.
			AssertEnquiry (rows, mails, "info@kayasalondeira.example", "hair and beauty");
			Assert.Contains ("Gents cut", Phone.Run ("tap trSampleMenu"));
			// Mani & Pedicure is reached from the spa home item, yet it uses the same
			// HairNbeauty_List screen.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 7", "item listView1 1");
			Assert.StartsWith ("== HairNbeauty_List — Mani & Pedicure", screen);
			Assert.Contains ("Tips & Toes Marina", screen);
		}

		[Fact]
		public void FuelStationShowsAndItsEnquiryIsStored ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 12", "item listView1 1");
			Assert.StartsWith ("== fuelstations — FUEL STATIONS", screen);
			Assert.Contains ("[0] ENOC Al Wasl | Jumeirah", screen);
			// The check is limited to the text after the list control's own line, because the
			// section's title can contain "ATM". If that line were missing, IndexOf would return
			// -1 and Substring would throw.
			Assert.DoesNotContain ("ATM", screen.Substring (screen.IndexOf ("listView ListView")));
			screen = Phone.Run ("item listView 1");
			// The fuel detail page shows the station name in a field called txtNoEoRes.
			Assert.Contains ("txtNoEoRes TextView: EPPCO Sheikh Zayed Road", screen);
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			AssertEnquiry (rows, mails, "info@eppcosheikhzayedroad.example", "FUEL STATIONS");
			Assert.Contains ("Oil change", Phone.Run ("tap trMenu"));
		}

		[Fact]
		public void HospitalShowsItsServicesAndPharmaciesShowUnderQuickLinks ()
		{
			Phone.Home ();
			// Hospitals use the MedicalServicesList screen, whose list control is medServicesView.
			var screen = Phone.Run ("item lvcategoriesCustomHome 17", "item listView1 0");
			Assert.StartsWith ("== MedicalServicesList — Hospitals", screen);
			Assert.Contains ("Rashid Hospital | Bur Dubai", screen);
			screen = Phone.Run ("item medServicesView 1", "tap trSampleMenu");
			Assert.StartsWith ("== eoSampleMenu — Rashid Hospital", screen);
			Assert.Contains ("24-hour accident and emergency", screen);
			// Pharmacies are reached from home item 12 but use the same MedicalServicesList screen
			// as hospitals.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 12", "item listView1 0");
			Assert.StartsWith ("== MedicalServicesList — Pharmacies", screen);
			Assert.Contains ("[0] Boots Pharmacy Downtown | Downtown Dubai", screen);
			Assert.DoesNotContain ("Hospital", screen);
		}

		[Fact]
		public void SchoolEnquiryIsStoredAndItsYearGroupsShow ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 15", "item listView1 0");
			Assert.StartsWith ("== educationInstitute — Schools", screen);
			Assert.Contains ("[0] Jumeirah College | Al Safa", screen);
			Assert.DoesNotContain ("University", screen);
			screen = Phone.Run ("item commonHomeListView 0");
			Assert.Contains ("tvcName TextView: Jumeirah College", screen);
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			// The school form takes its e-mail in txtAltrEmail, so only that field id is
			// overridden.
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry", emailField: "txtAltrEmail"));
			AssertEnquiry (rows, mails, "admissions@jumeirahcollege.example", "SCHOOLS");
			Assert.Contains ("Year 7 to Year 13", Phone.Run ("tap trSampleMenu"));
		}

		[Fact]
		public void DayNurseryEnquiryIsStoredAndMailed ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 15", "item listView1 2");
			Assert.StartsWith ("== dayNurseries — Day Nurseries", screen);
			Assert.Contains ("[0] Blossom Nursery Jumeirah | Jumeirah", screen);
			// The nursery list control is listViewdnName, and entry 2 is the third nursery.
			screen = Phone.Run ("item listViewdnName 2");
			Assert.Contains ("txtDNName TextView: Little Land Montessori", screen);
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trOnlineEnquiry"));
			AssertEnquiry (rows, mails, "hello@littlelandmontessori.example", "Day Nurseries");
			Assert.Contains ("Montessori pre-school, 2 to 4 years", Phone.Run ("tap trSampleMenu"));
		}

		[Fact]
		public void FamilyFunReservationIsStoredAndMailed ()
		{
			Phone.Home ();
			// Unlike most sections, this home item opens a commonlist directly with no sub-list
			// step, and it mixes venues with a Kids Corner entry.
			var screen = Phone.Run ("item lvcategoriesCustomHome 18");
			Assert.StartsWith ("== commonlist", screen);
			Assert.Contains ("[0] KidZania Dubai | FAMILY FUN", screen);
			Assert.Contains ("[3] Kids Corner | AD", screen);
			screen = Phone.Run ("item listView 2");
			Assert.Contains ("txtRestName TextView: Wild Wadi Waterpark", screen);
			// The offers row shows the park's booking address.
			Assert.Contains ("http://www.wildwadiwaterpark.example/book", Phone.Run ("tap trOffers"));
			int rows = Store.Rows ("T_MAS_RESTAURANTS_RESERVATIONS").Count, mails = Phone.Mails ().Length;
			// Back returns to the park's detail page. This reservation form has its own field ids
			// and a ddlNOP picker, and it is sent with RESERVE NOW.
			screen = Phone.Run ("back", "tap trOnlineEnquiry", "type txtReservationFirstName Layla", "type txtReservationLastName Hassan",
				"type txtReservationPhone 0509998877", "type txtReservationEmail layla@mail.ae", "select ddlNOP 3", "dialog RESERVE NOW");
			Assert.Contains ("[toast] Sent!", screen);
			// Reservations go to the restaurant reservations table, not to General_RESERVATION.
			var row = Store.Rows ("T_MAS_RESTAURANTS_RESERVATIONS").Last ();
			Assert.Equal (rows + 1, Store.Rows ("T_MAS_RESTAURANTS_RESERVATIONS").Count);
			Assert.Equal ("Wild Wadi Waterpark", (string)row ["restName"]);
			// Picking index 3 in ddlNOP is expected to store "4" as resNOPL.
			Assert.Equal ("4", (string)row ["resNOPL"]);
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			Assert.Contains (Phone.Mails (), m => m.Contains ("To: bookings@wildwadiwaterpark.example") && m.Contains ("Reservation from Layla Hassan"));
		}

		[Fact]
		public void KidsCornerShowsClassesJuniorSportsAndAmusementCentres ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 18", "item listView 3");
			Assert.StartsWith ("== commonHome — Kids Corner", screen);
			screen = Phone.Run ("item listView1 2");
			Assert.StartsWith ("== TelNos — Music Classes", screen);
			Assert.Contains ("[0] Dubai Music School", screen);
			Assert.DoesNotContain ("Art Jamz", screen);
			// Each back returns to the Kids Corner page, so its other sub-items can be opened in
			// turn.
			Assert.StartsWith ("== whattodo — JUNIOR SPORTS", Phone.Run ("back", "item listView1 1"));
			screen = Phone.Run ("back", "item listView1 4");
			// Amusement centres use the Museums screen, and a museum must not appear among them.
			Assert.StartsWith ("== Museums", screen);
			Assert.Contains ("[1] Magic Planet Deira | Deira", screen);
			Assert.DoesNotContain ("Dubai Museum", screen);
			screen = Phone.Run ("item lvCommon 1");
			// The title reads "Amusment Center" exactly as the app shows it.
			Assert.StartsWith ("== MuseumView — Amusment Center", screen);
			Assert.Contains ("txtcontentTitle TextView: Magic Planet Deira", screen);
		}

		[Fact]
		public void GolfTeeTimeAndSportsEnquiryAreStored ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 23", "item listView1 0");
			Assert.StartsWith ("== SportsClubList — Golf", screen);
			Assert.Contains ("Emirates Golf Club | Emirates Hills", screen);
			// The golf club list is indexed through hotels_list, and entry 0 is the first club on
			// it.
			screen = Phone.Run ("item hotels_list 0");
			Assert.StartsWith ("== SportsViewGolf — Golf", screen);
			Assert.Contains ("txtRestName TextView: Dubai Creek Golf & Yacht Club", screen);
			int mails = Phone.Mails ().Length;
			// Tee time requests are counted in General_RESERVATION, like the enquiries.
			int teeTimes = Store.Rows ("General_RESERVATION").Count;
			Assert.Contains ("[toast] Sent!", Enquire ("trTeeTime"));
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			// The mail body is expected to hold today's date in d/M/yyyy form, with no leading
			// zeros, between ">" and "<". Removing "=" followed by CRLF undoes quoted-printable
			// soft line breaks, so a date split across encoded lines still matches.
			Assert.Contains (Phone.Mails (), m => m.Contains ("To: info@dubaicreekgolfyachtclub.example") && m.Contains ("Reserve Tee Time from Sara Ahmed")
				&& m.Replace ("=\r\n", "").Contains (">" + System.DateTime.Now.ToString ("d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "<"));
			Assert.Equal (teeTimes + 1, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal ("info@dubaicreekgolfyachtclub.example", (string)Store.Rows ("General_RESERVATION").Last () ["ContentEmail"]);
			Assert.Contains ("18 holes", Phone.Run ("tap trSampleMenu"));
			// Three backs climb from the sample menu past the detail page and the club list to the
			// sports sub-list. Entry 2 there leads to tennis, whose page uses different row and
			// field ids.
			screen = Phone.Run ("back", "back", "back", "item listView1 2", "item hotels_list 2");
			Assert.StartsWith ("== Sportsview — TENNIS", screen);
			Assert.Contains ("txtSpnRestName TextView: Marina Tennis Academy", screen);
			int rows = Store.Rows ("General_RESERVATION").Count;
			mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("trSpnOnlineRes"));
			AssertEnquiry (rows, mails, "info@marinatennisacademy.example", "TENNIS");
			Assert.Contains ("Court hire, one hour", Phone.Run ("tap trPropertyMenu"));
		}

		[Fact]
		public void LocalServicesListNumbersAndCallOne ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 29", "item listView1 0");
			Assert.StartsWith ("== TelNos — EMERGENCY", screen);
			Assert.Contains ("[0] Police", screen);
			Assert.Contains ("[2] Fire Department", screen);
			Assert.DoesNotContain ("DEWA", screen);
			// Choosing a number in telNumberList dials it straight from the list, as the device
			// log line shows.
			Assert.Contains ("[device] open android.intent.action.VIEW tel:998", Phone.Run ("item telNumberList 1"));
		}

		[Fact]
		public void AttractionShowsAndItsBookingOpens ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 31");
			Assert.StartsWith ("== artAndCulture — Attractions", screen);
			Assert.Contains ("[0] Burj Khalifa At the Top | Downtown Dubai", screen);
			Assert.Contains ("[3] Miracle Garden | Al Barsha South", screen);
			screen = Phone.Run ("item artCuListView 0");
			Assert.Contains ("artTitleView TextView: Burj Khalifa At the Top", screen);
			Assert.Contains ("txtLocation TextView: 1 Sheikh Mohammed bin Rashid Boulevard", screen);
			// The booking row opens the ticket site in the in-app browser.
			Assert.StartsWith ("== advtWebBrowser — http://tickets.burjkhalifaatthetop.example", Phone.Run ("tap bookonline"));
		}

		[Fact]
		public void ContactUsFormMailsBothOffices ()
		{
			Phone.Home ();
			// The advertise screen is started with a content type extra and shows the contact
			// information text.
			var screen = Phone.Run ("start advertise passcontentType=advert");
			Assert.Contains ("textView3 TextView: Accuracy of Information", screen);
			int mails = Phone.Mails ().Length;
			// The field ids do not match what they hold. txt_Email1 takes the name, editText7 the
			// company, txt_Email2 the phone, and txt_Email the address.
			screen = Phone.Run ("tap imageButton1", "type txt_Email1 Hamad", "type editText7 Desert Co", "type txt_Email2 0504445566",
				"type txt_Email hamad@desertco.ae", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			var sent = Phone.Mails ();
			Assert.Equal (mails + 2, sent.Length);
			// The subject joins the name and the company, and a second mail goes to the other
			// office.
			Assert.Contains (sent, m => m.Contains ("To: enquiries@contact.example") && m.Contains ("Enquiry from Hamad Desert Co"));
			Assert.Contains (sent, m => m.Contains ("To: office@contact.example"));
		}

		[Fact]
		public void StreetViewBrowserShowsThePageItIsGiven ()
		{
			Phone.Home ();
			var url = "http://panorama-maps.example/googleStreetViewMap.cshtml?loclat=25.1972&loclong=55.2744";
			// The URL passed as an extra is shown in the WebView unchanged.
			Assert.Contains ("- WebView: " + url, Phone.Run ("start streetViewBrowser url=" + url));
		}

		[Theory]
		[InlineData ("", "sara@mail.ae", "Name is required")]
		[InlineData ("Sara Ahmed", "", "Email is required")]
		[InlineData ("Sara Ahmed", "sara@mail", "Invalid Email Address")]
		public void EnquiryWithAMissingOrBadFieldSaysSoAndStoresNothing (string name, string email, string message)
		{
			Phone.Home ();
			// The path is medical home item 17, sub-item 1 and its first entry, whose form names
			// its name field txtName.
			Phone.Run ("item lvcategoriesCustomHome 17", "item listView1 1", "item medServicesView 0");
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			// The name field id is passed as the fourth positional argument, and e-mail keeps its
			// default field.
			var screen = Enquire ("trOnlineEnquiry", name, email, "txtName");
			Assert.Contains (message, screen);
			Assert.Contains ("Unable to send.", screen);
			Assert.Equal (rows, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}

		/// <summary>
		/// Each row gives a home item and sub-item index, the picker command and the choice
		/// command, the show-all button, the text of the only entry kept, and an entry the choice
		/// drops. Pickers and show-all buttons have different ids on each screen, and the choice
		/// may be an area or a letter.
		/// </summary>
		[Theory]
		[InlineData (14, 1, "tap btnArea", "item listViewEOSearch 1", "btnTotal", "Nails & Lashes Lounge | Al Barsha", "Bloom Beauty Centre")]
		[InlineData (7, 3, "tap btnArea", "item searchlistView 2", "btnTotal", "Amara Spa | Deira", "Talise Spa")]
		[InlineData (12, 2, "tap btnsearchAlpha", "item Alpha_ListView 2", "btnshowAll", "Emirates NBD ATM Deira", "Mashreq ATM Marina")]
		[InlineData (17, 2, "tap btn_Area", "item eoSearchList 2", "btn_Home", "Bright Teeth Clinic | Downtown Dubai", "Dr. Smile Dental")]
		[InlineData (29, 1, "tap alphaBtn", "item eoSearchList 2", "btnBackContentType", "Etisalat Customer Care", "Du Customer Care")]
		public void AreaOrLetterNarrowsTheListAndShowAllRestoresIt (int section, int type, string picker, string choice, string showAll, string kept, string dropped)
		{
			Phone.Home ();
			// The dropped entry must be on the list before narrowing.
			Assert.Contains (dropped, Phone.Run ("item lvcategoriesCustomHome " + section, "item listView1 " + type));
			var screen = Phone.Run (picker, choice);
			Assert.Contains ("[0] " + kept, screen);
			// Having no "[1] " entry means the choice leaves exactly one entry on the list.
			Assert.DoesNotContain ("[1] ", screen);
			// The show-all button brings the dropped entry back.
			Assert.Contains (dropped, Phone.Run ("tap " + showAll));
		}
	}
}
