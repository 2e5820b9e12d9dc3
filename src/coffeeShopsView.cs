/*
 * Shows the detail screen for one coffee shop taken from the list already held in
 * coffeeShopsDesign._azureList, picked by the content ID and row ID passed in the intent. OnCreate
 * fills the text and image views, removes table rows that have no data, and wires touch and click
 * handlers for the website, phone, map and share actions. It also starts chkMenu without awaiting
 * it. chkMenu posts to the "eosamplemenuapi" custom API, copies the returned JSON rows into the
 * static sampleMenuList, and then either wires or removes the sample menu and order online rows.
 * The lifecycle overrides pass each event on to a new resumeService instance.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Util;
using System.Collections.Generic;
using System.Linq;

using Android.Content.PM;
using System.Net.Http;
using UrlImageViewHelper;

using Microsoft.WindowsAzure.MobileServices;

using System.Runtime.Serialization;
using Newtonsoft.Json;
using Android.Graphics.Drawables;
using Android.Net;

namespace mitaVo
{
	/// <summary>
	/// Runs in portrait only; the size checks below look only at pixel width, height and density,
	/// not at orientation.
	/// </summary>
	[Activity (Label = "Coffee Shops",ScreenOrientation=ScreenOrientation.Portrait)]			
	public class coffeeShopsView : Activity
	{
		/// <summary>
		/// Shown at the start of OnCreate and hidden on both the online and offline branches.
		/// </summary>
		ProgressDialog _progDialog;
		/// <summary>
		/// Read from the "contentID" extra; used to filter the shop list, sent as "compid" to the
		/// menu API and passed on as restrID to the menu and order screens.
		/// </summary>
		string cID;
		/// <summary>
		/// Only element 0 of this filtered list is shown.
		/// </summary>
		List<t_mas_cofee_shops> coffeeShopsViewList;



		/// <summary>
		/// Public and static, so it outlives this activity; each chkMenu call replaces it with a
		/// new list.
		/// </summary>
		public static List<T_MAS_COFFEE_SHOPS_MENU> sampleMenuList;
		/// <summary>
		/// Set by chkMenu once the menu rows are copied; true only when at least one row was
		/// copied.
		/// </summary>
		bool availSampleMenu;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Initialises the Azure Mobile Services platform before chkMenu calls
			// splashActivity.MobileService.
			CurrentPlatform.Init();
			new actionBarHandler (this); 

			// Create your application here
			SetContentView (Resource.Layout.coffeeShops);

			cID=Intent.GetStringExtra("contentID");
			string rID=Intent.GetStringExtra("Rowid");

			// Indeterminate spinner using the shared loading title and text.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService (this).onCreate ();

			adBannerHandler adBanner = new adBannerHandler ();

			checkInternet ci = new checkInternet ();


			// All screen setup runs only when the connectivity check passes; otherwise the spinner
			// is hidden and an internet message is shown.
			if (ci.isInetPerfect (this, "connectivity")) {
				
				var tvName=FindViewById<TextView> (Resource.Id.tvName);
				var tvDesc=FindViewById<TextView> (Resource.Id.tvDesc);
				var tvHours=FindViewById<TextView> (Resource.Id.tvHours);
				var tvVote=FindViewById<TextView> (Resource.Id.tvVote);
				var tvdefaultvotes=FindViewById<TextView> (Resource.Id.tvdefaultvotes);
				var tvphone=FindViewById<TextView> (Resource.Id.tvphone);
				var tvarea=FindViewById<TextView> (Resource.Id.tvarea);
				var tvWebsite=FindViewById<TextView> (Resource.Id.tvwebsite);
				var tvdistance=FindViewById<TextView> (Resource.Id.tvdistance);
				tvdistance.SetTextColor (Constants.telNoBackColor);
				var tvextrainfo=FindViewById<TextView> (Resource.Id.tvextrainfo);

				// A shop matches only if its restrID as text equals cID, its id equals the "Rowid"
				// extra, and it is verified and a mobile client.
				coffeeShopsViewList= coffeeShopsDesign._azureList.Where(x=>(x.restrID.ToString()==cID && x.id==rID && x.IsVerified && x.IsMobClient==true)).ToList();

				t_mas_cofee_shops tmcs = coffeeShopsViewList[0];
				// Counts every loaded shop with the same name, not only verified ones; for
				// example, three entries named alike show "3" as the default votes.
				int t=coffeeShopsDesign._azureList.Where (x => x.restrName == tmcs.restrName).Count ();

				tvdefaultvotes.Text = t.ToString ();

				tvName.Text = adBanner.stripADTxt(tmcs.restrName);

				tvDesc.Text=adBanner.stripTags( tmcs.restLocation);
				tvarea.Text=tmcs.restArea;
				// Appends the shop name to whatever text the layout gives tvphone; on the 7-inch
				// branch below this is replaced by the stripped phone number.
				tvphone.Text=tvphone.Text+" "+tvName.Text;
				tvphone.SetTextColor (Constants.telNoBackColor);
				tvdistance.SetTextColor (Constants.telNoBackColor);
				tvWebsite.Text=tmcs.restwebsite;
				string strHours="";
				strHours=adBanner.castconvert(tmcs.restHours);
				strHours=adBanner.stripTags(strHours);
				tvHours.Text=strHours;

				Android.Text.ISpanned htmlSpa = Android.Text.Html.FromHtml(tmcs.restDescription);
				tvVote.TextFormatted=htmlSpa;

				// GetFileName keeps only the last path segment, so "a/b/shop.jpg" gives "shop.jpg"
				// and the image is loaded from "/images/AppCoffeeShop/shop.jpg" on the file
				// server.
				string fileNamecurr=System.IO.Path.GetFileName(tmcs.restImageURL);

				string currentPath="/images/AppCoffeeShop/"+fileNamecurr;

				var imgview=FindViewById<ImageView>(Resource.Id.ivmainpic);

				// An empty or null image URL leaves only the folder prefix, which selects the
				// generic detail icon instead.
				if (currentPath!="/images/AppCoffeeShop/") {
					imgview.SetUrlDrawable (splashActivity.fileServerURL+currentPath);

				} else if(currentPath=="/images/AppCoffeeShop/") {
					currentPath = "/images/appdetailviewicon.png";

					imgview.SetUrlDrawable (splashActivity.fileServerURL+currentPath);

				}

				DisplayMetrics displayMetrics = Resources.DisplayMetrics;
				int width = displayMetrics.WidthPixels;
				int height = displayMetrics.HeightPixels;

				// Density below 1.5 with at least 700 by 950 pixels counts as a 7-inch screen:
				// fixed 400 px image height and the phone number shown. Every other screen caps
				// the image at 200 px.
				if (this.Resources.DisplayMetrics.Density<1.5 && width >= 700 && height >= 950) {//if 7-inch devices
					imgview.LayoutParameters.Height = 400;
					imgview.SetScaleType (ImageView.ScaleType.CenterCrop);
					tvphone.Text = adBanner.stripTags (tmcs.Tel_no);
				} else {//10-inch
					//need to set fixed height to reduce UI overlaping
					imgview.SetMaxHeight (200);
					imgview.SetScaleType (ImageView.ScaleType.CenterCrop);
				}



				// Loads the banner image and link; it also zeroes the banner and divider heights
				// when there is no banner file name.
				showAdBanner (tmcs.bannerImage,
					tmcs.bannerLinkURL);
				
				var mytableBanner=FindViewById<TableLayout> (Resource.Id.mytable);
				var trBanner=FindViewById<TableRow> (Resource.Id.trBanner);
				var vBanner=FindViewById<View> (Resource.Id.v2);
				// Only an exactly empty banner string removes the banner row and its divider from
				// the table.
				if (tmcs.bannerImage == "") {
					mytableBanner.RemoveView (trBanner);
					mytableBanner.RemoveView (vBanner);
				}

				tvextrainfo.Text = "See what your friends are saying about us by clicking to Tips above";
				var trPhone = FindViewById<TableRow> (Resource.Id.trphone);

				var tr_icon_ratings=FindViewById<TableRow> (Resource.Id.tr_ratings);
				var tr_icon1=FindViewById<TableRow> (Resource.Id.tr_icon1);
				var tr_icon2=FindViewById<TableRow> (Resource.Id.tr_icon2);
				var tr_icon3=FindViewById<TableRow> (Resource.Id.tr_icon3);
				var tr_accor1=FindViewById<TableRow> (Resource.Id.tr_accor1);
				var tableTags=FindViewById<TableLayout> (Resource.Id.tableTags);
				var trTagsId=FindViewById<TableRow> (Resource.Id.trTags);
				var trTagsIcon=FindViewById<TableRow> (Resource.Id.trTagsImage);
				var viewTagsBorder=FindViewById<View> (Resource.Id.tagsBorder);

				// chkMenu is async void, so it returns at its first await and the rest of OnCreate
				// runs first; the menu rows are wired or removed later, when the API answers.
				chkMenu (mytableBanner,tmcs.restrName);
				// The ratings and accordion rows are removed for every shop.
				mytableBanner.RemoveView (tr_icon_ratings);
				mytableBanner.RemoveView (tr_accor1);
				
				var trwebsite=FindViewById<TableRow> (Resource.Id.trwebsite);

				// The website row stays only when a URL exists; its text is then cleared and the
				// row opens the URL in advtWebBrowser when released.
				if (tvWebsite.Text=="" || tvWebsite.Text==null) {
					mytableBanner.RemoveView (trwebsite);
				} else {
					tvWebsite.Text = "";
					trwebsite.Touch += (object sender, View.TouchEventArgs e) => 
					{
						// Green while pressed; on release the colour resets and the browser opens.
						if(e.Event.Action == MotionEventActions.Down){
							trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
						}else if(e.Event.Action == MotionEventActions.Up){
							trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);

							Intent intent=new Intent();
							intent.SetClass(this,typeof(advtWebBrowser));
							intent.AddFlags(ActivityFlags.NewTask);
							intent.PutExtra("url",tmcs.restwebsite);
							StartActivity(intent);
						}

					};
				}

				// The phone row is the control that dials; on release it opens a "tel:" URI with
				// ActionView.
				trPhone.SetBackgroundColor (Constants.callBackColor);
				trPhone.Touch += (object sender, View.TouchEventArgs e) => 
				{
					if(e.Event.Action == MotionEventActions.Down){
						trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
					}else if(e.Event.Action == MotionEventActions.Up){
						trPhone.SetBackgroundColor(Constants.callBackColor);
						Android.Net.Uri uri = Android.Net.Uri.Parse("tel:"+tmcs.Tel_no);
						var intent = new Intent(Intent.ActionView, uri);
						StartActivity(intent);
					}

				};
				//resizing of image width
				var tbl=FindViewById<TableLayout> (Resource.Id.mytable);
				var trmap=FindViewById<TableRow> (Resource.Id.trmap);
				var btnCall=FindViewById<View> (Resource.Id.btnCall);
				var btnMap = FindViewById<Button> (Resource.Id.btnMap);
				// Each of the two buttons gets half the screen width less 15 px, e.g. 720 px wide
				// gives 345 px.
				int availSpace = width / 2 - 15;
				gradientBG gbg = new gradientBG ();
				btnCall.SetBackgroundDrawable (gbg.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
				btnMap.SetBackgroundDrawable (gbg.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));

				btnMap.LayoutParameters.Width = availSpace;
				btnCall.LayoutParameters.Width = availSpace;

				calculateDistance cd = new calculateDistance ( tmcs.locLat, tmcs.locLong);

				// When intDistance returns 1111 the map row is removed; otherwise the distance
				// text is filled in.
				if (cd.intDistance () == 1111) {
					tbl.RemoveView (trmap);
				} else {
					var tvdistanceValue = FindViewById<TextView> (Resource.Id.tvdistance_value);
					tvdistanceValue.SetText (cd.strDistance (), TextView.BufferType.Normal);
				}


				btnMap.Click += (object sender, EventArgs e)=>{

					// When no map is available an alert is shown; otherwise mapView's static
					// coordinates and name are set before it starts, since it reads them from
					// there.
					if(cd.availMap()==false){
						new Android.App.AlertDialog.Builder(this)
							.SetPositiveButton("OK", (s, x) => {})
								.SetMessage("Sorry! Map currently not available.").Show();	
					}else{
						// The map title is the displayed name, after stripADTxt, not the raw
						// restrName.
						string mapName = FindViewById<TextView> (Resource.Id.tvName).Text;
							mapView.nlati=tmcs.locLat;
							mapView.nlongi = tmcs.locLong;
							mapView.mapName = mapName;
							StartActivity(typeof(mapView));

					}

				};

				// The view held in btnCall opens a share dialog inflated from the ShareOption
				// layout; it does not place a call.
				btnCall.Click += (object sender, EventArgs e)=>{

					Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder (this);
					View myview = this.LayoutInflater.Inflate (Resource.Layout.ShareOption, null);


					var llShare=myview.FindViewById<LinearLayout> (Resource.Id.llshare);

					Button fb = myview.FindViewById<Button>(Resource.Id.btnfb);
					fb.SetBackgroundDrawable (gbg.getGradienBGCurved ("#485a98", "#3a4878", gbg.ToPBottom, 10));
					// The Facebook and Google+ buttons only show a "Coming Soon" toast.
					fb.Click += (object fbsender, EventArgs fbe)=>{
						Toast.MakeText (this, "Coming Soon", ToastLength.Short).Show ();
						return;
					};
					Button gPlus = myview.FindViewById<Button>(Resource.Id.btnGPlus);
					gPlus.SetBackgroundDrawable (gbg.getGradienBGCurved ("#c3473d", "#a13931", gbg.ToPBottom, 10));
					gPlus.Click += (object fbsender, EventArgs fbe)=>{
						
						Toast.MakeText (this, "Coming Soon", ToastLength.Short).Show ();
						return;
					};
					Button mailApp = myview.FindViewById<Button>(Resource.Id.btnEmailApp);
					mailApp.SetBackgroundDrawable (gbg.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
					shareController sc=new shareController();
					// The email share gets the shop name and the main ImageView, which has
					// whatever image is loaded at the time of the tap.
					var imgCheckout=FindViewById<ImageView> (Resource.Id.ivmainpic);
					var nameCheckout=tmcs.restrName;
					mailApp.Click += (object fbsender, EventArgs fbe)=>{
						sc.shareinEmail(this,nameCheckout,imgCheckout);
					};


					Button WhatsApp = myview.FindViewById<Button>(Resource.Id.btnWhatsApp);
					WhatsApp.SetBackgroundDrawable (gbg.getGradienBGCurved ("#4dc247", "#41a53e", gbg.ToPBottom, 10));
					WhatsApp.Click += (object fbsender, EventArgs fbe)=>{
						sc.shareinWhatssApp(this,nameCheckout);
					};


					builder.SetView (myview);
					builder.Show ();
				};

				// Hidden once setup ends, even if the menu request is still pending.
				_progDialog.Hide();
				return;
			} else {
				_progDialog.Hide();
				ci.showMsgInternet (this);
			}
		}
	//EOSampleMenuApi
	private async void chkMenu(TableLayout tl,string restrName){

			// Request body naming the section and the shop ID for the menu API.
			Dictionary<string, string> dictSampleMenu = new Dictionary<string, string> ();
			dictSampleMenu.Add ("section","coffeeshop");
		dictSampleMenu.Add ("compid",cID);



			IEnumerable<T_MAS_COFFEE_SHOPS_MENU_JSON> temp;
			// Any failure of the call leaves an empty list, so the sample menu and order online
			// rows are removed.
			try {
			temp = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_COFFEE_SHOPS_MENU_JSON>>
			("eosamplemenuapi",
					HttpMethod.Post, dictSampleMenu);
			} catch (Exception) {
				temp = new List<T_MAS_COFFEE_SHOPS_MENU_JSON> ();
			}
			
			
		sampleMenuList = new List<T_MAS_COFFEE_SHOPS_MENU> ();

		// Count and ElementAt each walk the sequence again on every pass; the first row that
		// throws while copying ends the loop and keeps the rows copied before it.
		for(int i=0;i<temp.Count();i++){
			try{
			T_MAS_COFFEE_SHOPS_MENU tmshm = new T_MAS_COFFEE_SHOPS_MENU ();
				tmshm.ID = temp.ElementAt (i).ID;
				tmshm.restrID = temp.ElementAt (i).restrID;
			tmshm.menuTitle = temp.ElementAt (i).menuTitle;
			tmshm.menuName = temp.ElementAt (i).menuName;
			tmshm.menuPrice = temp.ElementAt (i).menuPrice;
			tmshm.priority = temp.ElementAt (i).priority;
			tmshm.menuDesc = temp.ElementAt (i).menuDesc;
			tmshm.menuSecDesc = temp.ElementAt (i).menuSecDesc;
			tmshm.menuType = temp.ElementAt (i).menuType;
			tmshm.menuTypePriority = temp.ElementAt (i).menuTypePriority;
			tmshm.menuItemPriority = temp.ElementAt (i).menuItemPriority;
			sampleMenuList.Add (tmshm);
}catch{
	break;
}
		}
		if (sampleMenuList.Count > 0) {
			availSampleMenu = true;
		} else {
			availSampleMenu = false;
		}
		var trSampleMenu=FindViewById<TableRow> (Resource.Id.trsamplemenu);
		var trOrderOnline=FindViewById<TableRow> (Resource.Id.trOrderOnline);
			// Both the sample menu row and the order online row depend on the sample menu having
			// rows.
			if (availSampleMenu) {
				
		trSampleMenu.Touch += (object sender, View.TouchEventArgs e) => 
		{
			if(e.Event.Action == MotionEventActions.Down){
				trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
			}else if(e.Event.Action == MotionEventActions.Up){
				trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

				Intent intent = new Intent ();
								// The loading task is started just before eoSampleMenu is launched
								// with the shop ID, name and "coffeeshop" type.
								new loadingAsyncClass (this, "Loading..").Execute ();
				intent.SetClass (this, typeof(eoSampleMenu));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("restrID", cID);
				intent.PutExtra ("restrName", restrName);	
				intent.PutExtra ("eoType", "coffeeshop");	
				StartActivity (intent);
			}

		};

		trOrderOnline.Touch += (object sender, View.TouchEventArgs e) => 
		{
			if(e.Event.Action == MotionEventActions.Down){
				trOrderOnline.SetBackgroundColor(Android.Graphics.Color.Yellow);
			}else if(e.Event.Action == MotionEventActions.Up){
				trOrderOnline.SetBackgroundColor(Android.Graphics.Color.Transparent);

				// generalOrderOnline reads these static fields, so they are set before the
				// activity starts: online order on, reservation off.
				generalOrderOnline.restrID=cID;
				generalOrderOnline.restrType="coffeeshop";
				generalOrderOnline.isOrderOnline=true;
				generalOrderOnline.isRestReserved=false;

				StartActivity (typeof(generalOrderOnline));

			}

		};
			} else {

				// Rows are removed from the table passed in, which is the same mytable that
				// OnCreate uses.
				tl.RemoveView (trSampleMenu);
				tl.RemoveView (trOrderOnline);
			}
	}
		/// <summary>
		/// Uses the same file-name rule as the main image: the banner loads from
		/// "/images/AppCoffeeShop/" plus the file name. With no file name, the banner and the v2
		/// divider get zero height rather than being removed. A click handler is added only when
		/// the link URL is not null or empty.
		/// </summary>
		private void showAdBanner(string bannerPath, string bannerLinkURL)
		{
			string fileNamecurr=System.IO.Path.GetFileName(bannerPath);

			string currentPath="/images/AppCoffeeShop/"+fileNamecurr;

			var imgAdBanner=FindViewById<ImageView>(Resource.Id.adbannerImage);

			if (currentPath!="/images/AppCoffeeShop/") {
				imgAdBanner.SetUrlDrawable (splashActivity.fileServerURL+currentPath);
				DisplayMetrics displayMetrics = Resources.DisplayMetrics;
				int width = displayMetrics.WidthPixels;
				int height = displayMetrics.HeightPixels;

				if (this.Resources.DisplayMetrics.Density<1.5 && width >= 700 && height >= 950) {//if 7-inch devices
					imgAdBanner.LayoutParameters.Height = 400;
					imgAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {//10-inch
					//need to set fixed height to reduce UI overlaping
					imgAdBanner.SetMaxHeight (200);
					imgAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				}

			} else if(currentPath=="/images/AppCoffeeShop/") {
				//hide the view since no ad add
				imgAdBanner.LayoutParameters.Height = 0;
				var v2=FindViewById<View>(Resource.Id.v2);
				v2.LayoutParameters.Height=0;


			}
			if (!String.IsNullOrEmpty (bannerLinkURL)) {
				imgAdBanner.Click += (sender, e) => {
					Intent intent = new Intent ();
					intent.SetClass (this, typeof(advtWebBrowser));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("url", bannerLinkURL);
					StartActivity (intent);
				};
			}
		}

		protected override void OnPause ()
		{

			base.OnPause ();
			// Each lifecycle override calls the base method first and then the matching method on
			// a fresh resumeService.
			new resumeService (this).onPause ();
		}
		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService (this).onStop ();
		}
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}
	}

	/// <summary>
	/// Plain copy of a menu row without serialization attributes; this is the type held in
	/// sampleMenuList.
	/// </summary>
	public class T_MAS_COFFEE_SHOPS_MENU
	{

		public string ID { get; set; }

		public Int32 restrID { get; set; }

		public string menuTitle { get; set; }

		public string menuName { get; set; }

		public string menuPrice { get; set; }

		public Int32 priority { get; set; }

		public string menuDesc { get; set; }

		public string menuSecDesc { get; set; }

		public string menuType { get; set; }

		public Int32 menuTypePriority { get; set; }

		public Int32 menuItemPriority { get; set; }
	}

	/// <summary>
	/// Newtonsoft.Json honours DataContract and DataMember names, so each property maps to the JSON
	/// key named in its DataMember attribute.
	/// </summary>
	[DataContract(Name ="eosamplemenuapi")]
	public class T_MAS_COFFEE_SHOPS_MENU_JSON
	{
		[DataMember(Name = "ID")]
		public string ID { get; set; }

		[DataMember(Name = "restrID")]
		public Int32 restrID { get; set; }

		[DataMember(Name = "menuTitle")]
		public string menuTitle { get; set; }

		[DataMember(Name = "menuName")]
		public string menuName { get; set; }

		[DataMember(Name = "menuPrice")]
		public string menuPrice { get; set; }

		[DataMember(Name = "priority")]
		public Int32 priority { get; set; }

		[DataMember(Name = "menuDesc")]
		public string menuDesc { get; set; }

		[DataMember(Name = "menuSecDesc")]
		public string menuSecDesc { get; set; }

		[DataMember(Name = "menuType")]
		public string menuType { get; set; }

		[DataMember(Name = "menuTypePriority")]
		public Int32 menuTypePriority { get; set; }

		[DataMember(Name = "menuItemPriority")]
		public Int32 menuItemPriority { get; set; }
	}
}
