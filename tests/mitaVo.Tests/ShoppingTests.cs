/*
 * Drives the shopping, gifts, pets and electronics screens of the one app that Phone boots, by
 * sending launcher-style commands and matching text in the screen dumps they return. Each test
 * starts with Phone.Home, so it begins on the home list whatever the test before it left open.
 * Enquiry tests read the General_RESERVATION row count and the mail count before submitting and
 * compare them afterwards. That works only because tests run one after another on the shared app
 * and mail folder. Enquire fills and submits an open form, and Pick turns a shop's text into its
 * list position.
 */
using System.Linq;
using MobileServices.Backend;
using Xunit;

namespace mitaVo.Tests
{
	/// <summary>
	/// The assertions fix exact names, areas and list positions, so a change to the listed data or
	/// to its nearest-first order changes which item each index opens.
	/// </summary>
	public class ShoppingTests
	{
		// home items: 1 SHOPPING, 8 ELECTRONICS,PHONES, 9 GIFTS & FLOWERS

		// fills the open ONLINE ENQUIRY form and presses SUBMIT; returns the screen
		static string Enquire (string name, string phone, string email)
		{
			// Pairs each field id with its value by position. An empty value skips the type
			// command, which leaves that field as the form had it; the validation theory uses this
			// to leave the name or email blank.
			foreach (var field in new [] { "txtFirstName", "txtPhone", "txtEmail" }.Zip (new [] { name, phone, email }))
				if (field.Second != "") Phone.Run ("type " + field.First + " " + field.Second);
			// Returns the screen after SUBMIT, where the toast or validation message shows. An
			// error screen throws InvalidOperationException inside Phone.Run instead of being
			// returned.
			return Phone.Run ("dialog SUBMIT");
		}

		// taps the item of the list on the screen that shows the text (lists are nearest first, so positions follow the phone)
		static string Pick (string screen, string list, string text)
		{
			// Keeps only lines that begin with two spaces and a bracket, taken as item lines. The
			// index below counts these lines across the whole screen.
			var items = screen.Split ('\n').Where (l => l.StartsWith ("  [")).ToList ();
			// FindIndex gives the position of the first matching line. For example, if the text is
			// on the third item line the command is "item <list> 2"; with no match, -1 is sent as
			// it is.
			return Phone.Run ("item " + list + " " + items.FindIndex (l => l.Contains (text)));
		}

		[Fact]
		public void DepartmentStoreShowsItsDetailAndServices ()
		{
			Phone.Home ();
			// Home item 1 is SHOPPING, and item 0 of its list opens the department stores.
			var screen = Phone.Run ("item lvcategoriesCustomHome 1", "item listView1 0");
			Assert.StartsWith ("== shopDeptStore", screen);
			Assert.Contains ("Gulf Galleria Department Store | Downtown Dubai", screen);
			Assert.Contains ("Marina Home & Style | Dubai Marina", screen);
			screen = Pick (screen, "departmentStoreList", "Gulf Galleria");
			Assert.StartsWith ("== shoppingDeptStoresView", screen);
			Assert.Contains ("txtdesc TextView: Five floors of fashion", screen);
			// trMenu opens the products and services page of the open store, headed by the store's
			// name.
			screen = Phone.Run ("tap trMenu");
			Assert.StartsWith ("== menuProdServices — Gulf Galleria Department Store", screen);
			Assert.Contains ("Personal stylist, one hour", screen);
			Assert.Contains ("AED 250", screen);
			Assert.Contains ("- TextView: Delivery", screen);
			// Back returns to the store page before the map tap, and the map screen carries the
			// store's coordinates and name in its loc query.
			screen = Phone.Run ("back", "tap btnMap");
			Assert.Contains ("q=loc:25.1972,55.2744+(Gulf Galleria Department Store)", screen);
		}

		[Fact]
		public void MallWithoutStoresOpensItsPageAndMallWithStoresOpensItsStores ()
		{
			Phone.Home ();
			// Item 1 of the shopping list opens the malls.
			var screen = Phone.Run ("item lvcategoriesCustomHome 1", "item listView1 1");
			Assert.StartsWith ("== shopMallList", screen);
			// The mall list text is kept because Pick needs it again after the first mall is left
			// with back.
			var malls = screen;
			Assert.Contains ("Karama Market Centre | Karama", screen);
			// A mall with no stores opens its description page.
			screen = Pick (malls, "list", "Karama Market Centre");
			Assert.StartsWith ("== shopMallView", screen);
			Assert.Contains ("shopdesc TextView: Karama Market Centre brings shops", screen);
			Phone.Run ("back");
			// The index comes from the saved list text, while the command runs on the list that
			// back returned to.
			screen = Pick (malls, "list", "Creekside Mall");
			// A mall with stores opens its own home page instead.
			Assert.StartsWith ("== mallsHomeView", screen);
			screen = Phone.Run ("tap CategoryBut");
			// The category list shows only categories that have stores in this mall, so Home &
			// Living must be absent.
			Assert.Contains ("[2] Restaurants & Cafes", screen);
			Assert.DoesNotContain ("Home & Living", screen);
			// Category 2, Restaurants & Cafes, narrows the mall's stores to that category.
			screen = Phone.Run ("item venueFood_List_new 2");
			Assert.Contains ("Creek Cafe | Deira", screen);
			Assert.Contains ("Spice Route Restaurant | Deira", screen);
			Assert.DoesNotContain ("Urban Threads", screen);
			screen = Pick (screen, "venueFood_List_new", "Spice Route");
			Assert.StartsWith ("== mallStoreView", screen);
			Assert.Contains ("tvAddress TextView: Level 1, Creekside Mall", screen);
			screen = Phone.Run ("tap trwebsite");
			// The website row opens the store's site address, and the next assertion requires that
			// no offers path is added.
			Assert.StartsWith ("== advtWebBrowser — http://www.spicerouterestaurant.example.ae", screen);
			Assert.DoesNotContain ("/offers", screen);
			// Four backs lead from the browser to the mall's home page before AboutUsBut is
			// tapped.
			screen = Phone.Run ("back", "back", "back", "back", "tap AboutUsBut");
			Assert.Contains ("[0] Creekside Cinemas | Deira", screen);
			Assert.DoesNotContain ("Urban Threads", screen);
			// The about page must show no progress marker once it is read.
			Assert.DoesNotContain ("[progress]", screen);
			// LocationBut maps the mall itself by its name.
			screen = Phone.Run ("back", "tap LocationBut");
			Assert.Contains ("+(Creekside Mall)", screen);
		}

		[Fact]
		public void FashionCategoryListsItsShopsAndOpensOne ()
		{
			Phone.Home ();
			// Item 3 of the shopping list is Fashion Boulevard, whose category list leaves out
			// Sports Goods.
			var screen = Phone.Run ("item lvcategoriesCustomHome 1", "item listView1 3");
			Assert.StartsWith ("== shopCommonCategoryList — Fashion Boulevard", screen);
			Assert.Contains ("[0] Women's Fashion", screen);
			Assert.DoesNotContain ("Sports Goods", screen);
			// Category 0, Women's Fashion, lists its own shops and leaves out a men's tailor.
			screen = Phone.Run ("item listShopping 0");
			Assert.StartsWith ("== shopCommonList — Fashion Boulevard", screen);
			Assert.Contains ("Layla Boutique | Jumeirah", screen);
			Assert.Contains ("Noor Modest Wear | Deira", screen);
			Assert.DoesNotContain ("Gentleman's Tailor", screen);
			// The page of the picked shop is not checked; only its website row is, below.
			Pick (screen, "shopListView", "Silk & Sand");
			screen = Phone.Run ("tap trWebsite");
			Assert.StartsWith ("== advtWebBrowser — http://www.silksand.example.ae", screen);
			// start main goes straight home from the browser, and shopping item 14 shows one flat
			// shop list.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 1", "item listView1 14");
			Assert.StartsWith ("== shopCommonList — Shopping List", screen);
			Assert.Contains ("Time House | Downtown Dubai", screen);
		}

		[Fact]
		public void SupermarketShowsItsDetailAndMailsAnEnquiry ()
		{
			Phone.Home ();
			// Shopping item 4 is the supermarkets list.
			var screen = Phone.Run ("item lvcategoriesCustomHome 1", "item listView1 4");
			Assert.StartsWith ("== shopSuperMktList — Super Markets", screen);
			Assert.Contains ("Al Madina Hypermarket | Deira", screen);
			// Choosing area 2 in the picker hides Fresh Basket.
			Assert.DoesNotContain ("Fresh Basket", Phone.Run ("tap searchAreaBtn", "item searchlistView 2"));
			// Reopening the list from the shopping page shows the Area button reset and all
			// supermarkets again, so the area choice does not carry over.
			screen = Phone.Run ("back", "item listView1 4");
			Assert.Contains ("searchAreaBtn Button: Area", screen);
			Assert.Contains ("Fresh Basket Supermarket | Karama", screen);
			screen = Pick (screen, "shpAllList", "Al Madina");
			Assert.Contains ("textRestName TextView: Al Madina Hypermarket", screen);
			// The counts are taken before the enquiry. This form's field ids differ from the ones
			// Enquire uses, so they are typed directly.
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Phone.Run ("tap trOnlineEnquiry", "type txtContactFirstName Sara Ahmed", "type txtContactPhone 0501234567", "type txtContactEmail sara@mail.ae");
			Assert.Contains ("[toast] Sent!", Phone.Run ("dialog SUBMIT"));
			// This enquiry adds no General_RESERVATION row, yet two mails are written.
			Assert.Equal (rows, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal (mails + 2, Phone.Mails ().Length);
			// One of the two mails is addressed to the supermarket.
			Assert.Contains (Phone.Mails (), m => m.Contains ("To: orders@almadinahypermarket.example.ae"));
		}

		/// <summary>
		/// Each row gives the home item, the item on its list, the heading type, a shop that must
		/// be listed and a shop of another type that must not be. The COSMETICS row shows the
		/// shopping list reaching the same gift shop screen.
		/// </summary>
		[Theory]
		[InlineData (9, 1, "Flowers", "Desert Rose Florist | Jumeirah", "Toy Caravan")]
		[InlineData (9, 2, "Jewellery", "Golden Falcon Jewellers | Deira", "Desert Rose Florist")]
		[InlineData (9, 7, "Gifts", "Souvenir Souk | Bur Dubai", "Oud Palace")]
		[InlineData (1, 11, "COSMETICS", "Henna House | Bur Dubai", "Oud Palace")]
		public void GiftTypeListsItsOwnShops (int home, int item, string type, string shop, string other)
		{
			Phone.Home ();
			var screen = Phone.Run ("item lvcategoriesCustomHome " + home, "item listView1 " + item);
			Assert.StartsWith ("== giftShop — " + type, screen);
			Assert.Contains (shop, screen);
			Assert.DoesNotContain (other, screen);
			screen = Pick (screen, "list", shop);
			Assert.StartsWith ("== giftShopView", screen);
			// The shop page shows only the part of the list text before " | ". For example,
			// "Desert Rose Florist | Jumeirah" gives "Desert Rose Florist".
			Assert.Contains ("txtGiftShopName TextView: " + shop.Split (" | ") [0], screen);
		}

		[Fact]
		public void PetServicesListPetShopsAndStoreAnEnquiry ()
		{
			Phone.Home ();
			// Home item 9 is GIFTS & FLOWERS, and its item 6 is pet services, listed by type of
			// service.
			var screen = Phone.Run ("item lvcategoriesCustomHome 9", "item listView1 6");
			Assert.StartsWith ("== petservices — Pet Services", screen);
			Assert.Contains ("[1] Veterinary", screen);
			// Type 1, Veterinary, lists only veterinary places.
			screen = Phone.Run ("item electListView 1");
			Assert.StartsWith ("== petshops — VETERINARY", screen);
			Assert.Contains ("Deira Animal Hospital | Deira", screen);
			Assert.DoesNotContain ("Paws & Claws", screen);
			// Back returns to the types, then type 0 lists pet shops, where Pet Oasis is picked by
			// name.
			screen = Pick (Phone.Run ("back", "item electListView 0"), "giftsListView", "Pet Oasis");
			Assert.StartsWith ("== petshopsview — Pet Shops", screen);
			Assert.Contains ("txtGSName TextView: Pet Oasis", screen);
			// trSampleMenu shows the shop's services, and back then returns to the shop page for
			// the enquiry.
			screen = Phone.Run ("tap trSampleMenu");
			Assert.StartsWith ("== GeneralServices — Pet Oasis", screen);
			Assert.Contains ("TextView: Dog wash and trim", screen);
			Phone.Run ("back");
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Phone.Run ("tap trOnlineEnquiry");
			Assert.Contains ("[toast] Sent!", Enquire ("Sara Ahmed", "0501234567", "sara@mail.ae"));
			// The new row is the last one. Its pptyType, ContentHead and ContentEmail record the
			// category, the PET SHOPS heading and the shop's address.
			var row = Store.Rows ("General_RESERVATION").Last ();
			Assert.Equal (rows + 1, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal ("Pets", (string)row ["pptyType"]);
			Assert.Equal ("PET SHOPS", (string)row ["ContentHead"]);
			Assert.Equal ("info@petoasis.example.ae", (string)row ["ContentEmail"]);
			Assert.Equal (mails + 2, Phone.Mails ().Length);
		}

		[Fact]
		public void ElectronicsHubOpensPhoneShopsCameraShopsAndHouseholdAppliances ()
		{
			Phone.Home ();
			// Home item 8 is ELECTRONICS,PHONES, and its item 0 is the mobile phone shops.
			var screen = Phone.Run ("item lvcategoriesCustomHome 8", "item listView1 0");
			Assert.StartsWith ("== homeappliList — Mobile", screen);
			Assert.Contains ("Hello Phones | Dubai Marina", screen);
			Assert.DoesNotContain ("Screen City", screen);
			screen = Pick (screen, "homeapplianceslistView", "Cell Street");
			Assert.StartsWith ("== homeappliView — Mobile", screen);
			Assert.Contains ("homeDetailHeaderValue TextView: Cell Street", screen);
			// Two backs return to the electronics list, where item 5 is cameras.
			screen = Phone.Run ("back", "back", "item listView1 5");
			Assert.StartsWith ("== ElectronicComplist — CAMERAS", screen);
			screen = Pick (screen, "list", "Pro Photo Dubai");
			Assert.Contains ("restName TextView: Pro Photo Dubai", screen);
			// Shopping item 12 opens an electronics sub-list whose item 0 is refrigerators.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 1", "item listView1 12", "item shoppingElectronicsHome 0");
			Assert.StartsWith ("== homeappliList — Refrigerators", screen);
			Assert.Contains ("Chill Zone | Festival City", screen);
			// Shopping item 13 has its own sub-list. Item 1 there reaches air conditioners, and
			// item 3, after back, reaches computers on a different list screen.
			screen = Phone.Run ("start main", "item lvcategoriesCustomHome 1", "item listView1 13", "item eshoppingItemList 1");
			Assert.StartsWith ("== homeappliList — Air Conditioners", screen);
			Assert.Contains ("Polar Air Systems | Business Bay", screen);
			screen = Phone.Run ("back", "item eshoppingItemList 3");
			Assert.StartsWith ("== BusinessServicesList — Computers", screen);
			Assert.Contains ("Byte Computer Supplies | Bur Dubai", screen);
		}

		[Fact]
		public void AreaPickerNarrowsDepartmentStoresAndAllShowsThemAgain ()
		{
			Phone.Home ();
			// tap area on the department store list opens the shared area picker.
			var screen = Phone.Run ("item lvcategoriesCustomHome 1", "item listView1 0", "tap area");
			Assert.StartsWith ("== comnsearch", screen);
			// Position 0 is the All choice, so real areas start at position 1.
			Assert.Contains ("[0] Area - All", screen);
			Assert.Contains ("[1] Deira", screen);
			Assert.Contains ("[3] Dubai Marina", screen);
			// Choosing Deira returns to the list, with the area shown on the button and only Deira
			// stores listed.
			screen = Phone.Run ("item searchlistView 1");
			Assert.Contains ("area Button: Deira", screen);
			Assert.Contains ("[0] Al Souq Grand Stores | Deira", screen);
			Assert.DoesNotContain ("Gulf Galleria", screen);
			// clear drops the area, bringing back all stores and the button's Area label.
			screen = Phone.Run ("tap clear");
			Assert.Contains ("Gulf Galleria Department Store", screen);
			Assert.Contains ("area Button: Area", screen);
		}

		[Fact]
		public void LetterPickerNarrowsPerfumesToThatLetter ()
		{
			Phone.Home ();
			// Home 9, item 4 is perfumes, and btnAlpha opens the letter picker.
			var screen = Phone.Run ("item lvcategoriesCustomHome 9", "item listView1 4", "tap btnAlpha");
			Assert.StartsWith ("== GiftsSearch", screen);
			// Only letters that shop names start with are offered, from position 1 on. "] G" would
			// match any item line starting with G.
			Assert.Contains ("[1] A", screen);
			Assert.Contains ("[2] M", screen);
			Assert.DoesNotContain ("] G", screen);
			// Letter M at position 2 leaves only shops starting with M and shows M on the button.
			screen = Phone.Run ("item contentListView 2");
			Assert.StartsWith ("== giftShop — Perfumes", screen);
			Assert.Contains ("[0] Musk Corner | Karama", screen);
			Assert.DoesNotContain ("Oud Palace", screen);
			Assert.Contains ("btnAlpha Button: M", screen);
		}

		[Fact]
		public void GiftShopEnquiryIsStoredAndMailed ()
		{
			Phone.Home ();
			// Gift type 0, its first shop and that shop's enquiry row open the form.
			Phone.Run ("item lvcategoriesCustomHome 9", "item listView1 0", "item list 0", "tap tableOnlineEnqGS");
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			Assert.Contains ("[toast] Sent!", Enquire ("Sara Ahmed", "0501234567", "sara@mail.ae"));
			var row = Store.Rows ("General_RESERVATION").Last ();
			Assert.Equal (rows + 1, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal ("Gifts & Flowers", (string)row ["pptyType"]);
			// ContentHead holds the list heading, here Confectionary.
			Assert.Equal ("Confectionary", (string)row ["ContentHead"]);
			Assert.Equal ("sara@mail.ae", (string)row ["cusEmail"]);
			var sent = Phone.Mails ();
			Assert.Equal (mails + 2, sent.Length);
			// One mail goes to the shop address stored in the row, with the customer's name in the
			// subject; the other goes to the customer.
			Assert.Contains (sent, m => m.Contains ("To: " + (string)row ["ContentEmail"]) && m.Contains ("Subject: Enquiry from Sara Ahmed"));
			Assert.Contains (sent, m => m.Contains ("To: sara@mail.ae"));
		}

		/// <summary>
		/// A blank value in a row is not typed by Enquire, so that field is left unfilled.
		/// </summary>
		[Theory]
		[InlineData ("", "0501234567", "sara@mail.ae", "Name is required")]
		[InlineData ("Sara Ahmed", "0501234567", "", "Email is required")]
		[InlineData ("Sara Ahmed", "0501234567", "sara@mail", "Invalid Email Address")]
		public void EnquiryWithAMissingOrBadFieldShowsWhyAndStoresNothing (string name, string phone, string email, string message)
		{
			Phone.Home ();
			// Every row uses the enquiry form of the second mobile phone shop.
			Phone.Run ("item lvcategoriesCustomHome 8", "item listView1 0", "item homeapplianceslistView 1", "tap trOnlineEnquiry");
			int rows = Store.Rows ("General_RESERVATION").Count, mails = Phone.Mails ().Length;
			var screen = Enquire (name, phone, email);
			Assert.Contains (message, screen);
			// Each failure shows its own reason plus the general "Unable to send." line.
			Assert.Contains ("Unable to send.", screen);
			// Neither the table nor the mail folder grows after a failed submit.
			Assert.Equal (rows, Store.Rows ("General_RESERVATION").Count);
			Assert.Equal (mails, Phone.Mails ().Length);
		}
	}
}
