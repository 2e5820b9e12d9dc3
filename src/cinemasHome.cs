/*
 * Shows a cinema home screen. After a connectivity check, it points the header images at the file
 * server. It then pulls the cinema, now-showing and upcoming tables from the mobile service one
 * after another and builds one tile per distinct movie in two lists. The fetch methods are chained
 * async void methods, and each starts the next only if its own query succeeded. The progress
 * dialog opened in getCinemas is hidden either on the first failure or at the end of
 * displayAllMovies. Raw query results sit in public static lists, while the deduplicated,
 * name-sorted copies used for drawing live in instance fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity(Label = "Cinemas", ScreenOrientation = ScreenOrientation.Portrait)]
	public class cinemasHome : Activity
	{
		/// <summary>
		/// Opened by getCinemas and hidden by whichever step ends the chain, whether a failed query
		/// or the finished display.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Every row of the now-showing table as returned, one row per cinema showing, before any
		/// grouping.
		/// </summary>
		public static List<T_MAS_CINEMA_MOVIES> _nowShowingMoviesList;
		public static List<T_MAS_NEXT_MOVIES> _upcomingMoviesList;
		
		public static List<T_MAS_CINEMAS> _cinemasList;

		/// <summary>
		/// Instance copy holding one row per movie name, sorted by name; displayAllMovies iterates
		/// this list, not the static one.
		/// </summary>
		private List<T_MAS_CINEMA_MOVIES> nowShowingMoviesList;
		private List<T_MAS_NEXT_MOVIES> upcomingMoviesList;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Sets up the Azure Mobile Services client platform so the table queries issued later
			// through splashActivity.MobileService can run.
			CurrentPlatform.Init();
			actionBarHandler aH = new actionBarHandler(this);

			SetContentView(Resource.Layout.cinemasHome);
			
			resumeService rs = new resumeService(this);
			rs.onCreate();

			checkInternet cI = new checkInternet();
			// When the connection check fails, only the message is shown: no images are set, no
			// dialog opens and no data is fetched.
			if(cI.isInetPerfect(this,"connectivity")){
				//creating the thumbnail images
				//1A cinema image
				string CA = splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png";
				ImageView Ca0 = FindViewById<ImageView>(Resource.Id.Ca0);
				ImageView Ca1 = FindViewById<ImageView>(Resource.Id.Ca1);
				ImageView Ca2 = FindViewById<ImageView>(Resource.Id.Ca2);
				ImageView Ca3 = FindViewById<ImageView>(Resource.Id.Ca3);
				ImageView Ca4 = FindViewById<ImageView>(Resource.Id.Ca4);
				ImageView Ca5 = FindViewById<ImageView>(Resource.Id.Ca5);
				ImageView Ca6 = FindViewById<ImageView>(Resource.Id.Ca6);
				ImageView Ca7 = FindViewById<ImageView>(Resource.Id.Ca7);
				ImageView Ca8 = FindViewById<ImageView>(Resource.Id.Ca8);
				// All nine now-showing header views share the same title image URL.
				Ca0.SetUrlDrawable(CA);
				Ca1.SetUrlDrawable(CA);
				Ca2.SetUrlDrawable(CA);
				Ca3.SetUrlDrawable(CA);
				Ca4.SetUrlDrawable(CA);
				Ca5.SetUrlDrawable(CA);
				Ca6.SetUrlDrawable(CA);
				Ca7.SetUrlDrawable(CA);
				Ca8.SetUrlDrawable(CA);

				//2A cinema image
				string CB = splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png";
				ImageView Cb0 = FindViewById<ImageView>(Resource.Id.Cb0);
				ImageView Cb1 = FindViewById<ImageView>(Resource.Id.Cb1);
				ImageView Cb2 = FindViewById<ImageView>(Resource.Id.Cb2);
				ImageView Cb3 = FindViewById<ImageView>(Resource.Id.Cb3);
				ImageView Cb4 = FindViewById<ImageView>(Resource.Id.Cb4);
				ImageView Cb5 = FindViewById<ImageView>(Resource.Id.Cb5);
				ImageView Cb6 = FindViewById<ImageView>(Resource.Id.Cb6);
				ImageView Cb7 = FindViewById<ImageView>(Resource.Id.Cb7);
				ImageView Cb8 = FindViewById<ImageView>(Resource.Id.Cb8);
				Cb0.SetUrlDrawable(CB);
				Cb1.SetUrlDrawable(CB);
				Cb2.SetUrlDrawable(CB);
				Cb3.SetUrlDrawable(CB);
				Cb4.SetUrlDrawable(CB);
				Cb5.SetUrlDrawable(CB);
				Cb6.SetUrlDrawable(CB);
				Cb7.SetUrlDrawable(CB);
				Cb8.SetUrlDrawable(CB);

				//plastering fine menu thumbnails
				ImageView Ip0 = new ImageView(this);
				ImageView Ip1 = new ImageView(this);
				ImageView Ip2 = new ImageView(this);
				ImageView Ip3 = new ImageView(this);
				ImageView Ip4 = new ImageView(this);
				ImageView Ip5 = new ImageView(this);
				Ip0.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaPlot.png");
				Ip0.SetScaleType(ImageView.ScaleType.FitXy);
				Ip1.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaShowTime.png");
				Ip1.SetScaleType(ImageView.ScaleType.FitXy);
				Ip2.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaTips.png");
				Ip2.SetScaleType(ImageView.ScaleType.FitXy);
				Ip3.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaCastDirector.png");
				Ip3.SetScaleType(ImageView.ScaleType.FitXy);
				Ip4.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaTrailers.png");
				Ip4.SetScaleType(ImageView.ScaleType.FitXy);
				Ip5.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaBookNow.png");
				Ip5.SetScaleType(ImageView.ScaleType.FitXy);

				// Starts the fetch chain last, after the layout and header images are in place;
				// control returns to Android while the queries are pending.
				getCinemas();
			}else{
				cI.showMsgInternet(this);
			}
		}

		private async void getCinemas()
		{
			//opening the dialog
			this._progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			// Any exception from the query hides the dialog and returns, which also stops the two
			// later fetches and the display step.
			try {
				// The whole cinema table is loaded into the static list; nothing in this screen's
				// drawing reads it afterwards.
				_cinemasList = await splashActivity.MobileService.GetTable<T_MAS_CINEMAS>().ToListAsync();
			} catch (Exception) {
				_progDialog.Hide();
				return;
			}
			getNowShowingMoviesList();
		}

		private async void getNowShowingMoviesList()
		{
			try {
				_nowShowingMoviesList = await splashActivity.MobileService.GetTable<T_MAS_CINEMA_MOVIES>().ToListAsync();
			} catch (Exception) {
				_progDialog.Hide();
				return;
			}
			// Keeps the first row for each movie name and then sorts by name, so rows A (cinema
			// 1), A (cinema 2) and B become A, B.
			this.nowShowingMoviesList = _nowShowingMoviesList.GroupBy(T_MAS_CINEMA_MOVIES => T_MAS_CINEMA_MOVIES.movieName)
				.Select(T_MAS_CINEMA_MOVIES => T_MAS_CINEMA_MOVIES.First()).OrderBy(x => x.movieName).ToList();
			// Runs only after the now-showing list is ready, so displayAllMovies can rely on both
			// lists being set.
			getUpcomingMoviesList();
		}

		private async void getUpcomingMoviesList()
		{
			try {
				_upcomingMoviesList = await splashActivity.MobileService.GetTable<T_MAS_NEXT_MOVIES>().ToListAsync();
			} catch (Exception) {
				_progDialog.Hide();
				return;
			}
			// Same first-row-per-name grouping and name ordering as the now-showing list, applied
			// to the upcoming table.
			this.upcomingMoviesList = _upcomingMoviesList.GroupBy(T_MAS_NEXT_MOVIES => T_MAS_NEXT_MOVIES.movieName)
				.Select(T_MAS_NEXT_MOVIES => T_MAS_NEXT_MOVIES.First()).OrderBy( x => x.movieName).ToList();
			displayAllMovies();
			
		}

		//this method displays all the movies in the ui
		private void displayAllMovies(){
			LinearLayout layoutMoviesOne = FindViewById<LinearLayout>(Resource.Id.layoutMoviesOne);
			LinearLayout layoutMoviesTwo = FindViewById<LinearLayout>(Resource.Id.layoutMoviesTwo);
			// Screen size in pixels and density drive the tile sizes and the tablet test further
			// down.
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			var width = metrics.WidthPixels;
			var height = metrics.HeightPixels;
			var density = this.Resources.DisplayMetrics.Density;//sets teh display density

			//entry 1
			foreach (var item in nowShowingMoviesList) {
				// Each movie gets a freshly inflated tile; the upcoming loop reuses this same tile
				// layout.
				View view = LayoutInflater.Inflate(Resource.Layout.data_cinemaNowShowingMovies, null);

				//getting the controls
				ImageView imgEvent = view.FindViewById<ImageView>(Resource.Id.imgEvent);
				TextView txtEvent = view.FindViewById<TextView>(Resource.Id.txtEvent);

				// Width and height are ints, so width / 100 truncates before the multiply. For
				// example, width 480 at density 1.5 gives 480 / 100 = 4, then 4 * 40 = 160, then
				// 160 * 1.5 + 0.5 = 240.5, which becomes 240 px.
				if (width < 500) {
					imgEvent.LayoutParameters.Width = (int)((width / 100 * 40) * density + 0.5f);
					imgEvent.LayoutParameters.Height = (int)((height / 100 * 25) * density + 0.5f);
					imgEvent.SetScaleType (ImageView.ScaleType.FitXy);
					txtEvent.LayoutParameters.Width = (int)((width / 100 * 40) * density + 0.5f);;
				} else if (density >= 3) {
					imgEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 - 0.5f));
					imgEvent.LayoutParameters.Height = (int)((height / 100 * 25) * (height / 800 - 0.5f));
					imgEvent.SetScaleType (ImageView.ScaleType.FitXy);
					txtEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 - 0.5f));;
				} else {
					imgEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 + 0.5f));
					imgEvent.LayoutParameters.Height = (int)((height / 100 * 25) * (height / 800 + 0.5f));
					imgEvent.SetScaleType (ImageView.ScaleType.FitXy);
					txtEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 + 0.5f));;
				}

				string imgURL = item.movieImageURL;
				// An empty image name falls back to a generic detail icon; any other value is
				// appended to the cinemas image folder.
				if (imgURL == "") {
					imgEvent.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				} else {
					imgEvent.SetUrlDrawable(splashActivity.fileServerURL + "/images/cinemas/" + imgURL);
				}
				txtEvent.SetText (item.movieName, TextView.BufferType.Normal);

				// The handler reads the tile's own TextView, so the detail screen receives the
				// movie name exactly as displayed.
				view.Click += delegate {
					Intent evtDetailsScreen = new Intent();
					evtDetailsScreen.SetClass(this, typeof(cinemaMovieView));
					evtDetailsScreen.AddFlags(ActivityFlags.NewTask);
					evtDetailsScreen.PutExtra("movieName", txtEvent.Text);
					StartActivity(evtDetailsScreen);
				};

				ImageView trailerImage = new ImageView(this);
				string trailerIframe = item.movieTrailerIframe ?? "";
				// Skipping the 7 characters of "/embed/" gives the start of the video id, and
				// exactly 11 characters are taken. The length check guarantees that embedIndex +
				// 18 fits in the string, so Substring cannot overrun.
				int embedIndex = trailerIframe.IndexOf("/embed/");
				if (embedIndex >= 0 && trailerIframe.Length >= embedIndex + 18) {
					string cutURL = trailerIframe.Substring(embedIndex + 7, 11);
					string urlImage = "http://img.youtube.com/vi/" + cutURL + "/sddefault.jpg";
					trailerImage.SetUrlDrawable(urlImage);
				}

				layoutMoviesOne.AddView(view);
			}

			//entry2
			foreach (var item in upcomingMoviesList) {
				View view = LayoutInflater.Inflate(Resource.Layout.data_cinemaNowShowingMovies, null);

				//getting the controls
				ImageView imgEvent = view.FindViewById<ImageView>(Resource.Id.imgEvent);
				TextView txtEvent = view.FindViewById<TextView>(Resource.Id.txtEvent);

				if (width < 500) {
					imgEvent.LayoutParameters.Width = (int)((width / 100 * 40) * density + 0.5f);
					imgEvent.LayoutParameters.Height = (int)((height / 100 * 25) * density + 0.5f);
					imgEvent.SetScaleType (ImageView.ScaleType.FitXy);
					txtEvent.LayoutParameters.Width = (int)((width / 100 * 40) * density + 0.5f);;
				} else if (density >= 3) {
					imgEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 - 0.5f));
					imgEvent.LayoutParameters.Height = (int)((height / 100 * 25) * (height / 800 - 0.5f));
					imgEvent.SetScaleType (ImageView.ScaleType.FitXy);
					txtEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 - 0.5f));;
				} else {
					imgEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 + 0.5f));
					imgEvent.LayoutParameters.Height = (int)((height / 100 * 25) * (height / 800 + 0.5f));
					imgEvent.SetScaleType (ImageView.ScaleType.FitXy);
					txtEvent.LayoutParameters.Width = (int)((width / 100 * 40) * (width / 480 + 0.5f));;
				}

				string imgURL = item.movieImageURL;
				if (imgURL == "") {
					// Upcoming tiles build their poster and placeholder URLs from a fixed host,
					// not from splashActivity.fileServerURL.
					imgEvent.SetUrlDrawable("http://www.cityguide.example/images/appdetailviewicon.png");
				} else {
				imgEvent.SetUrlDrawable("http://www.cityguide.example/images/cinemas/" + imgURL);
				}
				txtEvent.SetText (item.movieName, TextView.BufferType.Normal);


				view.Click += delegate {
					Intent evtDetailsScreen = new Intent();
					// Upcoming tiles open cinemaCSMovieView, while now-showing tiles open
					// cinemaMovieView, each with the same movieName extra.
					evtDetailsScreen.SetClass(this, typeof(cinemaCSMovieView));
					evtDetailsScreen.AddFlags(ActivityFlags.NewTask);
					evtDetailsScreen.PutExtra("movieName", txtEvent.Text);
					StartActivity(evtDetailsScreen);
				};

				ImageView trailerImage = new ImageView(this);
				string trailerIframe = item.movieTrailerIframe ?? "";
				int embedIndex = trailerIframe.IndexOf("/embed/");
				if (embedIndex >= 0 && trailerIframe.Length >= embedIndex + 18) {
					string cutURL = trailerIframe.Substring(embedIndex + 7, 11);
					string urlImage = "http://img.youtube.com/vi/" + cutURL + "/sddefault.jpg";
					trailerImage.SetUrlDrawable(urlImage);
				}

				layoutMoviesTwo.AddView(view);
			}

			//rendering the ad on the pad
			bool isTablet = false;
			// Only low-density screens that are at least 700 by 950 px count as tablets. For
			// example, 800x1280 at density 1.0 qualifies, but any density of 1.5 or more does not.
			if (density < 1.5 && width >= 700 && height >= 950) {
				isTablet = true;
			}
			WebView adView = FindViewById<WebView>(Resource.Id.adView);

			// The phone banner is 90 dp converted to pixels, for example 90 * 2 + 0.5 = 180.5,
			// which becomes 180 px at density 2. A tablet then overrides this with a fixed 160 px.
			adView.LayoutParameters.Height = (int)(90 * density + 0.5f);

			if(isTablet){
				adView.LayoutParameters.Height = 160;
			}

			adBannerHandler adBH = new adBannerHandler();
			if (isTablet) {
				adBH.showTabAdBanner (this, adView, "CINHOM");
			} else {
				adBH.showAdBanner (this, adView, "CINHOM");
			}

			// Hiding the dialog here marks the successful end of the chain that getCinemas
			// started.
			_progDialog.Hide();
		}

		protected override void OnPause ()
		{
			// Each lifecycle override calls the base class first and then passes the event to a
			// newly constructed resumeService.
			base.OnPause ();
			resumeService rs = new resumeService(this);
			rs.onPause(); 
		}
		
		protected override void OnResume ()
		{
			base.OnResume ();
			resumeService rs = new resumeService(this);
			rs.onResume();
		}
		
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			
			//calling my custom back pressed
			resumeService rs = new resumeService(this);
			rs.onBack();
		}

		protected override void OnStop ()
		{
			base.OnStop();

			resumeService rs = new resumeService(this);
			rs.onStop();
		}
	}
}
