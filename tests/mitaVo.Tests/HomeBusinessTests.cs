/*
 * Drives the app through Phone's text commands to check the furniture, home and garden, business,
 * banquet and transport sections. Each test walks from the home list into a sub-list, opens a
 * business, and asserts on the returned screen text, device log lines, Store rows and Phone.Mails.
 * Item and Open turn a business name into the index an "item" command needs, so result lists are
 * never addressed by a fixed position. Theories share one body across screens whose control ids
 * differ by passing the ids and the navigation path as data. Enquiry tests take Store and mail
 * counts just before submitting, so only their own submission is measured.
 */
using System.Linq;
using System.Text.RegularExpressions;
using MobileServices.Backend;
using Xunit;

namespace mitaVo.Tests
{
	public class HomeBusinessTests
	{
		// home items: 26 FURNITURE, 27 HOME & GARDEN, 28 BUSINESS SERVICES, 30 BANQUET & WEDDING; Transport Services is reached with start

		// the number of the list item that shows the name
		static int Item (string screen, string name)
		{
			// The pattern needs "[n] " before the name and either " |" or the end of a line after
			// it, so a name cannot match a longer one that starts with it. For example, "[3]
			// Marina Living | Dubai Marina" gives 3. If no line matches, Groups[1].Value is empty
			// and int.Parse throws a FormatException, which fails the test at this point.
			return int.Parse (Regex.Match (screen, @"\[(\d+)\] " + Regex.Escape (name) + @"(?: \||\r?$)", RegexOptions.Multiline).Groups [1].Value);
		}

		// opens the named business of the list the commands lead to; returns its detail page
		static string Open (string list, string name, params string[] path)
		{
			// Going home first makes the path's commands start from the home list whatever screen
			// the last test left open.
			Phone.Home ();
			// The path is run first so that the index is read from the list it leads to, and that
			// index is then used against the named list control.
			return Phone.Run ("item " + list + " " + Item (Phone.Run (path), name));
		}

		[Fact]
		public void FurnitureShopShowsItsDetailsServicesAndCall ()
		{
			Phone.Home ();
			// Home item 26 is followed by sub-item 0, which leads to the home furniture list.
			var screen = Phone.Run ("item lvcategoriesCustomHome 26", "item listView1 0");
			Assert.StartsWith ("== FurnitureList — HOME FURNITURE", screen);
			Assert.Contains ("Marina Living | Dubai Marina", screen);
			Assert.Contains ("Karama Classic Furniture | Karama", screen);
			// This business is from another sub-section, so its absence shows that the list is
			// filtered by sub-section and not just by section.
			Assert.DoesNotContain ("Bay Office Systems", screen);
			// The index is looked up by name rather than fixed, so the test does not depend on the
			// order of the list.
			screen = Phone.Run ("item contentlistView " + Item (screen, "Marina Living"));
			Assert.StartsWith ("== FurnitureView — HOME FURNITURE", screen);
			Assert.Contains ("txtCity TextView: Building 2, Al Marsa Street", screen);
			Assert.Contains ("txtDescription TextView: Modern living room and bedroom furniture.", screen);
			screen = Phone.Run ("tap tblrow_restSampleMenu");
			Assert.StartsWith ("== GeneralServices — Marina Living", screen);
			Assert.Contains ("TextView: Corner sofa", screen);
			Assert.Contains ("TextView: AED 5,400", screen);
			// Back returns from the services page to the detail page, whose phone row is then
			// tapped. The device log line shows the dial intent with the shop's number.
			Assert.Contains ("[device] open android.intent.action.VIEW tel:+971 4 302 1074", Phone.Run ("back", "tap tblrow_restPhone"));
		}

		[Fact]
		public void ArchitectShowsItsDetailsAndServices ()
		{
			var screen = Open ("listViewMain", "Skyline Architects", "item lvcategoriesCustomHome 27", "item listView1 1");
			Assert.StartsWith ("== InteriorDesignview — Architects", screen);
			Assert.Contains ("txtRestName TextView: Skyline Architects", screen);
			Assert.Contains ("txtArea TextView: Business Bay", screen);
			screen = Phone.Run ("tap trSampleMenu");
			Assert.StartsWith ("== eoSampleMenu — Skyline Architects", screen);
			Assert.Contains ("TextView: Authority approvals", screen);
			// Starting main again and taking sub-item 0 of the same home item reaches the sibling
			// Interior Design list. That list must leave out the architect opened above.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 27", "item listView1 0");
			Assert.StartsWith ("== InteriorDesignList — Interior Design", screen);
			Assert.Contains ("Arabesque Interiors | Jumeirah", screen);
			Assert.DoesNotContain ("Skyline Architects", screen);
		}

		[Fact]
		public void ConstructionAndCentralHeadingFirmsShowTheirDetails ()
		{
			Phone.Home ();
			// Sub-item 2 leads to a page of further sub-categories rather than straight to
			// businesses, which is why a second list step follows.
			var screen = Phone.Run ("item lvcategoriesCustomHome 27", "item listView1 2");
			Assert.StartsWith ("== ConstructionMaintenance", screen);
			Assert.Contains ("[1] Maintenance |", screen);
			screen = Phone.Run ("item listView 1");
			Assert.StartsWith ("== ConstructionMaintenanceList — Maintenance", screen);
			Assert.Contains ("FixIt Home Maintenance | Al Barsha", screen);
			Assert.DoesNotContain ("Gulf Build Contracting", screen);
			// The detail page is opened from the same listView control as the sub-category page.
			screen = Phone.Run ("item listView " + Item (screen, "FixIt Home Maintenance"));
			Assert.Contains ("restName TextView: FixIt Home Maintenance", screen);
			Assert.Contains ("TextView: Painting", Phone.Run ("tap tr_eo_samplemenu"));
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 27", "item listView1 3");
			Assert.StartsWith ("== centralHeadingsubdivision — Central Heating System", screen);
			// Central heating sub-item 3 has its own subdivision screen, and its list control
			// listv_electcontent leads on to the shared ConstructionMaintenanceList screen.
			screen = Phone.Run ("item listv_electcontent 1");
			Assert.StartsWith ("== ConstructionMaintenanceList — Air Conditioning", screen);
			screen = Phone.Run ("item listView " + Item (screen, "Cool Breeze AC"));
			Assert.Contains ("restDesc TextView: AC installation, cleaning and gas refill.", screen);
		}

		[Fact]
		public void HomeServiceShowsItsDetailsAndServices ()
		{
			var screen = Open ("furnitureList", "Green Oasis Landscaping", "item lvcategoriesCustomHome 27", "item listView1 5");
			Assert.StartsWith ("== homeNgardenView — Gardening", screen);
			Assert.Contains ("textView1 TextView: Green Oasis Landscaping", screen);
			Assert.Contains ("textView7 TextView: Garden design, lawns and irrigation.", screen);
			Assert.Contains ("TextView: Drip and sprinkler systems", Phone.Run ("tap rowSM"));
			// The same construction sub-category page gives a different screen, homeNgardenList,
			// for entry 2 than for the Maintenance entry above.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 27", "item listView1 2", "item listView 2");
			Assert.StartsWith ("== homeNgardenList — Aluminium", screen);
			Assert.Contains ("Alu Tech Windows | Al Quoz", screen);
		}

		[Fact]
		public void BusinessServiceShowsItsDetailsAndServices ()
		{
			var screen = Open ("bsListView", "Creek Advocates", "item lvcategoriesCustomHome 28", "item listView1 2");
			Assert.StartsWith ("== BusinessServicesView — Legal Services", screen);
			Assert.Contains ("tirestName TextView: Creek Advocates", screen);
			Assert.Contains ("txtdesc TextView: Court representation and notary.", screen);
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 28", "item listView1 1");
			Assert.StartsWith ("== BusinessServicesList — Accountants", screen);
			// Opening the accountant and tapping its sample menu in one Run returns only the final
			// services screen.
			screen = Phone.Run ("item bsListView " + Item (screen, "Bay Chartered Accountants"), "tap trSampleMenu");
			Assert.Contains ("TextView: VAT returns", screen);
		}

		[Fact]
		public void DigitalMediaFirmShowsItsDetailsAndServices ()
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome 28", "item listView1 0");
			Assert.StartsWith ("== commonHome — Digital Media", screen);
			// The Digital Media page is a commonHome screen, so its sub-categories are picked with
			// listView1 again.
			screen = Phone.Run ("item listView1 1");
			Assert.StartsWith ("== digitalMediaList — Printing", screen);
			Assert.Contains ("Quoz Print House | Al Quoz", screen);
			Assert.DoesNotContain ("Deira Web Works", screen);
			// Printing businesses are listed in the hnbList control, not in listView1.
			screen = Phone.Run ("item hnbList " + Item (screen, "Quoz Print House"));
			Assert.Contains ("txtRestName TextView: Quoz Print House", screen);
			screen = Phone.Run ("tap trSampleMenu");
			Assert.StartsWith ("== GeneralServices — Quoz Print House", screen);
			Assert.Contains ("TextView: 500 business cards", screen);
		}

		[Fact]
		public void BanquetHallShowsItsDetailsAndServices ()
		{
			var screen = Open ("listViewPlaces", "Bay Grand Banquets", "item lvcategoriesCustomHome 30", "item listView1 1");
			Assert.StartsWith ("== BanquetsView — Banquet Halls", screen);
			Assert.Contains ("txtRestName TextView: Bay Grand Banquets", screen);
			Assert.Contains ("txtRestHrs TextView: Daily 10:00 AM - 10:00 PM", screen);
			screen = Phone.Run ("tap trsampleMenu");
			Assert.StartsWith ("== eoSampleMenu — Bay Grand Banquets", screen);
			Assert.Contains ("TextView: Conference day", screen);
			// Back returns from the sample menu to the detail page before the map row is tapped.
			Assert.StartsWith ("== mapView", Phone.Run ("back", "tap trMap"));
		}

		[Fact]
		public void TransportServiceShowsItsDetailsAndServices ()
		{
			// The first path command opens commonHome with an extra in place of a home item.
			var screen = Open ("listResults", "Speedy Courier Dubai", "start commonHome sectionType=Transport Services", "item listView1 1");
			Assert.StartsWith ("== TransportDetailView — Transport Services", screen);
			Assert.Contains ("txtRestName TextView: Speedy Courier Dubai", screen);
			Assert.Contains ("txtRestDesc TextView: Same-day document delivery.", screen);
			screen = Phone.Run ("tap trSampleMenu");
			Assert.StartsWith ("== GeneralServices — Speedy Courier Dubai", screen);
			Assert.Contains ("TextView: Parcel to Abu Dhabi", screen);
		}

		/// <summary>
		/// Each row gives the list control, the business, the enquiry row to tap, the ids of the
		/// name, phone and e-mail fields, and the expected ContentHead. It ends with the commands
		/// that reach the list. The field ids and the head text differ from screen to screen, and
		/// the head need not match the list title.
		/// </summary>
		[Theory]
		[InlineData ("contentlistView", "Desert Home Interiors", "tblrow_restOnlineEnquiry", "firstName", "txtPhone", "txtEmail", "HOME FURNITURE", "item lvcategoriesCustomHome 26", "item listView1 0")]
		[InlineData ("listViewMain", "Bay Design Lab", "trOnlineEnquiry", "txtFirstName", "txtPhone", "txtEmail", "INTDESIGN", "item lvcategoriesCustomHome 27", "item listView1 0")]
		[InlineData ("listView", "Deira Builders", "onlineEnquiry", "txtFirstName", "txtPhone", "txtEmail", "BUILDING CONTRACTORS", "item lvcategoriesCustomHome 27", "item listView1 2", "item listView 0")]
		[InlineData ("furnitureList", "Safe Home Pest Control", "tableRow6", "textContactNameSF", "textPhoneNumberSF", "textEmailAddSF", "PEST CONTROL", "item lvcategoriesCustomHome 27", "item listView1 6")]
		[InlineData ("bsListView", "Talent Gulf Recruitment", "trOnlineEnquiry", "txtFirstName", "txtPhone", "txtEmail", "RECRUITMENT", "item lvcategoriesCustomHome 28", "item listView1 3")]
		[InlineData ("hnbList", "Skyline Media Advertising", "trOnlineEnquiry", "txtFirstName", "txtPhone", "txtEmail", "ADVERTISING", "item lvcategoriesCustomHome 28", "item listView1 0", "item listView1 2")]
		[InlineData ("listViewPlaces", "Golden Henna Weddings", "trOnlineEnquiry", "txtFirstName", "txtPhone", "txtEmail", "WEDDING PLANNERS", "item lvcategoriesCustomHome 30", "item listView1 2")]
		[InlineData ("listResults", "Royal Limousine Dubai", "trOnlineEnquiry", "txtFirst", "txtPhone", "txtEmail", "LIMOUSINE", "start commonHome sectionType=Transport Services", "item listView1 2")]
		public void OnlineEnquiryIsStoredAndMailed (string list, string name, string row, string nameField, string phoneField, string emailField, string head, params string[] path)
		{
			Open (list, name, path);
			// Counts are taken after Open, so the navigation does not affect them and only the
			// submission below is measured.
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			// "dialog SUBMIT" presses the form's submit button after all three fields are typed.
			var screen = Phone.Run ("tap " + row, "type " + nameField + " Sara Ahmed", "type " + phoneField + " 0501234567", "type " + emailField + " sara@mail.ae", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			var stored = Store.Rows ("General_RESERVATION");
			Assert.Equal (rows + 1, stored.Count);
			Assert.Equal (name, (string)stored.Last () ["ContentName"]);
			Assert.Equal (head, (string)stored.Last () ["ContentHead"]);
			Assert.Equal ("sara@mail.ae", (string)stored.Last () ["cusEmail"]);
			string business = "info@" + Regex.Replace (name.ToLower (), "[^a-z]", "") + ".example";
			Assert.Equal (business, (string)stored.Last () ["ContentEmail"]);
			var sent = Phone.Mails ();
			// Exactly two mails are expected, one to the business and one to the customer. The two
			// checks below tell them apart by their To line.
			Assert.Equal (mails + 2, sent.Length);
			Assert.Contains (sent, m => m.Contains ("To: " + business) && m.Contains ("Subject: Enquiry from Sara Ahmed"));
			Assert.Contains (sent, m => m.Contains ("To: sara@mail.ae"));
		}

		[Fact]
		public void EnquiryFromAnAddressWithALongerEndingIsSent ()
		{
			Open ("listViewPlaces", "Bay Grand Banquets", "item lvcategoriesCustomHome 30", "item listView1 1");
			// The address ends in a four-letter suffix, and the test expects it to pass the e-mail
			// check and be stored unchanged.
			var screen = Phone.Run ("tap trOnlineEnquiry", "type txtFirstName Sara", "type txtPhone 0501234567", "type txtEmail sara@mail.info", "dialog SUBMIT");
			Assert.Contains ("[toast] Sent!", screen);
			Assert.Equal ("sara@mail.info", (string)Store.Rows ("General_RESERVATION").Last () ["cusEmail"]);
		}

		/// <summary>
		/// An empty name or email in a row means that field is never typed, not that it is typed as
		/// an empty value.
		/// </summary>
		[Theory]
		[InlineData ("", "sara@mail.ae", "Name is required")]
		[InlineData ("Sara Ahmed", "", "Email is required")]
		[InlineData ("Sara Ahmed", "sara@mail", "Invalid Email Address")]
		public void EnquiryWithoutNameOrValidEmailIsRefused (string name, string email, string message)
		{
			Open ("listViewPlaces", "Creek Royal Hall", "item lvcategoriesCustomHome 30", "item listView1 0");
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			// Only the phone is always typed, so each row's message comes from the name or e-mail
			// field it leaves empty or gives a bad value.
			Phone.Run ("tap trOnlineEnquiry", "type txtPhone 0501234567");
			if (name != "") Phone.Run ("type txtFirstName " + name);
			if (email != "") Phone.Run ("type txtEmail " + email);
			var screen = Phone.Run ("dialog SUBMIT");
			Assert.Contains (message, screen);
			Assert.Contains ("Unable to send.", screen);
			// OK dismisses the error and CANCEL closes the form. The counts below then show that
			// no row was stored and no mail was sent.
			Phone.Run ("dialog OK", "dialog CANCEL");
			Assert.Equal (rows, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}

		/// <summary>
		/// Each row gives the area and letter picker buttons of one list screen, the list control,
		/// a business that survives the area filter, one that does not, and the path to the list.
		/// The dropped business must be in a different area from the kept one.
		/// </summary>
		[Theory]
		[InlineData ("btnHotelArea", "btnHotelAZ", "listViewMain", "Skyline Architects", "Quoz Design Partners", "item lvcategoriesCustomHome 27", "item listView1 1")]
		[InlineData ("btnSearchArea", "btnSearchAlpha", "listView", "Pipe Pro Plumbing", "Deira Water Works", "item lvcategoriesCustomHome 27", "item listView1 3", "item listv_electcontent 2")]
		[InlineData ("searchButtonFurniture", "searchAlphaButtonFurniture", "furnitureList", "Jumeirah Garden Care", "Green Oasis Landscaping", "item lvcategoriesCustomHome 27", "item listView1 5")]
		[InlineData ("BSbtnArea", "BSbtnDummy", "bsListView", "Karama Manpower", "Talent Gulf Recruitment", "item lvcategoriesCustomHome 28", "item listView1 3")]
		[InlineData ("buttonArea", "buttonAlpha", "listViewPlaces", "Pearl Ballroom Jumeirah", "Creek Royal Hall", "item lvcategoriesCustomHome 30", "item listView1 0")]
		public void AreaAndLetterPickersNarrowTheList (string areaButton, string alphaButton, string list, string kept, string dropped, params string[] path)
		{
			Phone.Home ();
			var screen = Phone.Run (path);
			// The dropped business must appear before filtering, otherwise its absence after
			// filtering would prove nothing.
			Assert.Contains (dropped, screen);
			// This reads the kept business's area from its list line. For example, "[0] Skyline
			// Architects | Business Bay | ..." yields "Business Bay". The name is escaped because
			// names can contain regex characters such as "&" or ".".
			string area = Regex.Match (screen, @"\] " + Regex.Escape (kept) + @" \| ([^|]+) \|").Groups [1].Value;
			screen = Phone.Run ("tap " + areaButton);
			Assert.StartsWith ("== homeNGardenSearch", screen);
			Assert.Contains ("[0] Area - All", screen);
			// All five screens open the same homeNGardenSearch picker, whose eoSearchList control
			// is indexed by area name. Index 0 is the "Area - All" entry.
			screen = Phone.Run ("item eoSearchList " + Item (screen, area));
			Assert.Contains (kept + " | " + area, screen);
			Assert.DoesNotContain (dropped, screen);
			// The area button's label changes to the chosen area.
			Assert.Contains (" Button: " + area, screen);
			screen = Phone.Run ("tap " + alphaButton);
			Assert.Contains ("[0] A - Z", screen);
			// After the area filter, the letter picker is expected to offer "A - Z" and one letter
			// only, the kept business's initial. The next check rules out any third entry.
			Assert.Contains ("[1] " + kept.Substring (0, 1), screen);
			Assert.DoesNotContain ("[2] ", screen);
			// Entry 1 is that single letter, so choosing it keeps the business and relabels the
			// button with the letter.
			screen = Phone.Run ("item eoSearchList 1");
			Assert.Contains (kept, screen);
			Assert.Contains (" Button: " + kept.Substring (0, 1), screen);
		}

		[Fact]
		public void CompanyDocumentOpensInItsBrowser ()
		{
			Phone.Home ();
			var screen = Phone.Run ("start companyDocsBrowser url=http://www.skylinearchitects.example/profile.pdf");
			Assert.StartsWith ("== companyDocsBrowser — http://www.skylinearchitects.example/profile.pdf", screen);
			Assert.Contains ("WebView: http://www.skylinearchitects.example/profile.pdf", screen);
			// The page must have finished loading, so no progress indicator may be left on the
			// screen.
			Assert.DoesNotContain ("[progress]", screen);
		}
	}
}
