/*
 * Shows the detail screen for the movie named in the intent's "movieName" extra, using lists
 * already held in cinemasHome. OnCreate takes every now-showing row with that name and joins each
 * with its cinema to build _movie. From _movie it builds a grid of booking cells, and tapping a
 * cell opens advtWebBrowser. The first matching row supplies the poster, title, rating, synopsis
 * and trailer. The icons open dialogs for movie info, per-cinema showtimes and sharing. Each
 * lifecycle override calls base first and then the resumeService method of the same name.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace mitaVo
{
    [Activity(Label = "Now Showing", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class cinemaMovieView : Activity
    {
        /// <summary>
        /// Kept as a field so listView_ItemClick can map a tapped grid position back to its booking
        /// URL.
        /// </summary>
        customBookNowAdapter listAdapter;
        public AlertDialog dialog;

        /// <summary>
        /// One entry per cinema showing the selected movie, with the cinema's name and logo joined
        /// in. It is filled in OnCreate and read again by showCustomDialog when the showtimes icon
        /// is tapped.
        /// </summary>
        List<movie> _movie;
        List<T_MAS_CINEMA_MOVIES> _moviesNowShowing;
        /// <summary>
        /// Grid cells in the same order as _movie, one per cinema, so one grid position indexes
        /// both lists.
        /// </summary>
        public List<customBookNowList> _contentName;
        protected override void OnCreate(Bundle bundle)
        {
            

            base.OnCreate(bundle);
            // All setup runs inside this one try. A missing movie, a missing cinema or a null text
            // field stops the remaining steps and ends in the catch, which logs the error and
            // shows a toast.
            try
            {

                // resumeService is notified before the layout is set. The lifecycle overrides
                // below make the matching calls.
                resumeService resume_service = new resumeService(this);
                resume_service.onCreate();
                actionBarHandler abh = new actionBarHandler(this);
                SetContentView(Resource.Layout.cinemaMovieView);

                //button
                ImageView imgNowPlaying = FindViewById<ImageView>(Resource.Id.imgIconNowPlayingDetail);
                ImageView imgShowTime = FindViewById<ImageView>(Resource.Id.imgIconShowTimesDetail);
                ImageView imgTips = FindViewById<ImageView>(Resource.Id.imgIconTipsDetail);
                ImageView imgCastDirector = FindViewById<ImageView>(Resource.Id.imgIconCastDirectorDetail);
                ImageView imgTrailers = FindViewById<ImageView>(Resource.Id.imgIconTrailersDetail);
                ImageView imgBookNow = FindViewById<ImageView>(Resource.Id.imgIconBookNowDetail);

                // Icon images are fetched from the base address in splashActivity.fileServerURL
                // and stretched with FitXy to fill each view's bounds.
                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgNowPlaying, splashActivity.fileServerURL + "/images/apphomeicons/cinemaPlot.png");
                imgNowPlaying.SetScaleType(ImageView.ScaleType.FitXy);

                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgShowTime, splashActivity.fileServerURL + "/images/apphomeicons/cinemaShowTime.png");
                imgShowTime.SetScaleType(ImageView.ScaleType.FitXy);

                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgTips, splashActivity.fileServerURL + "/images/apphomeicons/cinemaTips.png");
                imgTips.SetScaleType(ImageView.ScaleType.FitXy);

                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgCastDirector, splashActivity.fileServerURL + "/images/apphomeicons/cinemaCastDirector.png");
                imgCastDirector.SetScaleType(ImageView.ScaleType.FitXy);

                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgTrailers, splashActivity.fileServerURL + "/images/apphomeicons/cinemaTrailers.png");
                imgTrailers.SetScaleType(ImageView.ScaleType.FitXy);

                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgBookNow, splashActivity.fileServerURL + "/images/apphomeicons/cinemaBookNow.png");
                imgBookNow.SetScaleType(ImageView.ScaleType.FitXy);


                // Raw pixel sizes and density are read once here and used later to size the
                // poster.
                DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;
                int screenWidth = displaymetrics.WidthPixels;
                int screenHeight = displaymetrics.HeightPixels;
                float screenDensity = this.Resources.DisplayMetrics.Density;

                string movieName = Intent.GetStringExtra("movieName");
                // dt is the first row whose name equals the extra. ToList()[0] throws
                // ArgumentOutOfRangeException when no row matches, which lands in the catch.
                // Poster, title, rating, trailer, info and synopsis all come from this one row.
                T_MAS_CINEMA_MOVIES dt = cinemasHome._nowShowingMoviesList.Where(x => x.movieName == movieName).ToList()[0];
                // All rows with that name, one per cinema showing it. The comparison is exact,
                // case-sensitive string equality.
                _moviesNowShowing = cinemasHome._nowShowingMoviesList.Where(x => x.movieName == movieName).ToList();

                _movie = new List<movie>();
                foreach (T_MAS_CINEMA_MOVIES m in _moviesNowShowing)
                {
                    movie m1 = new movie();
                    m1.cinemaID = m.cinemaID;
                    // Name and logo come from the first cinema with the same cinemaID. A row whose
                    // cinema is not in _cinemasList throws here and ends setup.
                    m1.cinemaName = cinemasHome._cinemasList.Where(x => x.cinemaID == m.cinemaID).ToList()[0].cinemaName;
                    m1.movieID = m.movieID;
                    m1.showtimes = m.showtimes;
                    m1.movieMoreInfo = m.movieMoreInfo;
                    m1.movieBookingURL = m.movieBookingURL;
                    m1.cinemaLogoURL = cinemasHome._cinemasList.Where(x => x.cinemaID == m.cinemaID).ToList()[0].cinemaLogoURL;
                    _movie.Add(m1);
                }

                ImageView iv = FindViewById<ImageView>(Resource.Id.imgViewCinemaMovie);
                TextView textViewName = FindViewById<TextView>(Resource.Id.txtCinemaMovieName);
                TextView textViewRating = FindViewById<TextView>(Resource.Id.txtCinemaMovieRating);

                TableLayout tlSynopsis = FindViewById<TableLayout>(Resource.Id.tlCinemaMovieSynopsis);
                TableRow trSynopsis = FindViewById<TableRow>(Resource.Id.trCinemaMovieSynopsis);

                TableLayout tlTrailer = FindViewById<TableLayout>(Resource.Id.tlCinemaMovieTrailer);
                TableRow trTrailer = FindViewById<TableRow>(Resource.Id.trCinemaMovieTrailer);

                // Set true when at least one cinema has a booking URL; the loop stops at the first
                // one found.
                bool bookingURL = false;

                foreach (movie m1 in _movie)
                {
                    // A null URL is not equal to "", so it counts as present here and in the next
                    // loop.
                    if (m1.movieBookingURL != "")
                    {
                        bookingURL = true;
                        break;
                    }
                    else
                        bookingURL = false;
                }

                _contentName = new List<customBookNowList>();
                // Each cinema adds exactly one cell. It is filled (name, booking URL in contentID,
                // logo in restIcon) when the cinema has a URL, and all blank otherwise, so
                // positions stay aligned with _movie. Example: three cinemas where only the second
                // has a URL give cells blank, filled, blank.
                foreach(movie m2 in _movie)
                {
                    if(m2.movieBookingURL != "" & bookingURL)
                    {
                        customBookNowList newContent = new customBookNowList();
                        newContent.contentName = m2.cinemaName;
                        newContent.contentID = m2.movieBookingURL;
                        newContent.restIcon = m2.cinemaLogoURL;
                        _contentName.Add(newContent);
                    }
                    else
                    {
                        customBookNowList newContent = new customBookNowList();
                        newContent.contentName = "";
                        newContent.contentID = "";
                        newContent.restIcon = "";
                        _contentName.Add(newContent);
                    }

                }

                
                listAdapter = new customBookNowAdapter(this, _contentName);
                GridView GrdView = FindViewById<GridView>(Resource.Id.gridViewBookNowCinema);

                GrdView.Adapter = listAdapter;
                // Taps on any cell, blank ones included, go to listView_ItemClick.
                GrdView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);   

                string trailer = "";
                trailer = dt.movieTrailerIframe;
                
                // An empty trailer field removes the trailer row from its table; otherwise the
                // field is treated as embed markup.
                if (trailer == "")
                {
                    tlTrailer.RemoveView(trTrailer);
                }
                else
                {
                    ImageView imgTrailerPlay = FindViewById<ImageView>(Resource.Id.imgCinemaMovieTrailerPlay);
                    // Takes the 11 characters right after "/embed/" as the video ID. If fewer than
                    // 11 characters remain, Substring throws and the outer catch ends setup.
                    string newTrailerURL = trailer.Substring(trailer.IndexOf("/embed/") + 7,11);

                    // Builds the YouTube thumbnail address for that video ID.
                    string thumbTrailer = "http://img.youtube.com/vi/" + newTrailerURL + "/sddefault.jpg";

                    // If SetUrlDrawable throws while being called, the play icon from the file
                    // server is shown instead.
                    try{
                        UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgTrailerPlay, thumbTrailer);
                    }catch{
                        UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(imgTrailerPlay, splashActivity.fileServerURL + "/images/apphomeicons/cinemaTrailerPlay.png");
                    }


                    // Pressing clears the background as feedback. Releasing sets it yellow and
                    // opens the trailer address with whatever app handles that URI.
                    imgTrailerPlay.Touch += (sender, e) => { 
                        if(e.Event.Action == MotionEventActions.Down){
                        imgTrailerPlay.SetBackgroundColor(Color.Transparent);
                    }else if(e.Event.Action == MotionEventActions.Up){
                        imgTrailerPlay.SetBackgroundColor(Color.Yellow);
                        // Takes the first text run beginning at "www" or "http" and running to the
                        // end of its line. Matches[0] needs at least one such run. The handler
                        // runs after OnCreate has returned, so OnCreate's try does not cover it.
                        string trailerURL = Regex.Matches(trailer, @"(www.+|http.+)([\s]|$)")[0].Value.ToString();
                        trailerURL = trailerURL.Replace("\" frameborder=\"0\" allowfullscreen></iframe>","").Replace("http://","").Replace("https://","");
                        var uri = Android.Net.Uri.Parse("http://" + trailerURL);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);  
                    }

                    };
             
                }

                
                adBannerHandler abh2 = new adBannerHandler();
                string synopsis = "";
                synopsis = dt.movieMoreInfo;

                // Closing divs are dropped, opening divs become line breaks and non-breaking-space
                // entities become spaces before adBannerHandler.stripTags runs. For example,
                // "<div>Plot</div>&nbsp;" becomes "\r\nPlot " before stripping.
                synopsis = synopsis.Replace("</div>", "");
                synopsis = synopsis.Replace("<div>", "\r\n");
                synopsis = synopsis.Replace("&nbsp;", " ");
                synopsis = abh2.stripTags(synopsis);

 
                // A synopsis that is empty after cleaning removes its row rather than showing a
                // blank text view.
                if (synopsis == "")
                {
                    tlSynopsis.RemoveView(trSynopsis);
                }
                else
                {
                    TextView tvSynopsis = FindViewById<TextView>(Resource.Id.txtCinemaMovieSynopsis);
                    tvSynopsis.SetText(synopsis, TextView.BufferType.Normal);

                }

	
                //movieInfo
                ImageView imgIconNowView = FindViewById<ImageView>(Resource.Id.imgIconNowPlayingDetail);
                ImageView imgIconShowtimeView = FindViewById<ImageView>(Resource.Id.imgIconShowTimesDetail);

                // The now-playing icon opens a dialog with movieInfo under the movie name.
                imgIconNowView.Click += (e, o) =>
                {
                    showDialog(dt.movieInfo, dt.movieName);
                };

                // The showtimes icon lists the showtimes of every cinema in _movie.
                imgIconShowtimeView.Click += (e, o) =>
                {
                    showCustomDialog();
                };


                //share
                ImageView imgIconShareEventView = FindViewById<ImageView>(Resource.Id.imgIconShareDetail);
                gradientBG g1 = new gradientBG();
                // Each tap inflates a fresh share layout and attaches new handlers, so taps share
                // nothing except dt.
                imgIconShareEventView.Click += (e, o) =>
                {
                    AlertDialog.Builder builder1 = new AlertDialog.Builder(this);

                    View inflatedView = LayoutInflater.Inflate(Resource.Layout.sharePage, null);

                    LinearLayout leBase = inflatedView.FindViewById<LinearLayout>(Resource.Id.lescBase);


                    Button btnShareFacebook = inflatedView.FindViewById<Button>(Resource.Id.btnShareFacebook);
                    Button btnShareTwitter = inflatedView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                    Button btnShareEmail = inflatedView.FindViewById<Button>(Resource.Id.btnShareEmail);
                    Button btnShareWhatsApp = inflatedView.FindViewById<Button>(Resource.Id.btnShareWhatsApp);

                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgViewCinemaMovie);
                    string nameCheckout = dt.movieName;

                    checkInternet ci = new checkInternet();


                    //share
                    shareController sc = new shareController();

                    // Facebook and Twitter only show a "Coming Soon" message.
                    btnShareFacebook.Click += (x, c) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnShareTwitter.Click += (x, c) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };


                    // Email sharing receives the movie name and the poster ImageView; WhatsApp
                    // receives only the name.
                    btnShareEmail.Click += (x, c) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    btnShareWhatsApp.Click += (x, c) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    builder1.SetView(inflatedView);
                    // Show is called on the builder directly, so no reference to the dialog is
                    // kept.
                    builder1.Show();

                };

                //define ImageView iv with height and width
                if (screenWidth < 500)
                {
                    // Screens under 500 px wide use 40% of the width and 25% of the height, scaled
                    // by density and rounded. Integer division runs first. Example: width 480 at
                    // density 1.5 gives 480/100 = 4, ×40 = 160, ×1.5 = 240; height 800 gives 8×25
                    // = 200, ×1.5 = 300.
                    iv.LayoutParameters.Width = (int)((screenWidth / 100 * 40 * screenDensity) + 0.5f);
                    iv.LayoutParameters.Height = (int)((screenHeight / 100 * 25 * screenDensity) + 0.5f);
                    iv.SetScaleType(ImageView.ScaleType.FitXy);
                }
                else if (screenDensity >= 3)
                {
                    // At density 3 or more, the percentage is scaled by the integer ratio to
                    // 480×800 minus 0.5. Example 1080×1920: 10×40 = 400, 1080/480 = 2, ×1.5 = 600;
                    // 19×25 = 475, 1920/800 = 2, ×1.5 = 712.
                    iv.LayoutParameters.Width = (int)((screenWidth / 100 * 40) * ((screenWidth / 480) - 0.5f));
                    iv.LayoutParameters.Height = (int)((screenHeight / 100 * 25) * ((screenHeight / 800) - 0.5f));
                    iv.SetScaleType(ImageView.ScaleType.FitXy);
                }
                else
                {
                    // Other wide screens add 0.5 to the ratio instead. Example 720×1280: 7×40 =
                    // 280, 720/480 = 1, ×1.5 = 420; 12×25 = 300, 1280/800 = 1, ×1.5 = 450.
                    iv.LayoutParameters.Width = (int)((screenWidth / 100 * 40) * ((screenWidth / 480) + 0.5f));
                    iv.LayoutParameters.Height = (int)((screenHeight / 100 * 25) * ((screenHeight / 800) + 0.5f));
                    iv.SetScaleType(ImageView.ScaleType.FitXy);
                }

                string url = dt.movieImageURL;
                // An empty image name falls back to the generic detail icon. Otherwise the name is
                // a path under /images/cinemas/ on the file server.
                if (url == "")
                {
                    UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(iv, splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                else
                {
                    UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(iv, splashActivity.fileServerURL + "/images/cinemas/" + url);


                }

                textViewName.SetText(dt.movieName, TextView.BufferType.Normal);
                textViewRating.SetText(dt.movieRating, TextView.BufferType.Normal);

            }
            catch (Exception ex)
            {
                Log.Error("cinemaMovieView", ex.ToString());
                Toast.MakeText(this, "Unable to load movie details", ToastLength.Long).Show();
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // A new resumeService is created in each callback, so this class keeps no
            // resumeService state between calls.
            resumeService resume_service = new resumeService(this);
            resume_service.onBack();

        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService resume_service = new resumeService(this);
            resume_service.onPause();

        }
        protected override void OnResume()
        {
            base.OnResume();

            resumeService resume_service = new resumeService(this);
            resume_service.onResume();


        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService resume_service = new resumeService(this);
            resume_service.onStop();
        }
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // contentID holds the cinema's booking URL, or "" for a blank cell. That string is
            // passed unchanged as the "url" extra to advtWebBrowser.
            var selectedUrlFromList = listAdapter.GetItemAtPosition(e.Position).contentID;
            try
            {
                var intent = new Intent();
                intent.SetClass(this, typeof(advtWebBrowser));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("url", selectedUrlFromList);
                this.StartActivity(intent);
            }catch{
                // Only exceptions thrown while building or starting the intent reach this toast.
                Toast.MakeText(this, "Invalid booking URL. Unable to open", ToastLength.Long).Show();
            }


        }
        /// <summary>
        /// Builds one dialog listing showtimes for every cinema in _movie. Each cinema gets a red
        /// name row followed by a white row with its cleaned showtimes, in _movie order.
        /// </summary>
        public void showCustomDialog()
        {
            String _message = "";

            DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;
            int screenWidth = displaymetrics.WidthPixels;
            int screenHeight = displaymetrics.HeightPixels;
            float screenDensity = this.Resources.DisplayMetrics.Density;


            //customerdialog

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            View dialogView = LayoutInflater.Inflate(Resource.Layout.customDialog, null);


            TableLayout tlMsgBase = dialogView.FindViewById<TableLayout>(Resource.Id.tlMsgBase);
            // Table width is 80% of the screen, with integer division first; a width of 1080 gives
            // 10×80 = 800.
            tlMsgBase.LayoutParameters.Width = (int)((screenWidth / 100 * 80) + 0.5f);

      

            foreach (movie m in _movie)
            {

                TableRow trMsgTitle = new TableRow(this);
                TextView tvMsgTitle = new TextView(this);
                _message = m.showtimes;

                // Same cleanup as the synopsis: closing divs dropped, opening divs turned into
                // line breaks and non-breaking spaces into spaces, then stripTags. A null
                // showtimes value throws at the first Replace.
                _message = _message.Replace("</div>", "");
                _message = _message.Replace("<div>", "\r\n");
                _message = _message.Replace("&nbsp;", " ");
                adBannerHandler abh = new adBannerHandler();
                _message = abh.stripTags(_message);

                // Each text view is set to 90% of the screen width with integer percent math; a
                // width of 1080 gives 10×90 = 900.
                tvMsgTitle.SetWidth((screenWidth / 100) * 90);
                tvMsgTitle.SetText(m.cinemaName, TextView.BufferType.Normal);
                tvMsgTitle.SetTextColor(Color.Red);
                trMsgTitle.AddView(tvMsgTitle);

                TableRow trMsg = new TableRow(this);
                TextView tvMsg = new TextView(this);

                tvMsg.SetWidth((screenWidth / 100) * 90);
                tvMsg.SetText(_message, TextView.BufferType.Normal);
                tvMsg.SetTextColor(Color.White);

                trMsg.AddView(tvMsg);

                tlMsgBase.AddView(trMsgTitle);
                tlMsgBase.AddView(trMsg);

            }
            builder.SetView(dialogView);
            builder.Show();

        }


        /// <summary>
        /// Single-entry form of the same dialog: msgTitle in red above Message in white. The
        /// now-playing icon calls it with the movie's info text and name.
        /// </summary>
        public void showDialog(String Message, String msgTitle)
        {
            DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;
            int screenWidth = displaymetrics.WidthPixels;
            int screenHeight = displaymetrics.HeightPixels;
            float screenDensity = this.Resources.DisplayMetrics.Density;

            //customerdialog

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            View dialogView = LayoutInflater.Inflate(Resource.Layout.customDialog, null);

            TableLayout tlMsgBase = dialogView.FindViewById<TableLayout>(Resource.Id.tlMsgBase);
            // Uses the same 80% width rule as showCustomDialog.
            tlMsgBase.LayoutParameters.Width = (int)((screenWidth / 100 * 80) + 0.5f);


            TableRow trMsgTitle = new TableRow(this);
            TextView tvMsgTitle = new TextView(this);

            tvMsgTitle.SetWidth((screenWidth / 100) * 90);
            tvMsgTitle.SetText(msgTitle, TextView.BufferType.Normal);
            tvMsgTitle.SetTextColor(Color.Red);
            trMsgTitle.AddView(tvMsgTitle);


            TableRow trMsg = new TableRow(this);
            TextView tvMsg = new TextView(this);

            tvMsg.SetWidth((screenWidth / 100) * 90);
            tvMsg.SetText(Message, TextView.BufferType.Normal);
            tvMsg.SetTextColor(Color.White);

            trMsg.AddView(tvMsg);

            // The title row is added before the message row, so the title appears on top.
            tlMsgBase.AddView(trMsgTitle);
            tlMsgBase.AddView(trMsg);

            builder.SetView(dialogView);
            builder.Show();
        }
    }
}
