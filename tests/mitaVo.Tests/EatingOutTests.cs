/*
 * Drives the Eating Out section through scripted phone commands and checks three things after each
 * step: the returned screen text, the rows in the backend store and the outgoing mail. Every test
 * begins with EatingOut, which resets to the home screen and opens one sub-section. Reserve and
 * OrderForPickup then chain the usual form steps on a detail or order page. Tests that write read
 * a table's row count and the mail count just before submitting. On success they expect one new
 * row, and reservations and plain orders also expect two new mails. On rejected input they expect
 * both counts unchanged, so earlier tests' writes do not matter.
 */
using System.Linq;
using MobileServices.Backend;
using Xunit;

namespace mitaVo.Tests
{
	/// <summary>
	/// Each test reaches its screens from home through EatingOut, so no test depends on where the
	/// previous one left the phone.
	/// </summary>
	public class EatingOutTests
	{
		// EATING OUT (home item 0), its sub-sections: 0 Fine Dining, 1 Casual Dining, 2 Theme Nights, 3 Fast Food, 4 Coffee Shops,
		// 5 Business Dining … 17 Pizza … 21 All Restaurants, 22 Shisha Lounges (any other sub-section)
		static string EatingOut (int sub)
		{
			// Resetting first means the two item indices below always hit the same lists, whatever
			// screen was open before.
			Phone.Home ();
			// Phone.Run applies its commands in order and returns the text of the resulting
			// screen, here the sub-section's list page, which starts with "== " and the page name.
			return Phone.Run ("item lvcategoriesCustomHome 0", "item listView1 " + sub);
		}

		// opens a detail page's reservation form, fills it (field ids after the prefix) and presses RESERVE NOW
		static string Reserve (string row, string prefix, string first = "Sara", string email = "sara@example.com")
		{
			// Field ids are the prefix plus a fixed suffix, so prefix txt gives txtLastName and
			// prefix txtRest gives txtRestLastName. Last name and phone are typed on every call.
			Phone.Run ("tap " + row, "type " + prefix + "LastName Khan", "type " + prefix + "Phone 0501234567");
			// Passing an empty first name skips that field entirely, leaving it blank so the form
			// reports First Name is required.
			if (first != "") Phone.Run ("type " + prefix + "FirstName " + first);
			// Email is typed even when empty, which leaves the field blank for the Email is
			// required case. The screen returned after RESERVE NOW holds either the Sent! toast or
			// the validation messages.
			return Phone.Run ("type " + prefix + "Email " + email, "dialog RESERVE NOW");
		}

		// on the order page: ticks the dish, confirms, and orders it for pickup with the customer's details
		static string OrderForPickup (string dish, string email = "sara@example.com")
		{
			// The dish is ticked by its checkbox label, then the steps submit, save and choose
			// pickup. Delivery asks for a building number, as the missing-details test shows, so
			// the absence of txtBuildingNo proves pickup really took effect.
			Assert.DoesNotContain ("txtBuildingNo", Phone.Run ("tap \"[ ] " + dish + "\"", "tap btnSubmit", "tap btnSave", "tap rbtnPickup"));
			// With pickup chosen, name, phone and email are enough for ORDER NOW, and the returned
			// screen carries the subtotal and the toast.
			return Phone.Run ("type txtFirstName Sara", "type txtLastName Khan", "type txtPhone 0501234567", "type txtEmail " + email, "dialog ORDER NOW");
		}

		/// <summary>
		/// Index 1 of the distance-ordered list is the second-nearest restaurant, whose detail page
		/// is checked here.
		/// </summary>
		[Fact]
		public void FineDiningListsNearestFirstAndItsPageOpensWebsiteMapAndShare ()
		{
			var screen = EatingOut (0);
			Assert.StartsWith ("== eoFineDining — Fine Dining", screen);
			Assert.Contains ("[0] Maison Lumiere | French,  Downtown Dubai      | AED 380 for two", screen);
			Assert.Contains ("[3] Saffron Pearl | Indian,  Dubai Marina", screen);
			screen = Phone.Run ("item listView 1");
			Assert.StartsWith ("== fineDiningView — Fine Dining", screen);
			Assert.Contains ("txtRestName TextView: Kumo Grill", screen);
			Assert.Contains ("txtArea TextView: DIFC", screen);
			Assert.Contains ("RestaurantListImageView ImageView: https://cityguideimages.example/cityguide-container/images/AppFineDining/kumogrill.jpg", screen);
			// tableRow10 opens the website in the in-app browser. Each later step presses back
			// first to return to the detail page.
			Assert.StartsWith ("== advtWebBrowser — http://www.kumogrill.example", Phone.Run ("tap tableRow10"));
			// The map query is built from the restaurant's latitude and longitude followed by its
			// name in parentheses.
			Assert.Contains ("q=loc:25.2135,55.2818+(Kumo Grill)", Phone.Run ("back", "tap btnNotify"));
			// btnLocation and btnMail run in one call, so only the share intent from btnMail is
			// checked; its subject is the restaurant name with a fixed suffix.
			screen = Phone.Run ("back", "tap btnLocation", "tap btnMail");
			Assert.Contains ("[device] open android.intent.action.SEND", screen);
			Assert.Contains ("SUBJECT=Kumo Grill - See Dubai", screen);
		}

		[Fact]
		public void CasualDiningShowsTheChosenRestaurantAndCallsIt ()
		{
			var screen = EatingOut (1);
			Assert.StartsWith ("== casualDiningDesign — Casual Dining", screen);
			Assert.Contains ("[3] Olive Terrace | Italian,  Jumeirah", screen);
			// The list id is lower-case listview here, unlike listView on fine dining; commands
			// must name each page's id exactly.
			screen = Phone.Run ("item listview 3");
			Assert.StartsWith ("== casualDiningView — Casual Dining", screen);
			Assert.Contains ("claName TextView: Olive Terrace", screen);
			Assert.Contains ("claLocation TextView: Jumeirah Beach Road, Villa 51", screen);
			// trTelephone dials at once through a VIEW intent with a tel: address.
			Assert.Contains ("[device] open android.intent.action.VIEW tel:+971 4 344 2201", Phone.Run ("tap trTelephone"));
		}

		[Fact]
		public void ThemeNightsGoByWeekday ()
		{
			var screen = EatingOut (2);
			Assert.StartsWith ("== thNighDayDesign", screen);
			Assert.Contains ("[0] Mexican | https://cityguideimages.example/cityguide-container/images/themenights/monday.png", screen);
			Assert.Contains ("[2] Seafood, Arabic | https://cityguideimages.example/cityguide-container/images/themenights/wednesday.png", screen);
			// Index 2 is the Wednesday entry, so only that night's events are listed. The Monday
			// event seen at index 0 in other tests must be absent.
			screen = Phone.Run ("item themeNightListView 2");
			Assert.StartsWith ("== themeNightsDesign — Theme Nights", screen);
			Assert.Contains ("[0] Sea Harvest Night | Jumeirah", screen);
			Assert.Contains ("[1] Arabian Souk Evening | Deira", screen);
			Assert.DoesNotContain ("Mariachi", screen);
			// Event rows on the weekday page are picked through listID.
			screen = Phone.Run ("item listID 1");
			Assert.Contains ("lblRestName TextView: Arabian Souk Evening", screen);
			Assert.Contains ("lblNightDay TextView: Wednesday", screen);
			Assert.Contains ("lblPrice TextView: AED 149 per person", screen);
		}

		[Fact]
		public void FastFoodOpensAClientsPageAndCallsTheOthers ()
		{
			var screen = EatingOut (3);
			Assert.StartsWith ("== fastFoodsDesign — Fast Foods", screen);
			Assert.Contains ("[1] Chicken Shack | Al Barsha", screen);
			screen = Phone.Run ("item listView1 0");
			Assert.StartsWith ("== fastFoodsView — Fast Foods", screen);
			Assert.Contains ("fastFoodTitleTxt TextView: Falafel Express", screen);
			// Tapping entry 2 of this list dials straight away instead of opening a page, so the
			// returned text is the tel intent.
			Assert.Contains ("[device] open android.intent.action.VIEW tel:+971 4 434 0403", Phone.Run ("back", "item listView1 2"));
		}

		[Fact]
		public void CoffeeShopsShowTheChosenShop ()
		{
			var screen = EatingOut (4);
			Assert.StartsWith ("== coffeeShopsDesign — Coffee Shops", screen);
			Assert.Contains ("[1] Cardamom Cup | Deira", screen);
			screen = Phone.Run ("item coffeeShopsListView 1");
			Assert.StartsWith ("== coffeeShopsView — Coffee Shops", screen);
			Assert.Contains ("tvName TextView: Cardamom Cup", screen);
			Assert.Contains ("tvarea TextView: Deira", screen);
		}

		[Fact]
		public void AThemedCollectionHoldsOnlyItsRestaurants ()
		{
			var screen = EatingOut (5);
			Assert.StartsWith ("== commonRestaurantsList — Business Dining", screen);
			Assert.Contains ("[0] Kumo Grill | Japanese,  DIFC", screen);
			Assert.Contains ("[1] Saffron Pearl | Indian,  Dubai Marina", screen);
			// No [2] index means the collection holds exactly two restaurants.
			Assert.DoesNotContain ("[2]", screen);
			screen = Phone.Run ("item lstCommonDining 1");
			Assert.StartsWith ("== commonRestaurantsView", screen);
			Assert.Contains ("claName TextView: Saffron Pearl", screen);
			// start main relaunches the main screen, and sub-section 17 reuses the same list page
			// with a different collection of one restaurant.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 0", "item listView1 17");
			Assert.StartsWith ("== commonRestaurantsList — Pizza", screen);
			Assert.Contains ("[0] Olive Terrace | Italian,  Jumeirah", screen);
			Assert.DoesNotContain ("[1]", screen);
		}

		[Fact]
		public void AllRestaurantsMixFineAndCasualDining ()
		{
			var screen = EatingOut (21);
			Assert.StartsWith ("== allRestaurantsList — All Restaurants", screen);
			Assert.Contains ("[0] Maison Lumiere | French,  Downtown Dubai", screen);
			// Index 5 is a casual-dining entry, which shows that both kinds appear in one list.
			Assert.Contains ("[5] Olive Terrace | Italian,  Jumeirah", screen);
			screen = Phone.Run ("item mylist_allrestaurants 1");
			Assert.StartsWith ("== allRestaurantsView — All Restaurants", screen);
			Assert.Contains ("txtRestaurant TextView: Kumo Grill", screen);
			Assert.Contains ("images/AppFineDining/kumogrill.jpg", screen);
			screen = Phone.Run ("back", "item mylist_allrestaurants 5");
			Assert.Contains ("txtRestaurant TextView: Olive Terrace", screen);
			Assert.Contains ("images/AppCasualDining/oliveterrace_view.jpg", screen);
			screen = Phone.Run ("tap trSampleMenu");
			Assert.StartsWith ("== eoSampleMenu — Olive Terrace", screen);
			Assert.Contains ("TextView: Chicken biryani", screen);
			// Two backs return from the menu and the detail page to the list. The second menu must
			// not show the first restaurant's dish, so each menu is loaded for its own restaurant.
			screen = Phone.Run ("back", "back", "item mylist_allrestaurants 0", "tap trSampleMenu");
			Assert.StartsWith ("== eoSampleMenu — Maison Lumiere", screen);
			Assert.Contains ("TextView: Chocolate fondant", screen);
			Assert.DoesNotContain ("Chicken biryani", screen);
		}

		[Fact]
		public void AnOtherSubSectionListsItsOwnRestaurants ()
		{
			var screen = EatingOut (22);
			// Sub-section 22 is none of the named ones, so it opens the generic list and view
			// pages.
			Assert.StartsWith ("== eoCommonList — Shisha Lounges", screen);
			Assert.Contains ("[1] Hookah Garden | Arabic,  Jumeirah", screen);
			Assert.Contains ("[2] Creekside Shisha | Arabic,  Bur Dubai", screen);
			screen = Phone.Run ("item listview 1");
			Assert.StartsWith ("== eoCommonView", screen);
			Assert.Contains ("claName TextView: Hookah Garden", screen);
			Assert.Contains ("claHours TextView: 5pm - 3am", screen);
		}

		/// <summary>
		/// Each row gives the sub-section, the item to open, the row that opens the form, the field
		/// prefix, the table the reservation lands in and the restaurant email expected there. All
		/// Restaurants (21) stores even its fine-dining entry at index 0 in the casual-dining
		/// table.
		/// </summary>
		[Theory]
		[InlineData (0, "listView 1", "onlinen", "txt", "T_MAS_RESTAURANTS_RESERVATIONS", "reservations@kumogrill.example")]
		[InlineData (1, "listview 3", "trOnlineEnquiry", "txtRest", "T_MAS_CASUAL_DINING_RESERVATIONS", "reservations@oliveterrace.example")]
		[InlineData (21, "mylist_allrestaurants 0", "trOnlineEnquiry", "txt", "T_MAS_CASUAL_DINING_RESERVATIONS", "reservations@maisonlumiere.example")]
		[InlineData (2, "themeNightListView 0", "trOnlineEnquiry", "txt", "T_MAS_THEME_NIGHTS_RESERVATIONS", "reservations@mariachinights.example")]
		public void AReservationIsStoredAndMailedToRestaurantAndCustomer (int sub, string item, string row, string prefix, string table, string restaurant)
		{
			EatingOut (sub);
			// Theme nights need two picks: the weekday first, then the event in listID.
			if (sub == 2) Phone.Run ("item " + item, "item listID 0"); else Phone.Run ("item " + item);
			// Counts are taken just before submitting, so the checks below measure only this
			// reservation.
			int rows = Store.Rows (table).Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Reserve (row, prefix));
			var stored = Store.Rows (table);
			Assert.Equal (rows + 1, stored.Count);
			// The new row is the last one, and its customer fields come from Reserve's defaults.
			Assert.Equal ("Sara", (string)stored.Last () ["cusFirstName"]);
			Assert.Equal ("sara@example.com", (string)stored.Last () ["cusEmail"]);
			Assert.Equal (restaurant, (string)stored.Last () ["restEmail"]);
			var sent = Phone.Mails ();
			// Exactly two mails: one to the restaurant, with the customer's full name in the
			// subject, and one to the customer.
			Assert.Equal (mails + 2, sent.Length);
			Assert.Contains (sent, m => m.Contains ("To: " + restaurant) && m.Contains ("Subject: Reservation from Sara Khan"));
			Assert.Contains (sent, m => m.Contains ("To: sara@example.com"));
		}

		/// <summary>
		/// Each row blanks or spoils one input on the fine-dining form and names the message it
		/// should produce.
		/// </summary>
		[Theory]
		[InlineData ("", "sara@example.com", "First Name is required")]
		[InlineData ("Sara", "", "Email is required")]
		[InlineData ("Sara", "sara@nowhere", "Invalid Email Address")]
		public void AReservationMissingANameOrAGoodEmailIsNotSent (string first, string email, string message)
		{
			EatingOut (0);
			Phone.Run ("item listView 0");
			int rows = Store.Rows ("T_MAS_RESTAURANTS_RESERVATIONS").Count, mails = Phone.Mails ().Length;
			var screen = Reserve ("onlinen", "txt", first, email);
			// The message follows a dash in the dialog text, and the generic failure line and the
			// still-open RESERVE dialog appear with it.
			Assert.Contains ("— " + message, screen);
			Assert.Contains ("Unable to send.", screen);
			Assert.Contains ("[dialog] RESERVE", screen);
			// Unchanged counts show that a rejected form writes no row and sends no mail.
			Assert.Equal (rows, Store.Rows ("T_MAS_RESTAURANTS_RESERVATIONS").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}

		/// <summary>
		/// Each kind of restaurant writes to its own orders table, with table names differing in
		/// case. Only one dish is ticked, so the subtotal and the stored ordertotal equal that
		/// dish's price, for example DHS 32.
		/// </summary>
		[Theory]
		[InlineData (1, "listview 3", "trOrderOnline", "Kunafa", "t_trn_casual_dining_orders", "Olive Terrace", "DHS 32")]
		[InlineData (21, "mylist_allrestaurants 5", "trOrderOnline", "Chicken biryani", "t_trn_casual_dining_orders", "Olive Terrace", "DHS 48")]
		[InlineData (3, "listView1 0", "fastfoodOrderOnLine", "Chicken burger meal", "t_trn_fast_foods_orders", "Falafel Express", "DHS 29")]
		[InlineData (4, "coffeeShopsListView 0", "trOrderOnline", "Flat white", "T_TRN_COFFEE_SHOPS_ORDERS", "Bean & Dune", "DHS 18")]
		[InlineData (22, "listview 1", "trOrderOnline", "Mint shisha", "t_trn_eo_common_orders", "Hookah Garden", "DHS 75")]
		public void AnOnlineOrderGoesToTheTableOfTheRestaurantsKind (int sub, string item, string row, string dish, string table, string restaurant, string total)
		{
			EatingOut (sub);
			var screen = Phone.Run ("item " + item, "tap " + row);
			// Every kind of restaurant shares the generic order page.
			Assert.StartsWith ("== generalOrderOnline — Order Online", screen);
			Assert.Contains ("CheckBox: [ ] " + dish, screen);
			int rows = Store.Rows (table).Count, mails = Phone.Mails ().Length;
			screen = OrderForPickup (dish);
			Assert.Contains ("txtTotalAmount TextView: Subtotal: " + total, screen);
			Assert.Contains ("[toast] Sent!", screen);
			var stored = Store.Rows (table);
			Assert.Equal (rows + 1, stored.Count);
			// restName holds the restaurant's display name, the same text shown on its page.
			Assert.Equal (restaurant, (string)stored.Last () ["restName"]);
			Assert.Equal (total, (string)stored.Last () ["ordertotal"]);
			var sent = Phone.Mails ();
			Assert.Equal (mails + 2, sent.Length);
			Assert.Contains (sent, m => m.Contains ("Subject: Order from Sara Khan") && m.Contains (dish));
		}

		[Fact]
		public void AnOrderWithoutTheCustomersDetailsIsNotSent ()
		{
			EatingOut (3);
			// Choosing delivery instead of pickup adds the building number to the required fields.
			Phone.Run ("item listView1 1", "tap fastfoodOrderOnLine", "tap \"[ ] Fries\"", "tap btnSubmit", "tap btnSave", "tap rbtnDelivery");
			int rows = Store.Rows ("t_trn_fast_foods_orders").Count, mails = Phone.Mails ().Length;
			// Only a first name is typed, so last name, email and building number each report as
			// missing in one screen.
			var screen = Phone.Run ("type txtFirstName Sara", "dialog ORDER NOW");
			Assert.Contains ("Last Name is required", screen);
			Assert.Contains ("Email is required", screen);
			Assert.Contains ("Building No is required", screen);
			Assert.Equal (rows, Store.Rows ("t_trn_fast_foods_orders").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}

		[Fact]
		public void ATownshipRestaurantTakesOrdersFromItsResidentsOnly ()
		{
			EatingOut (1);
			// Entry 6 of casual dining is a township restaurant, so ordering first asks the user
			// to confirm residence.
			var screen = Phone.Run ("item listview 6", "tap trOrderOnline");
			Assert.Contains ("you need to be a resident of Palm Gardens. Would you like to continue?", screen);
			// After Yes, saving the order leads to a resident login instead of the customer
			// details form.
			Phone.Run ("dialog Yes", "tap \"[ ] Hummus\"", "tap btnSubmit", "tap btnSave");
			int rows = Store.Rows ("t_trn_casual_dining_orders").Count;
			// A wrong password is rejected with no row written.
			screen = Phone.Run ("type txtUserName omar.haddad@example.com", "type txtPassword wrong", "dialog SUBMIT");
			Assert.Contains ("Invalid login details", screen);
			Assert.Equal (rows, Store.Rows ("t_trn_casual_dining_orders").Count);
			// OK closes the error, and btnSave brings the login back. After a correct login,
			// choosing delivery fills the address from the resident's account, so building and
			// flat numbers appear untyped.
			screen = Phone.Run ("dialog OK", "tap btnSave", "type txtUserName omar.haddad@example.com", "type txtPassword dates2024", "dialog SUBMIT", "tap rbtnDelivery");
			Assert.Contains ("[dialog] THANK YOU SO MUCH! — Hi Omar", screen);
			Assert.Contains ("Building No: 14, Flat No: 1203", screen);
			var stored = Store.Rows ("t_trn_casual_dining_orders");
			Assert.Equal (rows + 1, stored.Count);
			Assert.Equal ("Spice Route Diner", (string)stored.Last () ["restName"]);
			// The stored customer email is the login name, not a typed field.
			Assert.Equal ("omar.haddad@example.com", (string)stored.Last () ["cusEmail"]);
		}

		/// <summary>
		/// The row that opens the sample menu has a different id on each page, for example
		/// sampleMenu on fine dining and trsamplemenu on coffee shops. The menu title is always the
		/// restaurant name.
		/// </summary>
		[Theory]
		[InlineData (0, "listView 0", "sampleMenu", "Maison Lumiere", "Chocolate fondant")]
		[InlineData (1, "listview 3", "trSampleMenu", "Olive Terrace", "Chicken biryani")]
		[InlineData (2, "themeNightListView 0", "trSampleMenu", "Mariachi Nights", "Grill station")]
		[InlineData (3, "listView1 1", "fastfoodStarterTableRow", "Chicken Shack", "Falafel wrap")]
		[InlineData (4, "coffeeShopsListView 1", "trsamplemenu", "Cardamom Cup", "Cardamom latte")]
		[InlineData (22, "listview 2", "trSampleMenu", "Creekside Shisha", "Double apple shisha")]
		public void ARestaurantsSampleMenuShowsItsDishes (int sub, string item, string row, string restaurant, string dish)
		{
			EatingOut (sub);
			if (sub == 2) Phone.Run ("item " + item, "item listID 0"); else Phone.Run ("item " + item);
			var screen = Phone.Run ("tap " + row);
			Assert.StartsWith ("== eoSampleMenu — " + restaurant, screen);
			Assert.Contains ("TextView: " + dish, screen);
		}

		[Fact]
		public void TheAreaCuisineAndLetterPickersNarrowTheList ()
		{
			EatingOut (0);
			// btnArea opens a shared search picker whose entry 0, Area - All, clears that filter.
			var screen = Phone.Run ("tap btnArea");
			Assert.StartsWith ("== eoSearch — Search", screen);
			Assert.Contains ("[0] Area - All", screen);
			Assert.Contains ("[3] Dubai Marina", screen);
			screen = Phone.Run ("item searchList 3");
			Assert.Contains ("btnArea Button: Dubai Marina", screen);
			Assert.Contains ("[0] Saffron Pearl", screen);
			Assert.DoesNotContain ("[1]", screen);
			// Once the area is narrowed to the marina, the cuisine picker offers Indian but not
			// French.
			screen = Phone.Run ("tap btnCuisine");
			Assert.Contains ("[1] Indian", screen);
			Assert.DoesNotContain ("French", screen);
			// Picking entry 0 in both pickers resets them. The area button returns to its plain
			// label and the full list is back, with the Indian restaurant at index 3.
			screen = Phone.Run ("item searchList 0", "tap btnArea", "item searchList 0");
			Assert.Contains ("btnArea Button: Area", screen);
			Assert.Contains ("[3] Saffron Pearl", screen);
			// The letter picker on casual dining lists A - Z first and then letters, with K at
			// entry 5.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 0", "item listView1 1", "tap btnAlpha");
			Assert.Contains ("[0] A - Z", screen);
			Assert.Contains ("[5] K", screen);
			// Filtering by K keeps three restaurants, indices 0 to 2.
			screen = Phone.Run ("item searchList 5");
			Assert.Contains ("btnAlpha Button: K", screen);
			Assert.Contains ("[0] Kerala Kitchen", screen);
			Assert.Contains ("[2] Karak House", screen);
			Assert.DoesNotContain ("[3]", screen);
		}

		[Fact]
		public void AListShowsTheNearestTwentyAsItsFirstPage ()
		{
			// Casual dining holds more than twenty restaurants, but the first page shows indices 0
			// to 19 by distance, so the farthest is left off.
			var screen = EatingOut (1);
			Assert.Contains ("[19] Pho Saigon | Vietnamese,  JLT", screen);
			Assert.DoesNotContain ("[20]", screen);
			Assert.DoesNotContain ("Hatta Dam Grill", screen);
		}
	}
}
