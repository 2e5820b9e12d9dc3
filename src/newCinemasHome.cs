/*
 * Loads two lists of movies from one mobile service API and shows each movie as a tappable row
 * that opens a detail screen. OnCreate shows a progress dialog and checks connectivity before it
 * starts the loading chain. getNowShowingMovies runs first and then calls getComingSoonMovies,
 * which in turn calls displayMovies, so the three steps run strictly one after another. The
 * fetched movies are also kept in two static lists that are recreated on each load. Lifecycle
 * events are forwarded to a new resumeService each time, and availableMovies is the record the API
 * response is deserialized into.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Text;
using Android.Graphics;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// The screen is locked to portrait, so rotation never recreates the activity and never
    /// restarts the fetch chain.
    /// </summary>
    [Activity(Label = "Cinemas", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class newCinemasHome : Activity
    {
        /// <summary>
        /// Shown in OnCreate and hidden either when connectivity fails, when a fetch throws, or at
        /// the end of displayMovies.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// These lists are static, so they outlive this activity instance; each fetch method
        /// replaces its list with a new empty one before it adds any movies.
        /// </summary>
        public static List<availableMovies> nowShowingMoviesList;
        public static List<availableMovies> comingSoonMoviesList;
        checkInternet ci;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Azure Mobile Services platform support is initialized before InvokeApiAsync is
            // called further down.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.jalneniaMoviesHome);
            // The final true makes the dialog indeterminate; it stays on screen while both
            // requests and all row building run.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            rs.onCreate();

            ci = new checkInternet();
            // The loading chain starts only when the connectivity check passes; otherwise the
            // dialog is hidden and no list or ad banner is loaded.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                getNowShowingMovies();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Because this is async void, OnCreate returns as soon as the request is awaited; the rest
        /// of the method resumes later on the UI thread, where touching views is allowed.
        /// </summary>
        async void getNowShowingMovies()
        {
            //Now showing title images
            var ivNowShowingMovies = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies);
            // All nine section header images get the same title picture; each one is fetched by
            // URL and set asynchronously by the helper library.
            var ivNowShowingMovies1 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies1);
            var ivNowShowingMovies2 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies2);
            var ivNowShowingMovies3 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies3);
            var ivNowShowingMovies4 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies4);
            var ivNowShowingMovies5 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies5);
            var ivNowShowingMovies6 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies6);
            var ivNowShowingMovies7 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies7);
            var ivNowShowingMovies8 = FindViewById<ImageView>(Resource.Id.ivNowShowingMovies8);
            ivNowShowingMovies.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies1.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies2.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies3.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies4.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies5.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies6.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies7.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");
            ivNowShowingMovies8.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaNowShowingTitle.png");

            var llNowShowingItems = FindViewById<LinearLayout>(Resource.Id.llNowShowingItems);

            nowShowingMoviesList = new List<availableMovies>();
            Dictionary<string, string> newParams = new Dictionary<string, string>();
            // The only request parameter is iscomingsoon; FALSE asks the API for now-showing
            // movies, and getComingSoonMovies calls the same API with TRUE.
            newParams.Add("iscomingsoon", "FALSE");
            IEnumerable<availableMovies> availableMoviesList;
            try
            {
                availableMoviesList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableMovies>>("cinemashomeapi", System.Net.Http.HttpMethod.Post, newParams);
            }
            catch (Exception ex)
            {
                // On failure the error is only logged, the dialog is hidden and the chain stops
                // here, so the coming-soon section and the ad banner are never loaded.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // Rows are added in the order the API returns them, and every movie is added to the
            // static list before its row is built.
            foreach (availableMovies am in availableMoviesList)
            {
                nowShowingMoviesList.Add(am);
                // The row is inflated without a parent and attached only by AddView below, so it
                // does not show until it is added.
                View view = LayoutInflater.Inflate(Resource.Layout.CinemaMovieItem, null);

                // If any lookup or setter throws, the catch still adds the row, so the row may
                // show up partly filled while the movie is already in the list.
                try
                {
                    var tvCMTitle = view.FindViewById<TextView>(Resource.Id.tvCMTitle);
                    var ivCMIcon = view.FindViewById<ImageView>(Resource.Id.ivCMIcon);
                    var ivCMArrow = view.FindViewById<ImageView>(Resource.Id.ivCMArrow);
                    tvCMTitle.SetText(am.moviename, TextView.BufferType.Normal);
                    // posterimageurl is treated as a path relative to the images/cinemas folder on
                    // the file server.
                    ivCMIcon.SetUrlDrawable(splashActivity.fileServerURL + "/images/cinemas/" + am.posterimageurl);
                    ivCMIcon.SetScaleType(ImageView.ScaleType.FitXy);
                    ivCMArrow.SetUrlDrawable(splashActivity.fileServerURL + "/images/cinemaInformation.png");
                    // Each foreach iteration has its own copy of am, so each row's handler opens
                    // the movie of that row and not the last one in the loop.
                    view.Click += (o, e) =>
                    {
                        var newCinemasMovieIntent = new Intent();
                        newCinemasMovieIntent.SetClass(this, typeof(newMovieView));
                        // NewTask starts the detail activity in a new task if needed; the activity
                        // context is passed to SetClass.
                        newCinemasMovieIntent.AddFlags(ActivityFlags.NewTask);
                        // movieid is a decimal, so ToString keeps its scale: 42 becomes "42", but
                        // 42.0 would become "42.0".
                        newCinemasMovieIntent.PutExtra("movieID", am.movieid.ToString());
                        // The extra is the mixed-case string "False", unlike the upper-case
                        // "FALSE" sent to the API.
                        newCinemasMovieIntent.PutExtra("isComingSoon", "False");
                        this.StartActivity(newCinemasMovieIntent);
                    };

                    llNowShowingItems.AddView(view);
                }
                catch
                {
                    llNowShowingItems.AddView(view);
                }
            }

            // Coming-soon movies are requested only after every now-showing row has been added, so
            // the two requests never overlap.
            getComingSoonMovies();
        }

        /// <summary>
        /// Same steps as getNowShowingMovies, with four differences: the coming-soon views, the
        /// TRUE parameter, the "True" extra, and that it calls displayMovies at the end.
        /// </summary>
        async void getComingSoonMovies()
        {
            //Coming soon title images
            var ivComingSoonMovies = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies);
            var ivComingSoonMovies1 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies1);
            var ivComingSoonMovies2 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies2);
            var ivComingSoonMovies3 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies3);
            var ivComingSoonMovies4 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies4);
            var ivComingSoonMovies5 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies5);
            var ivComingSoonMovies6 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies6);
            var ivComingSoonMovies7 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies7);
            var ivComingSoonMovies8 = FindViewById<ImageView>(Resource.Id.ivComingSoonMovies8);
            ivComingSoonMovies.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies1.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies2.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies3.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies4.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies5.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies6.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies7.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");
            ivComingSoonMovies8.SetUrlDrawable(splashActivity.fileServerURL + "/images/apphomeicons/cinemaComingSoonTitle.png");

            var llComingSoonItems = FindViewById<LinearLayout>(Resource.Id.llComingSoonItems);

            comingSoonMoviesList = new List<availableMovies>();
            Dictionary<string, string> newParams = new Dictionary<string, string>();
            newParams.Add("iscomingsoon", "TRUE");
            IEnumerable<availableMovies> availableMoviesList;
            try
            {
                availableMoviesList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<availableMovies>>("cinemashomeapi", System.Net.Http.HttpMethod.Post, newParams);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                // Returning here skips displayMovies, so on this path the dialog is hidden but the
                // ad banner stays unset.
                return;
            }
            foreach (availableMovies am in availableMoviesList)
            {
                comingSoonMoviesList.Add(am);
                View view = LayoutInflater.Inflate(Resource.Layout.CinemaMovieItem, null);
                try
                {
                    var tvCMTitle = view.FindViewById<TextView>(Resource.Id.tvCMTitle);
                    var ivCMIcon = view.FindViewById<ImageView>(Resource.Id.ivCMIcon);
                    var ivCMArrow = view.FindViewById<ImageView>(Resource.Id.ivCMArrow);
                    tvCMTitle.SetText(am.moviename, TextView.BufferType.Normal);
                    ivCMIcon.SetUrlDrawable(splashActivity.fileServerURL + "/images/cinemas/" + am.posterimageurl);
                    ivCMIcon.SetScaleType(ImageView.ScaleType.FitXy);
                    ivCMArrow.SetUrlDrawable(splashActivity.fileServerURL + "/images/cinemaInformation.png");
                    view.Click += (o, e) =>
                    {
                        var newCinemasMovieIntent = new Intent();
                        newCinemasMovieIntent.SetClass(this, typeof(newMovieView));
                        newCinemasMovieIntent.AddFlags(ActivityFlags.NewTask);
                        newCinemasMovieIntent.PutExtra("movieID", am.movieid.ToString());
                        newCinemasMovieIntent.PutExtra("isComingSoon", "True");
                        this.StartActivity(newCinemasMovieIntent);
                    };

                    llComingSoonItems.AddView(view);
                }
                catch
                {
                    llComingSoonItems.AddView(view);
                }
            }

            // This line is reached only when both requests succeed.
            displayMovies();
        }

        /// <summary>
        /// Sizes the banner WebView, then chooses the tablet or phone ad call, and finally closes
        /// the progress dialog.
        /// </summary>
        void displayMovies()
        {
            #region ADS SECTION
            //Ad Banner
            float scale = this.Resources.DisplayMetrics.Density;
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int widthPixels = metrics.WidthPixels;
            int heightPixels = metrics.HeightPixels;
            bool isTab = false;
            WebView newCinemasBanner = FindViewById<WebView>(Resource.Id.newCinemasBanner);
            (newCinemasBanner.LayoutParameters).Height = (int)(90 * scale + 0.5f);
            // The device counts as a tablet only with density under 1.5 and at least 700 by 950
            // pixels; for example, density 1.0 at 800 by 1280 qualifies, and the height is then
            // replaced by a fixed 160 raw pixels.
            if ((scale < 1.5) && (widthPixels >= 700) && (heightPixels >= 950))
            {
                isTab = true;
                (newCinemasBanner.LayoutParameters).Height = 160;
            }

            adBannerHandler ab = new adBannerHandler();
            if (isTab == true)
            {
                // Both branches pass the same "CINHOM" key; the only difference is which banner
                // method is called.
                ab.showTabAdBanner(this, newCinemasBanner, "CINHOM");
            }
            else
            {
                ab.showAdBanner(this, newCinemasBanner, "CINHOM");
            }
            #endregion

            // This closes the dialog at the end of a successful load.
            _progDialog.Hide();
        }

        /// <summary>
        /// Each lifecycle override builds a fresh resumeService around this activity; no helper
        /// instance is kept between calls.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();

            resumeService rs = new resumeService(this);
            rs.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }
        public override void OnBackPressed()
        {
            // base.OnBackPressed finishes this activity; main is then started anyway.
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
            var intent = new Intent();
            intent.SetClass(this, typeof(main));
            // ClearTop together with NewTask brings main forward and closes the activities above
            // it if main is already in the task.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
        }
    }
    #region movieListClasses
    /// <summary>
    /// Maps the JSON fields of the API response by name onto these properties; every field is a
    /// string except movieid.
    /// </summary>
    [DataContract(Name = "cinemashomeapi")]
    public class availableMovies
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "moviename")]
        public string moviename { get; set; }

        [DataMember(Name = "plot")]
        public string plot { get; set; }

        [DataMember(Name = "cast")]
        public string cast { get; set; }

        [DataMember(Name = "director")]
        public string director { get; set; }

        [DataMember(Name = "rating")]
        public string rating { get; set; }

        [DataMember(Name = "posterimageurl")]
        public string posterimageurl { get; set; }

        /// <summary>
        /// movieid is the only numeric field and is the value passed to newMovieView as the movieID
        /// extra.
        /// </summary>
        [DataMember(Name = "movieid")]
        public decimal movieid { get; set; }

        [DataMember(Name = "youtubevideoid")]
        public string youtubevideoid { get; set; }

        [DataMember(Name = "language")]
        public string language { get; set; }

        [DataMember(Name = "genre")]
        public string genre { get; set; }

        /// <summary>
        /// minutes is kept as a string, so no number parsing happens when the response is read.
        /// </summary>
        [DataMember(Name = "minutes")]
        public string minutes { get; set; }
    }
    #endregion

    public class t_mas_azuretest
    {
        public string id { get; set; }
        public string SectionType { get; set; }
        public string SubSectionType { get; set; }
    }
}
