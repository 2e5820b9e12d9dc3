/*
 * Shows a paged, filterable list of gift shops for one category and lets the user open a shop,
 * change filters or go back to the section home. The category, the area and alpha filters and the
 * caller's section live in static fields, so they are set before the activity starts and survive
 * when a new instance of it is started. OnCreate normalises the filters and calls getList when a
 * connection is available. getList posts the paging window from listCount and the filters to a
 * custom Azure Mobile Services API chosen by category, copies the reply into a model list, and
 * appends it to or replaces a static accumulated list. displayList then rebuilds the visible rows
 * from that list, binds the adapter, handlers, ad banner and filter buttons, and hides the
 * progress dialog. Scrolling to the end of the loaded rows advances the listCount window and calls
 * getList again, so both methods run once per page.
 */
namespace mitaVo
{
	using Android.App;
	using Android.Widget;
	using Android.Webkit;

	using Android.OS;
	using System.Collections.Generic;
	using System.Linq;
	using Android.Content;
	using Android.Graphics.Drawables;
	using Android.Views;
	using System;
	using Android.Util;

	using Microsoft.WindowsAzure.MobileServices;
	using System.Net.Http;


	/* Gift Shop Category */

	[Activity(Label = "Gifts", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class giftShop : Activity
	{
		/// <summary>
		/// Read from the starting intent in OnCreate and passed on to the detail activity when a
		/// row is tapped.
		/// </summary>
		public static string Heading;
		/// <summary>
		/// Set by the caller before the activity starts, since OnCreate never reads it from the
		/// intent. It picks the API, the model type and the title. Because it is static, the reset
		/// button can start a new giftShop and keep the same category.
		/// </summary>
		public static string giftShopType;
		/// <summary>
		/// Area filter sent as searchArea. An empty string means no filter, and OnCreate turns
		/// "Area - All" into empty. Being static, the value carries over to the next giftShop
		/// instance until the reset button clears it.
		/// </summary>
		public static string area;
		/// <summary>
		/// Alphabet filter sent as searchAlpha. It follows the same rules as area, with "A - Z"
		/// treated as no filter.
		/// </summary>
		public static string alpha;
		/// <summary>
		/// Chooses the section of the home screen that OnBackPressed returns to: "Shopping",
		/// "Kids", or anything else for Gifts.
		/// </summary>
		public static string fromshopping;

		/// <summary>
		/// Each category has a pair of lists. The static list accumulates every page loaded so far.
		/// The instance list holds the page just fetched, and displayList later points it at the
		/// static list.
		/// </summary>
		public static List<T_MAS_FLORISTS> _FlowerazureList;
		public List<T_MAS_FLORISTS> _FlowerList;
		public static List<T_MAS_TOYS> _toysazureList;
		public List<T_MAS_TOYS> _toysList;
		public static List<T_MAS_PERFUMES> _perfumesazureList;
		public List<T_MAS_PERFUMES> _perfumesList;
		public static List<T_MAS_PHONES> _phonesazureList;
		public List<T_MAS_PHONES> _phonesList;
		public static List<T_MAS_Gifts_pet> _petsazureList;
		public List<T_MAS_Gifts_pet> _petsList;
		/// <summary>
		/// Jewellery uses its own model with shop-prefixed fields instead of the content fields
		/// shared by the other categories.
		/// </summary>
		public static List<shop_Jewellry> _jewelleryazureList;
		public List<shop_Jewellry> _jewelleryList;
		public static List<T_MAS_CONFECTIONERY> _confectioneryazureList;
		public List<T_MAS_CONFECTIONERY> _confectioneryList;
		/// <summary>
		/// Used for any category that matches none of the named branches in getList and
		/// displayList.
		/// </summary>
		public static List<T_MAS_GIFTS_COMMON> _commongiftsazureList;
		public List<T_MAS_GIFTS_COMMON> _commongiftsList;

		public static int totalListCount =  0;
		/// <summary>
		/// Replaced on every displayList call. listView_ItemClick reads it to map a tapped position
		/// back to its row.
		/// </summary>
		giftShopsList listAdapter;
		/// <summary>
		/// Reassigned each time a dialog is shown, so Hide acts only on the most recently shown
		/// one.
		/// </summary>
		Android.App.ProgressDialog _progDialog;
		/// <summary>
		/// Rows handed to the adapter, rebuilt in full from the accumulated static list for every
		/// page.
		/// </summary>
		public List<giftContentList> _contentName;
		/// <summary>
		/// Caption for the area button, worked out once in OnCreate and applied on each displayList
		/// call.
		/// </summary>
		private string btnAreaText;
		private string btnAlphaText;
		/// <summary>
		/// Set after the first displayList call. It keeps the anonymous Click delegates from being
		/// attached again, because they cannot be detached with -=.
		/// </summary>
		private bool _buttonsWired;
		/// <summary>
		/// Sets up the layout and the progress dialog, normalises the static filters, and starts
		/// the first fetch. If there is no connection, it hides the dialog and shows a message
		/// instead.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Sets up the Azure Mobile Services client platform support before any InvokeApiAsync
			// call that getList makes.
			CurrentPlatform.Init();
			/* init action bar */
			new actionBarHandler(this);
			// Set our view from the layout resource
			SetContentView(Resource.Layout.Offers);


			// Heading comes from the intent, but the category stays in the static giftShopType set
			// before launch.
			Heading = Intent.GetStringExtra("Heading");

			// The title shows the category value exactly as the caller set it.
			this.Title = giftShopType;


			//show progress dialog
			_progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			/* handling app resume */
			new resumeService(this).onCreate();

			// An unfiltered area shows the caption "Area" and is sent as an empty string. Any
			// other value is both the caption and the filter, so a chosen area such as "North"
			// appears on the button and goes into searchArea.
			if (area == "" || area == "Area - All")
			{
				btnAreaText = "Area";
				area = "";
			}
			else
			{
				btnAreaText = area;

			}
			// Same normalisation for the alphabet filter: "A - Z" or empty gives the caption "A -
			// Z" and an empty filter, and any other letter is shown and sent as is.
			if (alpha == "" || alpha == "A - Z")
			{
				btnAlphaText = "A - Z";
				alpha = "";
			}
			else
			{
				btnAlphaText = alpha;
			}
			//check if internet is enabled
			var _internet = new checkInternet();
			// The fetch starts only when this check passes. Otherwise the dialog shown above is
			// hidden and no list is bound.
			if (_internet.isInetPerfect(this, "connectivity"))
			{
				// Both branches make the same call. The filters are carried inside the request
				// that getList builds, so an empty area and alpha just produce an unfiltered
				// query.
				if (area == "" && alpha == "")
				{
					getList();
				}
				else
				{
					getList();
				}
			}
			else
			{
				//hide progress dialog
				_progDialog.Hide();
				//internet not available
				_internet.showMsgInternet(this);
			}
		}

		/// <summary>
		/// Fetches one page for the current category, merges it into that category's static list
		/// and calls displayList. It is async void, so callers such as OnCreate and the scroll
		/// handler do not wait for it. On a failed request it returns early and leaves the rows
		/// already on screen unchanged.
		/// </summary>
		private async void getList()
		{
			// Each branch differs only in API name, model type and request keys. The copy, merge
			// and display steps are the same in every branch.
			if (giftShopType == "Flowers")
			{

				// The request carries the device position from main, the paging window from
				// listCount and the filters. This branch alone doubles single quotes, so a value
				// such as Kid's is sent as Kid''s.
				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString().Replace("'","''")},
					{"searchArea",area.Replace("'", "''")},
					{"searchAlpha",alpha.Replace("'", "''")}

				};
				IEnumerable<T_MAS_FLORISTS_SS> results;
				try
				{
					// POSTs the dictionary to the flowers API and deserialises the reply into the
					// SS transfer type. This branch does not run again until another page is
					// requested.
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FLORISTS_SS>>("flowerssapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				// An empty page turns off auto-scroll loading, so listView_Scroll stops asking for
				// further pages. Any non-empty reply turns it back on.
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_FlowerList = new List<T_MAS_FLORISTS>();
				// Copies at most incCount items. When the reply is shorter, ElementAt throws
				// ArgumentOutOfRangeException at the first missing index and the catch ends the
				// loop. For example, with incCount 10 and 4 results, items 0 to 3 are copied and
				// index 4 ends the copy.
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_FLORISTS _fe = new T_MAS_FLORISTS();
						// Every field is read through ElementAt(i), so all of the item's fields
						// come from the same index of the reply.
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_FlowerList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				// A startCount above zero means a scroll-triggered page, which is appended to the
				// accumulated list. Zero means a fresh load, which replaces the list so results
				// from earlier filters are dropped.
				if (listCount.startCount > 0)
				{
					_FlowerazureList.AddRange(_FlowerList);
				}
				else
				{
					_FlowerazureList = _FlowerList;
				}
				// Clears the per-page list. displayList points it at the accumulated list right
				// away.
				_FlowerList = new List<T_MAS_FLORISTS>();
				// Builds the rows from the whole accumulated list, not just this page.
				displayList();


			}
			else if (giftShopType == "Toys")
			{

				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<T_MAS_TOYS_SS> results;
				try
				{
					// The toys API takes the same key set as flowers, including contype.
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_TOYS_SS>>("toysapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_toysList = new List<T_MAS_TOYS>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_TOYS _fe = new T_MAS_TOYS();
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_toysList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				// Appends for a scroll page and replaces on a fresh load, the same as the flowers
				// branch.
				if (listCount.startCount > 0)
				{
					_toysazureList.AddRange(_toysList);
				}
				else
				{
					_toysazureList = _toysList;
				}
				_toysList = new List<T_MAS_TOYS>();
				displayList();

			}

			//PERFUMES

			else if (giftShopType == "Perfumes" || giftShopType == "COSMETICS")
			{

				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<T_MAS_PERFUMES_SS> results;
				try
				{
					// Any failure returns before the merge, the same as the other branches.
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_PERFUMES_SS>>("perfumesapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_perfumesList = new List<T_MAS_PERFUMES>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_PERFUMES _fe = new T_MAS_PERFUMES();
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_perfumesList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				if (listCount.startCount > 0)
				{
					_perfumesazureList.AddRange(_perfumesList);
				}
				else
				{
					_perfumesazureList = _perfumesList;
				}
				_perfumesList = new List<T_MAS_PERFUMES>();
				displayList();

			}

			else if (giftShopType == "Phones")
			{

				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<T_MAS_PHONES_SS> results;
				try
				{
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_PHONES_SS>>("phonesapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_phonesList = new List<T_MAS_PHONES>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_PHONES _fe = new T_MAS_PHONES();
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_phonesList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				if (listCount.startCount > 0)
				{
					_phonesazureList.AddRange(_phonesList);
				}
				else
				{
					_phonesazureList = _phonesList;
				}
				_phonesList = new List<T_MAS_PHONES>();
				displayList();

			}

			else if (giftShopType == "Pets")
			{
				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<T_MAS_Gifts_pet_SS> results;
				try
				{
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_Gifts_pet_SS>>("petsapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_petsList = new List<T_MAS_Gifts_pet>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_Gifts_pet _fe = new T_MAS_Gifts_pet();
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_petsList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				if (listCount.startCount > 0)
				{
					_petsazureList.AddRange(_petsList);
				}
				else
				{
					_petsazureList = _petsList;
				}
				_petsList = new List<T_MAS_Gifts_pet>();
				displayList();

			}
			//CONFECTIONARY
			else if (giftShopType == "Confectionary")
			{

				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<T_MAS_CONFECTIONERY_SS> results;
				try
				{
					// The confectionary API receives contype like most categories.
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_CONFECTIONERY_SS>>("confectionaryapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_confectioneryList = new List<T_MAS_CONFECTIONERY>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_CONFECTIONERY _fe = new T_MAS_CONFECTIONERY();
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_confectioneryList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				if (listCount.startCount > 0)
				{
					_confectioneryazureList.AddRange(_confectioneryList);
				}
				else
				{
					_confectioneryazureList = _confectioneryList;
				}
				_confectioneryList = new List<T_MAS_CONFECTIONERY>();
				displayList();

			}
			//JEWELLERY
			else if (giftShopType == "Jewellery")
			{

				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<shop_Jewellry_SS> results;
				try
				{
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_Jewellry_SS>>("jewelleryapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_jewelleryList = new List<shop_Jewellry>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						// This model has its own field names. displayList uses title, compID,
						// shoparea and shopJewelleryLogo where the other categories use name,
						// contentID, area and app image.
						shop_Jewellry _fe = new shop_Jewellry();
						_fe.ID = results.ElementAt(i).ID;
						_fe.compID = results.ElementAt(i).compID;
						_fe.shopJewelleryLogo = results.ElementAt(i).shopJewelleryLogo;
						_fe.shopJewelleryTitle = results.ElementAt(i).shopJewelleryTitle;
						_fe.shopJewelleryDesc = results.ElementAt(i).shopJewelleryDesc;
						_fe.shopJewelleyTel = results.ElementAt(i).shopJewelleyTel;
						_fe.Location = results.ElementAt(i).Location;
						_fe.hours = results.ElementAt(i).hours;
						_fe.deals = results.ElementAt(i).deals;
						_fe.shoparea = results.ElementAt(i).shoparea;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentweb = results.ElementAt(i).contentweb;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.adimage = results.ElementAt(i).adimage;
						_fe.sideadimage = results.ElementAt(i).sideadimage;
						_fe.shopGMapIframe = results.ElementAt(i).shopGMapIframe;
						_fe.groupId = results.ElementAt(i).groupId;
						_fe.bannerLinkURL = results.ElementAt(i).bannerLinkURL;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appshopJewelleryLogo = results.ElementAt(i).appshopJewelleryLogo;
						_fe.apphours = results.ElementAt(i).apphours;
						_fe.products = results.ElementAt(i).products;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_fe.shopKeyword = results.ElementAt(i).shopKeyword;
						_fe.shopDescription = results.ElementAt(i).shopDescription;
						_jewelleryList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				if (listCount.startCount > 0)
				{
					_jewelleryazureList.AddRange(_jewelleryList);
				}
				else
				{
					_jewelleryazureList = _jewelleryList;
				}
				_jewelleryList = new List<shop_Jewellry>();
				displayList();

			}
			//COMMON SHOPS
			else
			{

				var contenttype = new Dictionary<string, string>()
				{
					{"curlat",main._currentLatitude.ToString()},
					{"curlong",main._currentLongitude.ToString()},
					{"startno",listCount.startCount.ToString()},
					{"endno",listCount.endCount.ToString()},
					{"contype",giftShopType.ToString()},
					{"searchArea",area},
					{"searchAlpha",alpha}

				};
				IEnumerable<T_MAS_GIFTS_COMMON_SS> results;
				try
				{
					// The common API returns the shared content shape, so it is copied field for
					// field like the named categories.
					results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_GIFTS_COMMON_SS>>("commongiftsapi", System.Net.Http.HttpMethod.Post, contenttype);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					_progDialog.Hide();
					return;
				}
				if (results.Count() == 0)
				{
					//no records
					listCount.enableAutoScrollLoad = false;
				}
				else
				{
					listCount.enableAutoScrollLoad = true;
				}
				_commongiftsList = new List<T_MAS_GIFTS_COMMON>();
				for (int i = 0; i < listCount.incCount; i++)
				{
					try
					{
						T_MAS_GIFTS_COMMON _fe = new T_MAS_GIFTS_COMMON();
						_fe.ID = results.ElementAt(i).ID;
						_fe.contentID = results.ElementAt(i).contentID;
						_fe.contentType = results.ElementAt(i).contentType;
						_fe.contentName = results.ElementAt(i).contentName;
						_fe.contentDescription = results.ElementAt(i).contentDescription;
						_fe.contentImageURL = results.ElementAt(i).contentImageURL;
						_fe.contentLogoImageURL = results.ElementAt(i).contentLogoImageURL;
						_fe.contentHours = results.ElementAt(i).contentHours;
						_fe.contentDeals = results.ElementAt(i).contentDeals;
						_fe.contentEmail = results.ElementAt(i).contentEmail;
						_fe.contentAltEmail = results.ElementAt(i).contentAltEmail;
						_fe.contentTelNo = results.ElementAt(i).contentTelNo;
						_fe.contentTelNo2 = results.ElementAt(i).contentTelNo2;
						_fe.contentFaxNo = results.ElementAt(i).contentFaxNo;
						_fe.contentVenue = results.ElementAt(i).contentVenue;
						_fe.contentLocation = results.ElementAt(i).contentLocation;
						_fe.contentArea = results.ElementAt(i).contentArea;
						_fe.contentGMapIframe = results.ElementAt(i).contentGMapIframe;
						_fe.priorityNo = results.ElementAt(i).priorityNo;
						_fe.IsVerified = results.ElementAt(i).IsVerified;
						_fe.IsClient = results.ElementAt(i).IsClient;
						_fe.sideimage = results.ElementAt(i).sideimage;
						_fe.bannerimage = results.ElementAt(i).bannerimage;
						_fe.bannerlinkURL = results.ElementAt(i).bannerlinkURL;
						_fe.contentWeb = results.ElementAt(i).contentWeb;
						_fe.IsMobClient = results.ElementAt(i).IsMobClient;
						_fe.Mob_priorityNo = results.ElementAt(i).Mob_priorityNo;
						_fe.appcontentImageURL = results.ElementAt(i).appcontentImageURL;
						_fe.appcontentHours = results.ElementAt(i).appcontentHours;
						_fe.locLat = results.ElementAt(i).locLat;
						_fe.locLong = results.ElementAt(i).locLong;
						_commongiftsList.Add(_fe);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.ToString());
						break;
					}
				}
				if (listCount.startCount > 0)
				{
					_commongiftsazureList.AddRange(_commongiftsList);
				}
				else
				{
					_commongiftsazureList = _commongiftsList;
				}
				_commongiftsList = new List<T_MAS_GIFTS_COMMON>();
				displayList();
			}
		}

		/// <summary>
		/// Rebuilds the row list from the accumulated static list of the current category and binds
		/// a new adapter. It wires the list handlers, loads the ad banner, updates the filter
		/// buttons and finally hides the progress dialog. It runs once per loaded page.
		/// </summary>
		private void displayList()
		{
			if (giftShopType == "Flowers")
			{
				// Inside a branch that has already matched a non-empty category this test always
				// passes. It matters only in the final branch.
				if (giftShopType != "")
				{
					// After this, the instance list and the static list are the same object until
					// getList replaces the instance list again.
					_FlowerList = _FlowerazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _Flower in _FlowerList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _Flower.contentName;
						_obj.gsCntID = Convert.ToString(_Flower.contentID);
						_obj.gsAreas = _Flower.contentArea;
						// The icon is the file server base plus the stored relative path, joined
						// with no separator added.
						_obj.gsIcon = splashActivity.fileServerURL + _Flower.appcontentImageURL;
						// Works out the distance from the stored coordinates. The text form is
						// shown in the row and the whole-number form is kept beside it.
						var distance = new calculateDistance(_Flower.locLat, _Flower.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else if (giftShopType == "Toys")
			{
				if (giftShopType != "")
				{
					_toysList = _toysazureList;

					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _Toy in _toysList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _Toy.contentName;
						_obj.gsCntID = Convert.ToString(_Toy.contentID);
						_obj.gsAreas = _Toy.contentArea;
						_obj.gsIcon = splashActivity.fileServerURL + _Toy.appcontentImageURL;
						var distance = new calculateDistance(_Toy.locLat, _Toy.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else if (giftShopType == "Confectionary")
			{
				//confectioneryList
				if (giftShopType != "")
				{
					_confectioneryList = _confectioneryazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _confectionery in _confectioneryList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _confectionery.contentName;
						_obj.gsCntID = Convert.ToString(_confectionery.contentID);
						_obj.gsAreas = _confectionery.contentArea;
						_obj.gsIcon = splashActivity.fileServerURL + _confectionery.appcontentImageURL;
						var distance = new calculateDistance(_confectionery.locLat, _confectionery.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else if (giftShopType == "Perfumes" || giftShopType == "COSMETICS")
			{
				if (giftShopType != "")
				{
					_perfumesList = _perfumesazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _perfumes in _perfumesList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _perfumes.contentName;
						_obj.gsCntID = Convert.ToString(_perfumes.contentID);
						_obj.gsAreas = _perfumes.contentArea;
						_obj.gsIcon = splashActivity.fileServerURL + _perfumes.appcontentImageURL;

						var distance = new calculateDistance(_perfumes.locLat, _perfumes.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else if (giftShopType == "Phones")
			{
				if (giftShopType != "")
				{
					_phonesList = _phonesazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _phones in _phonesList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _phones.contentName;
						_obj.gsCntID = Convert.ToString(_phones.contentID);
						_obj.gsAreas = _phones.contentArea;
						_obj.gsIcon = splashActivity.fileServerURL + _phones.appcontentImageURL;
						var distance = new calculateDistance(_phones.locLat, _phones.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else if (giftShopType == "Pets")
			{
				if (giftShopType != "")
				{
					_petsList = _petsazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _pets in _petsList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _pets.contentName;
						_obj.gsCntID = Convert.ToString(_pets.contentID);
						_obj.gsAreas = _pets.contentArea;
						_obj.gsIcon = splashActivity.fileServerURL + _pets.appcontentImageURL;
						var distance = new calculateDistance(_pets.locLat, _pets.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else if (giftShopType == "Jewellery")
			{
				if (giftShopType != "")
				{
					_jewelleryList = _jewelleryazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _jewellery in _jewelleryList)
					{
						_obj = new giftContentList();
						// Jewellery rows take title, compID, shoparea and logo in place of the
						// content fields used by the other categories.
						_obj.gsCntName = _jewellery.shopJewelleryTitle;
						_obj.gsCntID = Convert.ToString(_jewellery.compID);
						_obj.gsAreas = _jewellery.shoparea;
						_obj.gsIcon = splashActivity.fileServerURL + _jewellery.shopJewelleryLogo;
						var distance = new calculateDistance(_jewellery.locLat, _jewellery.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			else
			{
				// When the category is empty, the rows are not rebuilt and _contentName keeps
				// whatever it held before.
				if (giftShopType != "")
				{
					_commongiftsList = _commongiftsazureList;
					//got count - load data into index array
					_contentName = new List<giftContentList>();
					giftContentList _obj;
					foreach (var _commongifts in _commongiftsList)
					{
						_obj = new giftContentList();
						_obj.gsCntName = _commongifts.contentName;
						_obj.gsCntID = Convert.ToString(_commongifts.contentID);
						_obj.gsAreas = _commongifts.contentArea;
						_obj.gsIcon = splashActivity.fileServerURL + _commongifts.appcontentImageURL;
						var distance = new calculateDistance(_commongifts.locLat, _commongifts.locLong);
						_obj.contentKms = distance.strDistance();
						_obj.contentNoKms = distance.intDistance();
						_contentName.Add(_obj);
					}
				}

			}
			// A new adapter is created for every page, so listAdapter always matches the rows
			// currently shown.
			listAdapter = new giftShopsList(this, _contentName);
			// Get our list from the layout resource
			ListView listView = FindViewById<ListView>(Resource.Id.list);
			listView.Adapter = listAdapter;
			//add clicker
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;

			// After a page is appended, the new adapter would show the list from the top.
			// Selecting position startCount - 1 brings back the row at the join, for example
			// position 9 when the window has moved to rows 10 to 19.
			if (listCount.enableAutoScrollLoad)
			{
				listView.SetSelection(listCount.startCount - 1);
			}

			/* WEBVIEW TO DISPLAY AD */
			string bannerID = "SASGF2";
			// Turned on only by the tablet check below, and it then selects the tablet form of the
			// banner.
			bool enableTabView = false;
			var webView = FindViewById<WebView>(Resource.Id.webView1);
			DisplayMetrics di = Resources.DisplayMetrics;
			int width = di.WidthPixels;
			int height = di.HeightPixels;
			// The default banner height is 90 dp turned into pixels and rounded by adding 0.5. At
			// density 2.0 that gives 180.5, stored as 180 pixels.
			float density = Resources.DisplayMetrics.Density;
			/* ##########TAB - START############# */
			webView.LayoutParameters.Height = (int)(((90) * density) + 0.5f);
			// A low-density screen that is at least 700 pixels wide and 950 high is treated as a
			// tablet, and the banner gets a fixed 160 pixels.
			if (density < 1.5 && width >= 700 && height >= 950)
			{
				enableTabView = true;
				webView.LayoutParameters.Height = 160;
			}
			/* ##########TAB - END############# */
			/* ad banner start */
			var _ad = new adBannerHandler();
			// Fetches the link for this banner ID and then reads it from the static property the
			// handler exposes.
			_ad.getAdbannerlink(bannerID);
			string _adMobLink = adBannerHandler.bannerLinkURL;
			// The banner loads into the same WebView either way. Only the handler method differs,
			// matching the tablet flag.
			if (enableTabView)
			{
				_ad.showTabAdBanner(this, webView, bannerID);
			}
			else
			{
				_ad.showAdBanner(this, webView, bannerID);
			}
			/* ad banner end */

			// Get our button from the layout resource,
			// and attach an event to it
			Button button1 = FindViewById<Button>(Resource.Id.btnArea);
			// Caption and width are applied on every call, even though the click delegate is
			// attached only once.
			button1.SetText(btnAreaText, TextView.BufferType.Normal);
			// Integer division happens before the multiply, so a 1080-pixel screen gives 10 × 28 =
			// 280 pixels rather than 302.
			button1.LayoutParameters.Width = (width / 100) * 28;

			// This unbraced if guards only the statement that attaches the delegate below.
			if (!_buttonsWired)
			button1.Click += delegate
			{
				//disable autoscroll to avoid duplicate values
				listCount.enableAutoScrollLoad = false;
				//navigate to search page
				GiftsSearch.searchType = "Gifts";
				// The search page reads these statics to learn which category and which field it
				// is choosing a filter for.
				GiftsSearch.searchsubType = giftShopType;
				GiftsSearch.searchField = "area";
				StartActivity(typeof(GiftsSearch));

			};

			// Get our button from the layout resource,
			// and attach an event to it
			View button2 = FindViewById<Button>(Resource.Id.btnReset);
			button2.LayoutParameters.Width = (width / 100) * 28;

			// The reset delegate is also attached only on the first call.
			if (!_buttonsWired)
			button2.Click += delegate
			{
				//reload gift shop page
				listCount.startCount = 0;
				// Zeroing the window makes the next getList a fresh load that replaces the
				// accumulated list. Turning auto-scroll loading back on lets paging resume.
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;
				area = "";
				alpha = "";
				// Starts a new instance with the filters cleared. The static giftShopType is kept,
				// so the same category reloads.
				StartActivity(typeof(giftShop));
			};

			// Get our button from the layout resource,
			// and attach an event to it
			Button button3 = FindViewById<Button>(Resource.Id.btnAlpha);
			// Shows the current letter filter, or "A - Z" when there is none.
			button3.SetText(btnAlphaText, TextView.BufferType.Normal);
			button3.LayoutParameters.Width = (width / 100) * 28;

			// The alpha delegate is attached only once, like the area one, and points the search
			// page at the alpha field.
			if (!_buttonsWired)
			button3.Click += delegate
			{
				//disable autoscroll to avoid duplicate values
				listCount.enableAutoScrollLoad = false;
				//navigate to search page
				GiftsSearch.searchType = "Gifts";
				GiftsSearch.searchsubType = giftShopType;
				GiftsSearch.searchField = "alpha";
				StartActivity(typeof(GiftsSearch));

			};

			// From here on, later displayList calls only refresh the captions and widths of the
			// buttons.
			_buttonsWired = true;

			//hide progress dialog
			_progDialog.Hide();
		}

		/// <summary>
		/// Runs on every scroll event. It fetches the next page only when the last visible row is
		/// the last one requested and auto-scroll loading is still on.
		/// </summary>
		void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
		{

			// e.FirstVisibleItem - First Visible row no
			// e.VisibleItemCount - No of rows visible on screen
			// e.TotalItemCount - No of rows in the list view
			if (((ListView)e.View).LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
			{
				//load next set of records
				_progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

				// Moves the window forward by incCount. With endCount 9 and incCount 10, the next
				// request is rows 10 to 19. A startCount above zero makes getList append the page.
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1);
				//perform getList
				getList();
			}
		}

		/// <summary>
		/// Opens the detail activity for the tapped row, passing its content ID, the category and
		/// the heading.
		/// </summary>
		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			_progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			/* call the intent to open activity selected */
			var _item = listAdapter.GetItemAtPosition(e.Position);
			// Position e.Position is resolved through the current adapter, which holds exactly the
			// rows on screen.
			Intent intent = new Intent();
			intent.SetClass(this, typeof(giftShopView));
			// The new activity is started as a new task. The spinner shown above is hidden right
			// after StartActivity returns.
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("contentID", _item.gsCntID);
			intent.PutExtra("giftShopType", giftShopType);
			intent.PutExtra("Heading", Heading);
			StartActivity(intent);
			//hide progress dialog
			_progDialog.Hide();
		}

		/// <summary>
		/// Finishes this activity through the base call, notifies the resume service, then opens
		/// the section home matching fromshopping.
		/// </summary>
		public override void OnBackPressed()
		{
			// The base call runs first, and the home activity is started after it.
			base.OnBackPressed();
			/* handle back events */
			new resumeService(this).onBack();
			/* intent to section home */
			Intent intent = new Intent();
			intent.SetClass(this, typeof(commonHome));
			intent.AddFlags(ActivityFlags.NewTask);
			// "Shopping" returns to Shopping and "Kids" to Kids Corner. Anything else, including
			// null, returns to Gifts.
			if (fromshopping == "Shopping")
			{
				intent.PutExtra("sectionType", "Shopping");
			}
			else if (fromshopping == "Kids")
			{
				intent.PutExtra("sectionType", "Kids Corner");
			}
			else
			{
				intent.PutExtra("sectionType", "Gifts");
			}

			StartActivity(intent);

		}

		/// <summary>
		/// Each lifecycle callback calls the base first and then forwards the event to a new
		/// resumeService bound to this activity.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			new resumeService(this).onResume();
		}

		/// <summary>
		/// Pause is forwarded the same way, after the base call.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			new resumeService(this).onPause();
		}

		/// <summary>
		/// Stop is forwarded the same way as pause and resume.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop();
			new resumeService(this).onStop();
		}
	}
}
