/*
 * Shows the detail page for one movie, taken from one of two static movie lists on newCinemasHome
 * and chosen by the movieID and isComingSoon Intent extras. OnCreate copies the movie's fields
 * into formatted strings and shows a progress dialog. If the connectivity check passes, it calls
 * displayMovieDetails, which fills or removes layout rows, loads an embedded YouTube trailer and
 * wires a share dialog. For now-showing movies, control then runs through two chained Azure Mobile
 * Services API calls, getAvailableCinemas then getAvailableCinemaScreens, which fill static lists
 * that displayShowTimes turns into one block per cinema. Coming-soon movies skip the chain, and
 * every path out hides the progress dialog, including API failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Graphics;
using Android.Net;
using Android.Text;
using Android.Telephony;

using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;


namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class newMovieView : Activity
    {
        /// <summary>
        /// Kept as a string; the movie lists are searched by comparing each movieid.ToString() with
        /// it.
        /// </summary>
        private string movieID;
        bool isComingSoon;

        Android.App.ProgressDialog _progDialog;
        checkInternet ci;

        /// <summary>
        /// Static, so they keep the last fetched cinemas and screens after this activity ends; each
        /// fetch replaces them with new lists first.
        /// </summary>
        public static List<availableCinemas> availCinemasList;
        public static List<availableCinemaScreens> availCinemaScreensList;

        /// <summary>
        /// The movie record this page shows; every movie* string below is derived from it in
        /// OnCreate.
        /// </summary>
        availableMovies am;

        WebView wvTrailer;
        string movieName;
        string movieGenre;
        string movieLanguage;
        string movieRating;
        string movieMinutes;
        string movieDirectorTitle;
        string movieDirector;
        string movieCastTitle;
        string movieCast;
        string moviePlot;
        /// <summary>
        /// YouTube video ID appended to the embed URL in LoadTrailer; an empty value removes the
        /// trailer row instead.
        /// </summary>
        string movieTrailerYID;
        string movieImageURL;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CurrentPlatform.Init();

            movieID = Intent.GetStringExtra("movieID");
            // The extra is a string, so Convert.ToBoolean parses "True" or "False"
            // case-insensitively; a missing extra gives false and any other text throws
            // FormatException.
            isComingSoon = Convert.ToBoolean(Intent.GetStringExtra("isComingSoon"));

            if (isComingSoon)
            {
                // Precondition: a movie with this ID must be in comingSoonMoviesList, because [0]
                // on an empty result throws ArgumentOutOfRangeException; with duplicates the first
                // match wins.
                am = newCinemasHome.comingSoonMoviesList.Where(x => x.movieid.ToString() == movieID).ToList()[0];
                
                this.Title = "Coming Soon";
            }
            else {
                am = newCinemasHome.nowShowingMoviesList.Where(x => x.movieid.ToString() == movieID).ToList()[0];
                
                this.Title = "Now Showing";
            }

            movieImageURL = am.posterimageurl;

            // A missing poster falls back to a generic icon; otherwise spaces are encoded, e.g.
            // "my movie.jpg" becomes fileServerURL + "/images/cinemas/my%20movie.jpg".
            if (String.IsNullOrEmpty(movieImageURL))
            {
                movieImageURL = splashActivity.fileServerURL + "/images/appdetailviewicon.png";
            }
            else
            {
                movieImageURL = movieImageURL.Replace(" ", "%20");
                movieImageURL = splashActivity.fileServerURL + "/images/cinemas/" + movieImageURL;
            }
            
            movieName = am.moviename;
            movieGenre = am.genre;
            movieLanguage = am.language;
            // Language, rating and minutes are bracketed only when present, e.g. "120" becomes
            // "(120 Mins)", so empty values stay empty for the row tests in displayMovieDetails.
            if (!String.IsNullOrEmpty(movieLanguage)) 
            {
                movieLanguage = "(" + movieLanguage + ")";
            }
            movieRating = am.rating;
            if (!String.IsNullOrEmpty(movieRating))
            {
                movieRating = "(" + movieRating + ")";
            }
            movieMinutes = am.minutes;
            if (!String.IsNullOrEmpty(movieMinutes))
            {
                movieMinutes = "(" + movieMinutes + " Mins)";
            }
            movieDirectorTitle = "Director :";
            movieDirector = am.director;
            if (String.IsNullOrEmpty(movieDirector))
            {
                movieDirectorTitle = "";
            }
            movieCastTitle = "Cast :";
            movieCast = am.cast;
            if (String.IsNullOrEmpty(movieCast))
            {
                movieCastTitle = "";
            }
            moviePlot = am.plot;
            movieTrailerYID = am.youtubevideoid;

            new actionBarHandler(this);

            SetContentView(Resource.Layout.newMovieView);

            // Indeterminate dialog; it stays up until one of the branches below, or the end of the
            // fetch chain, hides it.
            _progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            ci = new checkInternet();
            // Without connectivity no details are drawn at all: the dialog is hidden and a message
            // is shown over the empty layout.
            if (ci.isInetPerfect(this, "connectivity")) 
            {
                displayMovieDetails();
            }
            else {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Each optional field is shown only when non-empty; otherwise its row is removed from
        /// linMovie, so no blank line is left. Must run after SetContentView, since every view is
        /// looked up by ID.
        /// </summary>
        private void displayMovieDetails() {
            
            LinearLayout linMovie = FindViewById<LinearLayout>(Resource.Id.linMovie);
            LinearLayout linName = FindViewById<LinearLayout>(Resource.Id.linName);
            LinearLayout linGenre = FindViewById<LinearLayout>(Resource.Id.linGenre);
            LinearLayout linLangRatTime = FindViewById<LinearLayout>(Resource.Id.linLangRatTime);
            LinearLayout linDirector = FindViewById<LinearLayout>(Resource.Id.linDirector);
            LinearLayout linCast = FindViewById<LinearLayout>(Resource.Id.linCast);
            LinearLayout linTrailerSec = FindViewById<LinearLayout>(Resource.Id.linTrailerSec);
            LinearLayout linTrailer = FindViewById<LinearLayout>(Resource.Id.linTrailer);
            var infoMovieImage = FindViewById<ImageView>(Resource.Id.imgMovie);

            infoMovieImage.SetUrlDrawable(movieImageURL);

            TextView tvName = FindViewById<TextView>(Resource.Id.tvName);
            if (String.IsNullOrEmpty(movieName))
            {
                linMovie.RemoveView(linName);
            }
            else {
                tvName.SetText(movieName, TextView.BufferType.Normal);
            }
            TextView tvGenre = FindViewById<TextView>(Resource.Id.tvGenre);
            if (String.IsNullOrEmpty(movieGenre))
            {
                linMovie.RemoveView(linGenre);
            }
            else {
                tvGenre.SetText(movieGenre, TextView.BufferType.Normal);
            }
            TextView tvLangRatTime = FindViewById<TextView>(Resource.Id.tvLangRatTime);
            // The row is dropped only when all three parts are empty; otherwise they are joined
            // with spaces, e.g. "", "(PG)", "(120 Mins)" gives " (PG) (120 Mins)".
            if (String.IsNullOrEmpty(movieLanguage) && String.IsNullOrEmpty(movieRating) && String.IsNullOrEmpty(movieMinutes))
            {
                linMovie.RemoveView(linLangRatTime);
            }
            else {
                tvLangRatTime.SetText(movieLanguage + " " + movieRating + " " + movieMinutes, TextView.BufferType.Normal);
            }
            
            TextView tvDirector = FindViewById<TextView>(Resource.Id.tvDirector);
            if (String.IsNullOrEmpty(movieDirector))
            {
                linMovie.RemoveView(linDirector);
            }
            else {
                tvDirector.SetText(movieDirector, TextView.BufferType.Normal);
            }
            TextView tvCast = FindViewById<TextView>(Resource.Id.tvCast);
            if (String.IsNullOrEmpty(movieCast))
            {
                linMovie.RemoveView(linCast);
            }
            else {
                tvCast.SetText(movieCast, TextView.BufferType.Normal);
            }
            
            TextView tvPlot = FindViewById<TextView>(Resource.Id.tvPlot);
            // The plot is set unconditionally; its row is never removed, even for an empty plot.
            tvPlot.SetText(moviePlot, TextView.BufferType.Normal);

            // Without a trailer ID the WebView row is removed and LoadTrailer never runs, so
            // wvTrailer stays null, which OnPause checks for.
            if (String.IsNullOrEmpty(movieTrailerYID))
            {
                linTrailerSec.RemoveView(linTrailer);
            }
            else {
                LoadTrailer();
            }

            Button btnMore = FindViewById<Button>(Resource.Id.btnMore);
            // Each click builds a new dialog from the moreOptions layout. The first two buttons
            // only show a "Coming Soon" message. The email button passes the movie name and poster
            // ImageView to shareController, and the SMS button passes the name to
            // shareinWhatssApp.
            btnMore.Click += (o, e) =>
            {
                AlertDialog.Builder dialog = new AlertDialog.Builder(this);

                View view = LayoutInflater.Inflate(Resource.Layout.moreOptions, null);
                LinearLayout linOptions = view.FindViewById<LinearLayout>(Resource.Id.linOptions);
                Button btnDD = view.FindViewById<Button>(Resource.Id.linBtnDD);
                Button btnRdeem = view.FindViewById<Button>(Resource.Id.linBtnRdeem);
                Button btnEmail = view.FindViewById<Button>(Resource.Id.linBtnEmail);
                Button btnSMS = view.FindViewById<Button>(Resource.Id.linBtnSMS);

                ImageView imgCheckout = infoMovieImage;
                String nameCheckout = movieName;

                shareController sc = new shareController();
                
                btnDD.Click += (ob, ed) =>
                {
                    ci.showMsg(this, "Coming Soon");
                };
                btnRdeem.Click += (ob, ed) =>
                {
                    ci.showMsg(this, "Coming Soon");
                };
                btnEmail.Click += (ob, ed) =>
                {
                    sc.shareinEmail(this, nameCheckout, imgCheckout);
                };
                btnSMS.Click += (ob, ed) =>
                {
                    sc.shareinWhatssApp(this, nameCheckout);
                };

                dialog.SetView(view);
                dialog.Show();
            };

            // Coming-soon movies have no showtimes, so the dialog is hidden at once; otherwise the
            // fetch chain hides it when it ends.
            if (isComingSoon)
            {
                completeSection();
            }
            else {
                getAvailableCinemas();
            }
        }

        /// <summary>
        /// Sizes and configures the trailer WebView, then loads YouTube's embed page for
        /// movieTrailerYID with JavaScript enabled for the embedded player.
        /// </summary>
        private void LoadTrailer() {
            wvTrailer = FindViewById<WebView>(Resource.Id.wvTrailer);

            Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
            var wp = metrics.WidthPixels;
            var hp = metrics.HeightPixels;
            var r = Resources.DisplayMetrics.Density;
            wvTrailer.LayoutParameters.Height = (int)(90 * r + 0.5f);

            // Heights are dp scaled by density, with +0.5 rounding to the nearest pixel. A
            // low-density screen of at least 700×950 pixels gets 300 dp, e.g. density 1.0 gives
            // 300 px. Others get 200 dp, e.g. density 2.0 gives (int)400.5 = 400 px.
            if (r < 1.5 && wp >= 700 && hp >= 950)
            {
                wvTrailer.LayoutParameters.Height = (int)(300 * r + 0.5f);
            }
            else
            {
                wvTrailer.LayoutParameters.Height = (int)(200 * r + 0.5f);
            }

            wvTrailer.Settings.JavaScriptEnabled = true;
            wvTrailer.Settings.SetSupportZoom(true);
            wvTrailer.Settings.LoadWithOverviewMode = true;
            wvTrailer.Settings.UseWideViewPort = false;

            wvTrailer.LoadUrl("http://www.youtube.com/embed/" + movieTrailerYID);
            wvTrailer.SetWebViewClient(new webViewClient(this));
        }

        private void completeSection() {
            _progDialog.Hide();
        }
        
        #region "MS Azure Code"

        /// <summary>
        /// Posts the user's coordinates and the movie ID to availablecinemasapi, copies the results
        /// into the static list and chains to getAvailableCinemaScreens. Being async void, nobody
        /// awaits it; failures are caught here, logged, and end the chain with the dialog hidden.
        /// </summary>
        private async void getAvailableCinemas()
        {
            availCinemasList = new List<availableCinemas>();

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("curlat", main._currentLatitude.ToString());
            dict.Add("curlong", main._currentLongitude.ToString());
            // Single quotes are doubled before sending, e.g. "O'Brien" becomes "O''Brien".
            dict.Add("movieid", movieID.Replace("'", "''"));

            IEnumerable<availableCinemas> cinemas;
            try
            {
                cinemas = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableCinemas>>("availablecinemasapi", HttpMethod.Post, dict);
            }
            catch (Exception e)
            {
                Console.WriteLine("////ERROR: " + e.ToString());
                _progDialog.Hide();
                return;
            }

            foreach (var p in cinemas)
            {
                availCinemasList.Add(p);
            }

            getAvailableCinemaScreens();
        }

        /// <summary>
        /// Second step of the chain: fetches every screen row for this movie, with no location
        /// filter, then hands control to displayShowTimes, which matches screens to cinemas by
        /// cinemaid.
        /// </summary>
        private async void getAvailableCinemaScreens()
        {
            availCinemaScreensList = new List<availableCinemaScreens>();

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("movieid", movieID.Replace("'", "''"));

            IEnumerable<availableCinemaScreens> cinemaScreens;
            try
            {
                cinemaScreens = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableCinemaScreens>>("availablecinemascreensapi", HttpMethod.Post, dict);
            }
            catch (Exception e)
            {
                Console.WriteLine("////ERROR: " + e.ToString());
                _progDialog.Hide();
                return;
            }

            foreach (var p in cinemaScreens)
            {
                availCinemaScreensList.Add(p);
            }

            displayShowTimes();
        }
        
        #endregion

        /// <summary>
        /// Builds one movieShowTimes block per cinema, in the order the server returned them, each
        /// listing its matching screens, then hides the progress dialog. Both static lists must
        /// already have been filled by the fetch chain.
        /// </summary>
        private void displayShowTimes() {

            LinearLayout linShowTimes = FindViewById<LinearLayout>(Resource.Id.linShowTimes);

            foreach (availableCinemas ac in availCinemasList)
            {
                View v1 = LayoutInflater.Inflate(Resource.Layout.movieShowTimes, null);
                v1.FindViewById<TextView>(Resource.Id.tvcinemaName).SetText(ac.cinemaname + " - " + ac.area, TextView.BufferType.Normal);
                TextView tvLocation = v1.FindViewById<TextView>(Resource.Id.tvCinemaKms);
                // Built from the cinema's coordinates; its text result is shown beside the name,
                // and the same instance later decides whether the map can open.
                calculateDistance cd = new calculateDistance(ac.loclat, ac.loclong);
                tvLocation.SetText(cd.strDistance(), TextView.BufferType.Normal);
                ImageView imgDirections = v1.FindViewById<ImageView>(Resource.Id.imgCinemaDir);
                imgDirections.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaDirectionsIcon.png");
                imgDirections.Click += (o, e) =>
                {
                    // mapView reads its target from static fields, so they must be set before
                    // StartActivity; resumeService.backClass is pointed at this activity first.
                    if (cd.availMap())
                    {
                        resumeService.backClass = this;

                        String mapLocationName = ac.cinemaname;
                        mapView.nlati = ac.loclat;
                        mapView.nlongi = ac.loclong;
                        mapView.mapName = mapLocationName;

                        StartActivity(typeof(mapView));
                    }
                    else {
                        AlertDialog.Builder dialog = new AlertDialog.Builder(this);

                        dialog.SetPositiveButton("OK", (ob, ed) =>
                        {
                            return;
                        });
                        dialog.SetMessage("Sorry! Map currently not available.");
                        dialog.Show();
                    }
                };
                LinearLayout linTimes = v1.FindViewById<LinearLayout>(Resource.Id.linTimes);

                // A cinema with no matching screens still gets its block, just without time rows.
                List<availableCinemaScreens> availableScreens = availCinemaScreensList.Where(x => x.cinemaid == ac.cinemaid).ToList();
                int countScreens = 1;
                foreach (availableCinemaScreens acs in availableScreens)
                {
                    try
                    {
                        View v2 = LayoutInflater.Inflate(Resource.Layout.movieShowTimesInnerLayout, null);
                        LinearLayout liner = v2.FindViewById<LinearLayout>(Resource.Id.linTimeLayout);
                        // Rows alternate shading: screen 1 is grey (214,214,214), screen 2 white,
                        // screen 3 grey again, and so on.
                        if (countScreens % 2 == 0)
                        {
                            liner.SetBackgroundColor(Color.Rgb(255, 255, 255));
                        }
                        else
                        {
                            liner.SetBackgroundColor(Color.Rgb(214, 214, 214));
                        }
                        // Comma-separated times become pipe-separated, e.g. "10:00,13:30" gives
                        // "10:00 | 13:30"; a null showtimings throws here, and the catch skips
                        // only that row.
                        v2.FindViewById<TextView>(Resource.Id.tvTimesText).SetText(acs.screenname + " : " + acs.showtimings.Replace(",", " | "), TextView.BufferType.Normal);
                        linTimes.AddView(v2);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("////ERROR: " + e.ToString());
                    }
                    // Incremented outside the try, so a skipped row still advances the shading of
                    // the rows after it.
                    countScreens++;
                }

                linShowTimes.AddView(v1);
            }            
            _progDialog.Hide();
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();

            // wvTrailer is only set when a trailer was loaded; this asks the WebView to pause its
            // processing while the activity is not in front.
            if (wvTrailer != null)
            {
                wvTrailer.OnPause();
            }

            new resumeService(this).onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
        /// <summary>
        /// After the default back handling, starts newCinemasHome; ClearTop removes the activities
        /// above an existing instance of it.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(newCinemasHome));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }
    }

    #region "Azure Data Structures"

    /// <summary>
    /// Row shape returned by availablecinemasapi, with DataMember names matching the JSON fields;
    /// loclat and loclong drive the distance text and the map target.
    /// </summary>
    [DataContract(Name = "availablecinemasapi")]
    public class availableCinemas
    {
        [DataMember(Name = "cinemaid")]
        public int cinemaid { get; set; }

        [DataMember(Name = "cinemaname")]
        public string cinemaname { get; set; }

        [DataMember(Name = "contacttelno1")]
        public string contacttelno1 { get; set; }

        [DataMember(Name = "location")]
        public string location { get; set; }

        [DataMember(Name = "area")]
        public string area { get; set; }

        [DataMember(Name = "cinemalogourl")]
        public string cinemalogourl { get; set; }

        [DataMember(Name = "loclat")]
        public double loclat { get; set; }

        [DataMember(Name = "loclong")]
        public double loclong { get; set; }

        [DataMember(Name = "rno")]
        public int rno { get; set; }
    }

    /// <summary>
    /// Row shape from availablecinemascreensapi; cinemaid links a screen to an availableCinemas
    /// row, and showtimings holds comma-separated times.
    /// </summary>
    [DataContract(Name = "availablecinemascreensapi")]
    public class availableCinemaScreens
    {
        [DataMember(Name = "cinemaid")]
        public int cinemaid { get; set; }

        [DataMember(Name = "showtimings")]
        public string showtimings { get; set; }

        [DataMember(Name = "bookingurl")]
        public string bookingurl { get; set; }

        [DataMember(Name = "screenname")]
        public string screenname { get; set; }
    }

    #endregion    
}
