/*
 * Shows a paged list of sports venues from the mobile service's sportsapi, filtered by the static
 * contype, area and alpha values. OnCreate normalises the filters and calls getList. getList
 * requests the rows between listCount.startCount and endCount, copies up to incCount of them into
 * sports objects, and either replaces or extends the static _azureList. displayList then maps
 * every venue loaded so far into ScontentList rows for the SportsClubDefault adapter, and sets up
 * the ad banner and filter buttons. Scrolling to the last row moves the listCount window forward
 * and calls getList again; these paging counters and filters are static and shared with other
 * screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using System.Data.SqlClient;
using Android.Webkit;
using Android.Text;
using Android.Support.V4.App;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Java.Lang;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// Binds ScontentList rows to the hotelslist layout; it holds a reference to the caller's list
	/// rather than a copy of it.
	/// </summary>
	internal class SportsClubDefault : BaseAdapter
	{
		Activity context;
		List<ScontentList> items;
		public SportsClubDefault (Activity context, List<ScontentList> items)
		{
			this.context = context;
			this.items = items;
		}

		public override int Count {
			get { return items.Count; }
		}

		/// <summary>
		/// Returns the boxed position, not the row; callers get the row through GetItemAtPosition.
		/// </summary>
		public override Java.Lang.Object GetItem (int position)
		{
			return position;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		/// <summary>
		/// Reuses convertView when the list recycles a row and inflates a new one only when none is
		/// supplied, then fills in the name, area text, icon and distance.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var item = items [position];
			View view = convertView;
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.hotelslist, null);
			}

			view.FindViewById<TextView>(Resource.Id.name).SetText(item.contentName ,TextView.BufferType.Normal);
			view.FindViewById<TextView>(Resource.Id.cuisinetype).SetText(item.cuisineName,TextView.BufferType.Normal);

			ImageView _image = view.FindViewById<ImageView>(Resource.Id.rest_icon);
			_image.SetMaxHeight (60);
			_image.SetMaxWidth (60);
			// The icon comes from the URL built in displayList, which is the file server prefix
			// plus mobileLogo.
			_image.SetUrlDrawable(item.restIcon);

			view.FindViewById<TextView>(Resource.Id.rest_distance).SetText(item.contentKms,TextView.BufferType.Normal);
			RelativeLayout _ll=view.FindViewById<RelativeLayout>(Resource.Id.cuisine_desc);
			// Row colours alternate by parity: positions 1, 3 and 5 are white and 0, 2 and 4 are
			// gray. The colour is set on every bind because a recycled view keeps its old one.
			if (position %2!=0) {
				_ll.SetBackgroundColor(Android.Graphics.Color.ParseColor ("#ffffff"));
			} else {
				_ll.SetBackgroundColor(Android.Graphics.Color.ParseColor ("#D6D6D6"));
			}
			return view;

		}
		/// <summary>
		/// Gives the ScontentList at a position; a position outside the list throws from the
		/// indexer.
		/// </summary>
		public ScontentList GetItemAtPosition(int position) {
			return items[position];
		}
		
	}
	

	[Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SportsClubList : Activity
	{
		

		public static string Heading;
		/// <summary>
		/// Other screens set these before this activity starts. contype also becomes the title and
		/// is passed to the detail screen, and an empty area or alpha means no filter.
		/// </summary>
		public static string contype,area,alpha;

		private ProgressDialog _progDialog;
		/// <summary>
		/// Every venue loaded so far across pages. It is static, so it outlives a restart of this
		/// activity, and it is appended to whenever startCount is above zero.
		/// </summary>
		public static List<sports> _azureList;

		/// <summary>
		/// Holds the current page while getList builds it; displayList then refills it from
		/// _azureList before building rows.
		/// </summary>
		public List<sports> _GeneralList;
		public static int totalListCount;



		private SportsClubDefault listAdapter;
		public  List<ScontentList> _contentName;
		private string btnAreaText ;
		private string btnAlphaText ;
		/// <summary>
		/// Set after the first displayList so later pages do not attach the anonymous click
		/// delegates again. Unlike the named list handlers, those delegates cannot be detached with
		/// -=.
		/// </summary>
		private bool _filterButtonsBound;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			//init azure
			CurrentPlatform.Init ();
			SetContentView (Resource.Layout.hotelslist);
			Title =contype;
			actionBarHandler _action = new actionBarHandler (this);
			// The spinner stays up until displayList or a failed request hides it.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			resumeService _resume = new resumeService (this);

			_resume.onCreate ();
			// The placeholder captions "Area - All" and "A - Z" are mapped back to empty filters,
			// while the button keeps a readable caption.
			if (area == "" || area == "Area - All") {
				btnAreaText = "Area";
				area = "";
			} else {
				btnAreaText = area;
			}
			if (alpha == "" || alpha == "A - Z") {
				btnAlphaText = "A - Z";
				alpha = "";
			} else {
				btnAlphaText = alpha;
			}
			checkInternet cInternet = new checkInternet ();
			// The first page loads only when the connectivity check passes; otherwise the spinner
			// is dismissed and a message is shown.
			if (cInternet.isInetPerfect (this, "connectivity")) {
				if (area == "" && alpha == "") {
					getList ();
				} else {
					getList ();
				}
			} else {
				_progDialog.Hide ();
				cInternet.showMsgInternet (this);
			}
		}



		/// <summary>
		/// This method is async void, so OnCreate and the scroll handler return before the page
		/// arrives; displayList runs once it does.
		/// </summary>
		private async void getList ()
		{
			// Single quotes in the text filters are doubled in the SQL-literal style, so a type of
			// Club's is sent as Club''s.
			var parameters = new Dictionary<string, string> {
			{ "curlat", main._currentLatitude.ToString () }, 
			{ "curlong", main._currentLongitude.ToString () }, 
			{ "startno", listCount.startCount.ToString () },
			{ "endno", listCount.endCount.ToString () },
			{ "contype", contype.Replace ("'", "''") },
			{ "searchArea", area.Replace ("'", "''") },
			{ "searchAlpha", alpha.Replace ("'", "''") },
			};

			IEnumerable<sportsS> result;
			try {
				// On failure the exception is logged, the spinner is hidden and the current list
				// is left as it was.
				result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<sportsS>> ("sportsapi", HttpMethod.Post, parameters);
			} catch (System.Exception ex) {
				System.Console.WriteLine (ex.ToString ());
				_progDialog.Hide ();
				return;
			}

			// An empty page turns scroll loading off so that reaching the end stops sending
			// requests; a non-empty page turns it back on.
			if (result.Count () == 0) {
				listCount.enableAutoScrollLoad = false;
			} else {
				listCount.enableAutoScrollLoad = true;
			}
			_GeneralList = new List<sports> ();


			// Copies at most incCount rows. When the page is shorter, ElementAt throws past its
			// end and the break stops the loop; for example, 7 rows with an incCount of 10 yields
			// 7 items.
			for (int i = 0; i < listCount.incCount; i++) {
				try {
					
					sports _info = new sports ();
					_info.id = result.ElementAt (i).id;
					_info.content = result.ElementAt (i).content;
					_info.contentType = result.ElementAt (i).contentType;
					_info.contentID = result.ElementAt (i).contentID;
					_info.contentName = result.ElementAt (i).contentName;
					_info.contentLogoImageURL = result.ElementAt (i).contentLogoImageURL;
					_info.contentDescription = result.ElementAt (i).contentDescription;
					_info.contentHours = result.ElementAt (i).contentHours;
					_info.contentDeals = result.ElementAt (i).contentDeals;
					_info.contentEmail = result.ElementAt (i).contentEmail;
					_info.contentAltEmail = result.ElementAt (i).contentAltEmail;
					_info.contentTelNo = result.ElementAt (i).contentTelNo;
					_info.contentTelNo2 = result.ElementAt (i).contentTelNo2;
					_info.contentFaxNo = result.ElementAt (i).contentFaxNo;
					_info.contentwebsite = result.ElementAt (i).contentwebsite;
					_info.contentLocation = result.ElementAt (i).contentLocation;
					_info.contentArea = result.ElementAt (i).contentArea;
					_info.contentGMapIframe = result.ElementAt (i).contentGMapIframe;
					_info.priorityNo = result.ElementAt (i).priorityNo;
					_info.contentImageURL = result.ElementAt (i).contentImageURL;
					_info.contentReserveNotice = result.ElementAt (i).contentReserveNotice;
					_info.contentPersonalAdvtImgURL = result.ElementAt (i).contentPersonalAdvtImgURL;
					_info.IsVerified = result.ElementAt (i).IsVerified;
					_info.IsClient = result.ElementAt (i).IsClient;
					_info.bannerImage = result.ElementAt (i).bannerImage;
					_info.sideadImage = result.ElementAt (i).sideadImage;
					_info.bannerLinkURL = result.ElementAt (i).bannerLinkURL;
					_info.IsMobClient = result.ElementAt (i).IsMobClient;
					_info.Mob_PriorityNo = result.ElementAt (i).Mob_priorityNo;
					_info.mobileLogo = result.ElementAt (i).mobileLogo;
					_info.locLat = result.ElementAt (i).locLat;
					_info.locLong = result.ElementAt (i).locLong;

					_info.postalcode = result.ElementAt (i).postalcode;
					_GeneralList.Add (_info);
				} catch (System.Exception ex) {
					System.Console.WriteLine (ex.ToString ());
					break;
				}
			}



			// The first page (startCount 0) replaces the accumulated list; later pages are
			// appended to it, so _azureList grows with each scroll load.
			if (listCount.startCount > 0) {
				_azureList.AddRange (_GeneralList);
			} else {
				_azureList = _GeneralList;
			}
			_GeneralList = new List<sports> ();

			displayList ();

		}

		/// <summary>
		/// Rebuilds the whole adapter from _azureList each time, so a later page also re-renders
		/// all the earlier rows. It then restores the scroll position and sets up the banner and
		/// buttons.
		/// </summary>
		private void displayList ()
		{
			// With a non-empty contype, the rows come from the accumulated _azureList rather than
			// from the page just copied.
			if (contype != "") {
				_GeneralList = _azureList;
			}
			
			_contentName = new List<ScontentList> ();

			foreach (sports club in _GeneralList) {
				ScontentList list = new ScontentList ();
				list.contentName = club.contentName;

				list.contentID = Convert.ToString (club.contentID);
				list.cuisineName = club.contentArea;

				list.restIcon = splashActivity.fileServerURL+club.mobileLogo;
				list.restComment = "lanmenix";

				// calculateDistance turns the venue coordinates into both the displayed distance
				// text and its numeric value.
				calculateDistance _distance = new calculateDistance (club.locLat, club.locLong);
				list.contentKms = _distance.strDistance ();
				list.contentNoKms = _distance.intDistance ();
				_contentName.Add (list);
			}
			listAdapter = new SportsClubDefault (this, _contentName);
			ListView listView = FindViewById<ListView> (Resource.Id.hotels_list);
			listView.Adapter = listAdapter;
			// Detaching before attaching leaves exactly one ItemClick handler and one Scroll
			// handler on the list, however many pages have loaded.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (listView_ItemClick);
			listView.Scroll -= listView_Scroll;
			listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs> (listView_Scroll);
			// After a page is appended, the list jumps to startCount - 1, the row before the first
			// new one, so the reader stays in place instead of going back to the top.
			if (listCount.enableAutoScrollLoad) {
				listView.SetSelection (listCount.startCount - 1);
			}
			//20150903-Advert Added
			string IDAdvt = "LakBAN12";
			bool isTablet = false;
			WebView webviewImage = (WebView)FindViewById (Resource.Id.adsbanner);
			DisplayMetrics metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = Resources.DisplayMetrics.Density;
			// The banner is 90 density-independent pixels tall, rounded to the nearest pixel: a
			// density of 2.0 gives (int)180.5 = 180 px. Low-density screens of at least 700x950 px
			// count as tablets and get a fixed 160 px.
			webviewImage.LayoutParameters.Height = (int)(90.0 * density + 0.5);
			if (density < 1.5 && width >= 700 && height >= 950)  {
				isTablet = true; 
				webviewImage.LayoutParameters.Height = 160;
			}

			adBannerHandler adbanner = new adBannerHandler ();
			adbanner.getAdbannerlink (IDAdvt);
			var linkURL = adBannerHandler.bannerLinkURL;
			if (isTablet) {
				adbanner.showTabAdBanner (this, webviewImage, IDAdvt);
			} else {
				adbanner.showAdBanner (this, webviewImage, IDAdvt);
			}
			Button _btnArea = FindViewById<Button> (Resource.Id.btn_filterarea);
			_btnArea.SetText (btnAreaText, TextView.BufferType.Normal);
			// The integer division runs first: on a 1080 px screen, 1080 / 100 * 28 = 10 * 28 =
			// 280 px, slightly under 28%.
			_btnArea.LayoutParameters.Width = width / 100 * 28;
			// The area filter turns scroll loading off and passes the search type, subtype and
			// field to TransSearch through its static fields.
			if (!_filterButtonsBound) _btnArea.Click += delegate {

				listCount.enableAutoScrollLoad=false;
				TransSearch.searchType = "Sports";
				TransSearch.searchsubType = contype;
				TransSearch.searchField = "area";
				StartActivity(typeof(TransSearch));

			 };
			Button _btnResetSearch = FindViewById<Button> (Resource.Id.btn_reset);
			_btnResetSearch.LayoutParameters.Width = width / 100 * 28;
			if (!_filterButtonsBound) _btnResetSearch.Click += delegate {	

				// Reset clears the paging window and both filters, then starts a new instance of
				// this screen, which fetches from row zero.
				listCount.startCount=0;
				listCount.endCount=0;
				listCount.enableAutoScrollLoad=true;
				SportsClubList.area="";
				SportsClubList.alpha="";
				StartActivity(typeof(SportsClubList));
			};
			Button _btnAlpha = FindViewById<Button> (Resource.Id.btn_filteralpha);
			_btnAlpha.SetText (btnAlphaText, TextView.BufferType.Normal);
			_btnAlpha.LayoutParameters.Width = width / 100 * 28;
			if (!_filterButtonsBound) _btnAlpha.Click += delegate {	
				listCount.enableAutoScrollLoad=false;
				TransSearch.searchType = "Sports";
				TransSearch.searchsubType = contype;
				TransSearch.searchField = "alpha";
				StartActivity(typeof(TransSearch));
			};
			_filterButtonsBound = true;
			_progDialog.Hide ();
		}

		/// <summary>
		/// Runs on every scroll event but loads only when the last visible row is the window's last
		/// row and loading is on. For example, with endCount 10 and incCount 10, showing row index
		/// 9 sets startCount to 11 and endCount to 20, then calls getList.
		/// </summary>
		void listView_Scroll (object sender, AbsListView.ScrollEventArgs e)
		{
			if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad) {
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1);

				getList ();
			}
		}

		/// <summary>
		/// Opens the golf detail screen when contype is Golf and the general sports detail screen
		/// otherwise. It passes the row's contentID, the type and the heading as extras.
		/// </summary>
		void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			var content = listAdapter.GetItemAtPosition (e.Position);
			var intent = new Intent ();
			if (contype == "Golf") {
				intent.SetClass (this, typeof(SportsViewGolf));
			} else {
				intent.SetClass (this, typeof(Sportsview));
			}
			intent.AddFlags (ActivityFlags.NewTask);
			intent.PutExtra ("contentID", content.contentID);
			intent.PutExtra ("passcontentType",contype);
			intent.PutExtra ("Heading",Heading);


			StartActivity (intent);
			_progDialog.Hide ();
		}
		/// <summary>
		/// After the default back handling, this opens commonHome on its Sports section.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			resumeService _resume = new resumeService (this);
			_resume.onBack ();
			Intent intent = new Intent ();
			intent.SetClass (this, typeof(commonHome));
			intent.AddFlags (ActivityFlags.NewTask);

			intent.PutExtra ("sectionType",  "Sports");

			StartActivity (intent);
		}
		/// <summary>
		/// These lifecycle callbacks only forward to a resumeService created fresh for each call.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			resumeService _resume = new resumeService (this);
			_resume.onResume ();
		}
		
		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService _resume = new resumeService (this);
			_resume.onPause ();
		}
		protected override void  OnStop ()
		{
			base.OnStop ();
			resumeService _resume = new resumeService (this);
			_resume.onStop ();
		}
	}
}
