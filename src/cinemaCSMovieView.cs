/*
 * Shows the detail screen for one upcoming movie, picked by the "movieName" intent extra from
 * lists already held in cinemasHome. OnCreate finds every upcoming-movie row with that name and
 * joins each one to its cinema from cinemasHome._cinemasList. The result is kept in _movie, which
 * feeds both the booking grid and the per-cinema showtimes dialog. Icons on the screen open
 * dialogs for movie info, showtimes and sharing, and the trailer thumbnail hands the trailer link
 * to whatever app handles a view intent. Each lifecycle override calls the base method first and
 * then passes the event to a new resumeService.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Android.Runtime;
using System.Linq;
using Android.Util;
using Android.Net;
using System.Text.RegularExpressions;
using Android.Support.V4.App;
using Android.Text;
using UrlImageViewHelper;
using mitaVo;

namespace mitaVo
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "Coming Soon")]
    public class cinemaCSMovieView : Activity
    {
        /// <summary>
        /// One entry per cinema showing the movie, in the same order as _moviesComingSoon; grid
        /// positions and dialog rows follow this order.
        /// </summary>
        List<movie> _movie;
        List<T_MAS_NEXT_MOVIES> _moviesComingSoon;
        /// <summary>
        /// Grid items kept parallel to _movie, so a clicked grid position maps back to the same
        /// showing.
        /// </summary>
        public List<customBookNowList> _contentName;
        private customBookNowAdapter listAdapter;
        public AlertDialog dialog;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Any exception in the setup below, such as a missing match or a malformed trailer
			// string, ends up in the catch at the bottom. That catch logs the error and shows a
			// toast, so the screen may be left partly filled.
			try {
				resumeService rService = new resumeService(this);
				rService.onCreate();

				actionBarHandler abHandler = new actionBarHandler(this);

				SetContentView(Resource.Layout.cinemaMovieView);

				var lastSeenIconView = FindViewById<ImageView> (Resource.Id.cinemaLastSeenMoviesIcon);
				var backIconView = FindViewById<ImageView> (Resource.Id.cinemaBackIconView);
				var shareIconView = FindViewById<ImageView> (Resource.Id.cinemaShareIconView);
				var trailersIconView = FindViewById<ImageView> (Resource.Id.cinemaTrailersIcon);
				var bookNowIconView = FindViewById<ImageView> (Resource.Id.cinemabookNowIcon);
				var plotIconView = FindViewById<ImageView> (Resource.Id.cinemaPlotIcon);

				// Each icon is loaded from the remote file server and stretched with FitXy to fill
				// its view.
				plotIconView.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaPlot.png");
				plotIconView.SetScaleType (ImageView.ScaleType.FitXy);

				lastSeenIconView.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaShowTime.png");
				lastSeenIconView.SetScaleType (ImageView.ScaleType.FitXy);

				backIconView.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaTips.png");
				backIconView.SetScaleType (ImageView.ScaleType.FitXy);

				shareIconView.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaCastDirector.png");
				shareIconView.SetScaleType (ImageView.ScaleType.FitXy);

				trailersIconView.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaTrailers.png");
				trailersIconView.SetScaleType (ImageView.ScaleType.FitXy);

				bookNowIconView.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaBookNow.png");
				bookNowIconView.SetScaleType (ImageView.ScaleType.FitXy);

				// Screen size and density are read here but only used later, to size the movie
				// poster.
				var metrics = this.Resources.DisplayMetrics;
				var screenWidthPIxel = metrics.WidthPixels;
				var screenHeightPixel = metrics.HeightPixels;
				var scale = this.Resources.DisplayMetrics.Density;

				string movieName = Intent.GetStringExtra ("movieName");
				// Single quotes are doubled on both sides of the comparisons below, so names still
				// compare equal. If no row matches, indexing [0] throws into the outer catch.
				movieName = movieName.Replace("'","''");
				//Using Linq-to-objects, get the movie requested from the list
				T_MAS_NEXT_MOVIES movieOnlyDt = ((from x in cinemasHome._upcomingMoviesList where x.movieName.Replace("'","''") == movieName select x)
					.ToList ())[0];

				// All rows with this name are kept, one per cinema, while movieOnlyDt above is
				// only the first of them and supplies the title, rating, poster, trailer and
				// review.
				_moviesComingSoon = ((from x in cinemasHome._upcomingMoviesList where x.movieName.Replace("'","''") == movieName  select x)
					.ToList());
				_movie = new List<movie> ();
				foreach (T_MAS_NEXT_MOVIES _movieComingSoon in _moviesComingSoon) {
					movie mv = new movie ();
					mv.cinemaID = _movieComingSoon.cinemaID;
					// The cinema name and logo come from the first cinema whose ID matches this
					// showing; a missing cinema throws into the outer catch.
					mv.cinemaName = ((from x1 in cinemasHome._cinemasList where x1.cinemaID == _movieComingSoon.cinemaID select x1)
						.ToList ())[0].cinemaName;
					mv.movieID = _movieComingSoon.movieID;
					mv.showtimes = _movieComingSoon.showtimes;
					mv.movieMoreInfo = _movieComingSoon.movieMoreInfo;
					mv.movieBookingURL = _movieComingSoon.movieBookingURL;
					mv.cinemaLogoURL = ((from x2 in cinemasHome._cinemasList where x2.cinemaID == _movieComingSoon.cinemaID select x2)
						.ToList ())[0].cinemaLogoURL;
					_movie.Add (mv);
				}

				var imgMoviePicture = FindViewById<ImageView> (Resource.Id.imgMovie);
				var txtMovieTitle = FindViewById<TextView> (Resource.Id.textViewMovieTitle);
				var txtMovieRating = FindViewById<TextView> (Resource.Id.textViewMovieRating);
				var tbl1 = FindViewById<TableLayout> (Resource.Id.tblMovieView);
				var row0 = FindViewById<TableRow> (Resource.Id.rowYoutubeClip);
				var tblBookNow = FindViewById<TableLayout> (Resource.Id.bookNowTable);
				var rowBookNow1 = FindViewById<TableRow> (Resource.Id.bookNowRow1);

				// The loop stops at the first showing with a non-empty booking URL and sets the
				// flag to true.
				bool available = false;
				foreach (var movie in _movie) {
					if (movie.movieBookingURL != "") {
						available = true;
						break;
					} else {
						available = false;
					}
				}

				_contentName = new List<customBookNowList>();
				// Every showing adds exactly one grid item. Showings without a booking URL get an
				// item with all fields empty, so grid positions stay aligned with _movie.
				foreach (var movie in _movie) {
					if (movie.movieBookingURL != "" & available) {
						var customListItem = new customBookNowList();
						customListItem.contentName = movie.cinemaName;
						customListItem.contentID = movie.movieBookingURL;
						customListItem.restIcon = movie.cinemaLogoURL;
						_contentName.Add(customListItem);
					} else {
						var customListItem = new customBookNowList();
						customListItem.contentName = "";
						customListItem.contentID = "";
						customListItem.restIcon = "";
						_contentName.Add(customListItem);
					}
				}

				listAdapter = new customBookNowAdapter (this, _contentName);

				var listView = FindViewById<GridView>(Resource.Id.gridViewBookNow);
				listView.Adapter = listAdapter;

				// The click handler reads contentID, which holds the booking URL, from the clicked
				// item.
				listView.ItemClick += listView_ItemClick;

				//---trailer youtube---

				string trailer = "";
				trailer = movieOnlyDt.movieTrailerIframe;

				if (trailer != "") {
				
					ImageView imgTrailerPlay = FindViewById<ImageView> (Resource.Id.imgTrailer);

					// The video ID is taken as the 11 characters after "/embed/". For example,
					// ".../embed/abcdefghijk?rel=0" gives "abcdefghijk". If the marker is absent,
					// IndexOf returns -1, so start becomes 6.
					int start = trailer.IndexOf ("/embed/") + 7;
					int end = 11;

					string youtubeVideoID;
					youtubeVideoID = trailer.Substring (start, end);

					string thumbnailImageURL;
					thumbnailImageURL = "http://img.youtube.com/vi/" + youtubeVideoID + "/sddefault.jpg";

					// The fallback icon is used only if SetUrlDrawable throws on this call.
					try {
						imgTrailerPlay.SetUrlDrawable (thumbnailImageURL);
					} catch {
						imgTrailerPlay.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/cinemaTrailerPlay.png");
					}

					// The background turns transparent on press and yellow on release, and only
					// the release opens the trailer.
					imgTrailerPlay.Touch += (object sender, View.TouchEventArgs e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							imgTrailerPlay.SetBackgroundColor (Color.Transparent);
						} else if (e.Event.Action == MotionEventActions.Up) {
							imgTrailerPlay.SetBackgroundColor (Color.Yellow);

							string url = Regex.Matches (trailer, @"(www.+|http.+)([\s]|$)")[0].Value.ToString ();

							url = url.Replace ("\" frameborder=\"0\" allowfullscreen></iframe>", "").Replace ("http://", "").Replace ("https://", "");

							Android.Net.Uri uri = Android.Net.Uri.Parse ("http://" + url);
							Intent intent = new Intent (Intent.ActionView, uri);
							StartActivity (intent);
						}
					};
				}
					
				//---trailer youtube---

				//---movie review---

				adBannerHandler abh1 = new adBannerHandler ();

				// The review HTML becomes plain text: closing div tags are dropped, opening div
				// tags become line breaks, non-breaking spaces become spaces, and stripTags
				// removes any remaining tags.
				string movieReview = "";
				movieReview = movieOnlyDt.movieMoreInfo;
				movieReview = movieReview.Replace ("</div>", "");
				movieReview = movieReview.Replace ("<div>", "\r\n");
				movieReview = movieReview.Replace ("&nbsp;", " ");
				movieReview = abh1.stripTags (movieReview);

				// When the review text ends up empty, the row with the rowYoutubeClip id is
				// removed from the table.
				if (movieReview == "") {
					tbl1.RemoveView (row0);
				} else {
					var txtMovieReview = FindViewById<TextView> (Resource.Id.textMovieReview);
					txtMovieReview.SetText (movieReview, TextView.BufferType.Normal);
				}

				//---movie review---

				//---show times---

				var imgShowTimes = FindViewById<ImageView> (Resource.Id.cinemaPlotIcon);
				// The icon loaded as cinemaPlot opens the movie info dialog. The icon loaded as
				// cinemaShowTime (found again here by its id) opens the per-cinema showtimes
				// dialog.
				var imgTrailers = FindViewById<ImageView> (Resource.Id.cinemaLastSeenMoviesIcon);

				imgShowTimes.Click += delegate(object e, EventArgs o) {
					showDialog (movieOnlyDt.movieInfo,movieOnlyDt.movieName);
				};

				imgTrailers.Click += delegate(object e, EventArgs o) {
					showCustomDialog ();
				};

				//---show times---

				//---share---

				var imgShare = FindViewById<ImageView> (Resource.Id.cinemaBackIconView);
				gradientBG gBG = new gradientBG ();
				imgShare.Click += delegate(object e, EventArgs o) {
					AlertDialog.Builder builder = new AlertDialog.Builder(this); 
					View dialogContent = LayoutInflater.Inflate(Resource.Layout.movieBannerClick, null);

					dialogContent.FindViewById<LinearLayout>(Resource.Id.movieBannerClick);

					Button btnBookNow = dialogContent.FindViewById<Button>(Resource.Id.btnBookNow);
					Button btnBuyNow = dialogContent.FindViewById<Button>(Resource.Id.btnBuyNow);
					Button btnShareEmail = dialogContent.FindViewById<Button>(Resource.Id.btnShareOnEmail);
					Button btnShareWhtsapp = dialogContent.FindViewById<Button>(Resource.Id.btnShareOnWhtsapp);

					ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgMovie);
					string nameCheckout = movieOnlyDt.movieName;
					checkInternet objCheck = new checkInternet();
					shareController sController = new shareController();

					// Both purchase buttons only show a "Coming Soon" message.
					btnBookNow.Click += delegate(object e1, EventArgs o1) {
						objCheck.showMsg(this,"Coming Soon");
					};

					btnBuyNow.Click += delegate(object e1, EventArgs o1) {
						objCheck.showMsg(this,"Coming Soon");
					};

					btnShareEmail.Click += delegate(object e1, EventArgs o1) {
						// The email share receives the movie name and the poster view; the
						// WhatsApp share receives only the name.
						sController.shareinEmail(this,nameCheckout,imgCheckout);
					};

					btnShareWhtsapp.Click += delegate(object e1, EventArgs o1) {
						sController.shareinWhatssApp(this,nameCheckout);
					};

					builder.SetView(dialogContent); 
					builder.Show();
				};

				//---share---

				var imgLOGO = FindViewById<ImageView> (Resource.Id.imgLogoCinemas);

				// Integer division truncates each pixel count before scaling. At 480x800 with
				// density 1.5: (480/100)=4, 4*40*1.5+0.5 gives width 240, and (800/100)=8,
				// 8*25*1.5+0.5 gives height 300.
				if (screenWidthPIxel < 500) {
					imgLOGO.LayoutParameters.Width = (int)((screenWidthPIxel / 100) * 40 * scale + 0.5f); // 40% of phone size width to be used
					imgLOGO.LayoutParameters.Height = (int)((screenHeightPixel / 100) * 25 * scale + 0.5f);
					imgLOGO.SetScaleType (ImageView.ScaleType.FitXy);
				} else {
					// At 1080x1920 with density 3: width is 10*40*((1080/480)-0.5) = 400*1.5 =
					// 600, and height is 19*25*((1920/800)-0.5) = 475*1.5 = 712.
					if (scale >= 3) {
						imgLOGO.LayoutParameters.Width = (int)((screenWidthPIxel / 100) * 40 * ((screenWidthPIxel / 480) - 0.5f));
						imgLOGO.LayoutParameters.Height = (int)((screenHeightPixel / 100) * 25 * ((screenHeightPixel / 800) - 0.5f));
						imgLOGO.SetScaleType (ImageView.ScaleType.FitXy);
					} else {
						// At 720x1280 with density 2: width is 7*40*((720/480)+0.5) = 280*1.5 =
						// 420, and height is 12*25*((1280/800)+0.5) = 300*1.5 = 450.
						imgLOGO.LayoutParameters.Width = (int)((screenWidthPIxel / 100) * 40 * ((screenWidthPIxel / 480) + 0.5f));
						imgLOGO.LayoutParameters.Height = (int)((screenHeightPixel / 100) * 25 * ((screenHeightPixel / 800) + 0.5f));
						imgLOGO.SetScaleType (ImageView.ScaleType.FitXy);
					}
				}

				string logoImageName = movieOnlyDt.movieImageURL;

				// An empty image name falls back to a generic detail icon.
				if (logoImageName == "") {
					imgLOGO.SetUrlDrawable (splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				} else {
					imgLOGO.SetUrlDrawable (splashActivity.fileServerURL + "/images/cinemas/" + logoImageName);
				}

				txtMovieTitle.SetText (movieOnlyDt.movieName, TextView.BufferType.Normal);

				txtMovieRating.SetText(movieOnlyDt.movieRating, TextView.BufferType.Normal);
			
			} catch (Exception ex) {
				Log.Error ("cinemaCSMovieView", ex.ToString ());
				Toast.MakeText (this, "Unable to load movie details", ToastLength.Long).Show ();
			}

		}

		public override void OnBackPressed() {
			base.OnBackPressed ();
			// The base handling runs first, then a new resumeService is told about the event.
			// OnPause, OnResume and OnStop below follow the same pattern.
			resumeService rService = new resumeService(this);
			rService.onBack();
		}

		protected override void OnPause()
		{
			base.OnPause();
			resumeService rService = new resumeService(this);
			rService.onPause();
		}

		protected override void OnResume()
		{
			base.OnResume();
			resumeService rService = new resumeService(this);
			rService.onResume();
		}

		protected override void OnStop () {
			base.OnStop ();
			resumeService rService = new resumeService(this);
			rService.onStop();
		}

		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			string url;
			// Positions match _contentName, so a showing with no booking URL passes an empty url
			// to the browser activity.
			url = listAdapter.GetItemAtPosition(e.Position).contentID;

			try {
				Intent intent = new Intent ();
				intent.SetClass (this, typeof(advtWebBrowser));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("url", url);
				this.StartActivity (intent);
			} catch {
				Toast.MakeText (this, "Invalid booking URL. Unable to open", ToastLength.Short).Show ();
			}
		}

		/// <summary>
		/// Builds one name row (red) and one showtimes row (white) for each entry in _movie. The
		/// table gets 80% of the screen width and each text 90%; at 720 px that is 7*80=560 and
		/// 7*90=630.
		/// </summary>
		public void showCustomDialog() {

			var metrics = this.Resources.DisplayMetrics;
			var screenWidthPIxel = metrics.WidthPixels;
			var screenHeightPixel = metrics.HeightPixels;
			var scale = this.Resources.DisplayMetrics.Density;

			AlertDialog.Builder builder = new AlertDialog.Builder(this); 
			View dialogContent = LayoutInflater.Inflate(Resource.Layout.customMoviewDesign, null);

			TableLayout tblMovie = dialogContent.FindViewById<TableLayout>(Resource.Id.customMviewDesign);
			tblMovie.LayoutParameters.Width = (int)((screenWidthPIxel / 100) * 80 + 0.5f);

			string movieTimes = "";
			adBannerHandler abh1 = new adBannerHandler ();
			foreach (var movie in _movie) {

				TableRow tr1 = new TableRow (this);
				TextView tdr1 = new TextView (this);

				// Showtimes go through the same HTML-to-text steps as the review in OnCreate.
				movieTimes = movie.showtimes;
				movieTimes = movieTimes.Replace("</div>","");
				movieTimes = movieTimes.Replace("<div>","\r\n");
				movieTimes = movieTimes.Replace ("&nbsp;", " ");
				movieTimes = abh1.stripTags (movieTimes);

				tdr1.SetWidth((screenWidthPIxel / 100)*90);
				tdr1.SetText(movie.cinemaName, TextView.BufferType.Normal);
				tdr1.SetTextColor (Color.Red);

				tr1.AddView(tdr1);

				TableRow tr2 = new TableRow (this);
				TextView tdr2 = new TextView (this);

				tdr2.SetWidth((screenWidthPIxel / 100)*90);
				tdr2.SetText(movieTimes, TextView.BufferType.Normal);
				tdr2.SetTextColor (Color.White);

				tr2.AddView(tdr2);

				tblMovie.AddView (tr1);
				tblMovie.AddView (tr2);
			}

			builder.SetView(dialogContent); 
			builder.Show();
		}

		/// <summary>
		/// Shows a single title row (red) over a message row (white), using the same layout and
		/// width rules as showCustomDialog.
		/// </summary>
		public void showDialog(string Message, string msgTitle)
		{

			var metrics = this.Resources.DisplayMetrics;
			var screenWidthPIxel = metrics.WidthPixels;
			var screenHeightPixel = metrics.HeightPixels;
			var scale = this.Resources.DisplayMetrics.Density;

			AlertDialog.Builder builder = new AlertDialog.Builder(this); 
			View dialogContent = LayoutInflater.Inflate(Resource.Layout.customMoviewDesign, null);

			TableLayout tblMovie = dialogContent.FindViewById<TableLayout>(Resource.Id.customMviewDesign);
			tblMovie.LayoutParameters.Width = (int)((screenWidthPIxel / 100) * 80 + 0.5f);

			TableRow tr1 = new TableRow (this);
			TextView tdr1 = new TextView (this);;

			tdr1.SetWidth((screenWidthPIxel / 100)*90);
			tdr1.SetText(msgTitle, TextView.BufferType.Normal);
			tdr1.SetTextColor (Color.Red);

			tr1.AddView(tdr1);

			TableRow tr2 = new TableRow (this);
			TextView tdr2 = new TextView (this);

			tdr2.SetWidth((screenWidthPIxel / 100)*90);
			tdr2.SetText(Message, TextView.BufferType.Normal);
			tdr2.SetTextColor (Color.White);

			tr2.AddView(tdr2);

			tblMovie.AddView (tr1);
			tblMovie.AddView (tr2);

			builder.SetView(dialogContent); 
			builder.Show();
		}
    }

	/// <summary>
	/// One showing of an upcoming movie at one cinema. It is built in OnCreate by copying fields
	/// from T_MAS_NEXT_MOVIES and adding the cinema's name and logo from cinemasHome._cinemasList.
	/// </summary>
	public class movie {
		public int cinemaID{get;set;}
		public string cinemaName{get;set;}
		public int movieID{get;set;}
		public string showtimes{ get; set; }
		public string movieMoreInfo{get;set;}
		public string movieBookingURL{get;set;}
		public string cinemaLogoURL{get;set;}
	}
}
