/*
 * Loads a list of shows for two values passed in the launching Intent and lays them out as
 * tappable cards. OnCreate shows a progress dialog and, if the connectivity check passes, starts a
 * chain of calls. getAllList fetches full records from the "showsapi" custom API into the static
 * _azureList, then getList fetches lighter records from "showslistapi" into _showsList, then
 * displayList inflates one card per light record. The dialog is hidden at the end of that chain or
 * at whichever step fails. Tapping a card opens exhibitionEventsView with that record's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using Microsoft.WindowsAzure.MobileServices;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace mitaVo
{
    [Activity(Label = "Dubai Shows", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class exhibitionEventsAll : Activity
    {
        /// <summary>
        /// mm and mn come from Intent extras of the same names and become the body parameters of
        /// both API calls. Both must be non-null before getAllList runs, because Replace is called
        /// on them.
        /// </summary>
        public string mm;
        public string mn;
        public string tmonth;

        //for progress Dialog
        ProgressDialog _progDialog;

        /// <summary>
        /// Reassigned by both loaders: first to the full-record list, then to a new list of light
        /// records, which is the one displayList iterates.
        /// </summary>
        List<t_mas_shows> _showsList;

		/// <summary>
		/// Static, so it outlives this activity instance and is overwritten on every load. It keeps
		/// pointing at the full-record list after getList runs, because getList assigns a new list
		/// object to _showsList instead of changing the old one.
		/// </summary>
		public static List<t_mas_shows> _azureList;

        /// <summary>
        /// Sets up the layout and lifecycle helper, reads the extras, and starts loading only when
        /// connectivity is available.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Create your application here
            CurrentPlatform.Init();
            actionBarHandler _objActionBarHandler = new actionBarHandler(this);
            // Must come before displayList, because its FindViewById lookups for mainList and
            // commingSoon return null until a layout is set.
            SetContentView(Resource.Layout.exhibitionEventsAll);

            // Missing extras yield null here, which makes the Replace calls in getAllList throw.
            mm = Intent.GetStringExtra("mm");
            mn = Intent.GetStringExtra("mn");
            tmonth = Intent.GetStringExtra("txtMonth");

            //for progress Dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //functional services
            resumeService _resumeService = new resumeService(this);
            // resumeService is created fresh in each lifecycle method here and gets the matching
            // callback (onCreate, onBack, onResume, onPause, onStop).
            _resumeService.onCreate();

            checkInternet _objCheckInternet = new checkInternet();

            // Without connectivity nothing is fetched; the dialog is hidden and a message is shown
            // instead, so the screen stays empty.
            if (_objCheckInternet.isInetPerfect(this, "connectivity"))
            {
                getAllList();
            }
            else
            {
                _progDialog.Hide();
                _objCheckInternet.showMsgInternet(this);
            }
        }

        /// <summary>
        /// First step of the load chain. async void means no caller awaits it; the await resumes on
        /// the UI thread, which lets the chain later touch views.
        /// </summary>
        private async void getAllList()
        {
            // Single quotes are doubled before sending, so a value a'b is posted as a''b; the same
            // parameters are rebuilt in getList.
            Dictionary<string, string> _objContentDetails = new Dictionary<string, string>()
            {
                {"mm",mm.Replace("'","''") },
                {"mn",mn.Replace("'","''") }
            };


            IEnumerable<t_mas_shows_json> _olst;
            try
            {
                // Any exception from the call, such as a network or deserialisation error, is
                // caught below.
                _olst = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_shows_json>>("showsapi", System.Net.Http.HttpMethod.Post, _objContentDetails);
            }
            catch (Exception ex)
            {
                // On failure the dialog is hidden and the method returns, so getList and
                // displayList never run and neither cards nor the coming-soon image appear.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

			// A fresh list per load, so a repeated load does not append to older results.
			_showsList = new List<t_mas_shows>();
            for (int i = 0; i < _olst.Count(); i++)
            {
                try
                {
                    // Copies every field of the wire record one-to-one into the in-memory type.
                    var _objContent = new t_mas_shows()
                    {
                        id = _olst.ElementAt(i).id,
                        ContentId = _olst.ElementAt(i).ContentId,
                        ContentName = _olst.ElementAt(i).ContentName,
                        ContentVenue = _olst.ElementAt(i).ContentVenue,
                        contentArea = _olst.ElementAt(i).contentArea,
                        contentLocation = _olst.ElementAt(i).contentLocation,
                        contentShortDesc = _olst.ElementAt(i).contentShortDesc,
                        ContentDescription = _olst.ElementAt(i).ContentDescription,
                        ContentStart_Date = _olst.ElementAt(i).ContentStart_Date,
                        ContentEnd_Date = _olst.ElementAt(i).ContentEnd_Date,
                        contentMonth = _olst.ElementAt(i).contentMonth,
                        ContentTime = _olst.ElementAt(i).ContentTime,
                        ContentType = _olst.ElementAt(i).ContentType,
                        ContentCategory = _olst.ElementAt(i).ContentCategory,
                        ContentEntry = _olst.ElementAt(i).ContentEntry,
                        ContentContact = _olst.ElementAt(i).ContentContact,
                        contentTelNo = _olst.ElementAt(i).contentTelNo,
                        contentFaxNo = _olst.ElementAt(i).contentFaxNo,
                        contact_email = _olst.ElementAt(i).contact_email,
                        contact_alt_email = _olst.ElementAt(i).contact_alt_email,
                        gmapIframe = _olst.ElementAt(i).gmapIframe,
                        ContentWebsite = _olst.ElementAt(i).ContentWebsite,
                        contentLogoImageURL = _olst.ElementAt(i).contentLogoImageURL,
                        ContentImageUrl = _olst.ElementAt(i).ContentImageUrl,
                        menu = _olst.ElementAt(i).menu,
                        deals = _olst.ElementAt(i).deals,
                        Flag = _olst.ElementAt(i).Flag,
                        isVerified = _olst.ElementAt(i).isVerified,
                        isClient = _olst.ElementAt(i).isClient,
                        Venue = _olst.ElementAt(i).Venue,
                        Duration = _olst.ElementAt(i).Duration,
                        Audience = _olst.ElementAt(i).Audience,
                        Admission = _olst.ElementAt(i).Admission,
                        showDate = _olst.ElementAt(i).showDate,
                        OrganizerName = _olst.ElementAt(i).OrganizerName,
                        locLat = _olst.ElementAt(i).locLat,
                        loclong = _olst.ElementAt(i).loclong,
                        contentbookingurl = _olst.ElementAt(i).contentbookingurl,
                        contenttraileriframe = _olst.ElementAt(i).contenttraileriframe,
                        contentrating = _olst.ElementAt(i).contentrating,
                        contentreviewrating = _olst.ElementAt(i).contentreviewrating,
                        bookingURL = _olst.ElementAt(i).bookingURL

                    };

                    _showsList.Add(_objContent);

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    // The loop stops at the first element whose copy throws. Records added before
                    // it are kept and the rest are dropped, without hiding the dialog.
                    break;
                }
            }
			// Published before the second call, so the full list is available even if getList
			// fails.
			_azureList = _showsList; //for events map
            // Not awaited, so getAllList returns as soon as getList reaches its own first await.
            getList();
       }


        /// <summary>
        /// Second step: fetches the lighter list with the same parameters and builds the records
        /// the cards are drawn from.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> _objContentDetails = new Dictionary<string, string>()
            {
                {"mm",mm.Replace("'","''") },
                {"mn",mn.Replace("'","''") }
            };

            IEnumerable<t_mas_shows_small_json> _olst;
            try
            {
                // A failure here leaves _azureList filled but draws nothing; the catch below hides
                // the dialog and returns.
                _olst = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_shows_small_json>>("showslistapi", System.Net.Http.HttpMethod.Post, _objContentDetails);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

			// Replaces the full-record list held in this field. _azureList still points at the old
			// list.
			_showsList = new List<t_mas_shows>();
            for (int i = 0; i < _olst.Count(); i++)
            {
                try
                {
                    // Only four fields are set. The others keep their defaults: null strings, zero
                    // numbers, false flags and DateTime.MinValue for the end date.
                    var _objContent = new t_mas_shows()
                    {
                        id = _olst.ElementAt(i).id,
                        ContentName = _olst.ElementAt(i).ContentName,
                        ContentImageUrl = _olst.ElementAt(i).ContentImageUrl,
                        ContentStart_Date = _olst.ElementAt(i).ContentStart_Date,
                    };

                    _showsList.Add(_objContent);

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    // As in getAllList, the first failing element ends the copy and the partial
                    // list is still displayed.
                    break;
                }
            }
            // Last step of the chain; it is reached even when the loop stopped early.
            displayList();
        }

        /// <summary>
        /// Builds one card per entry in _showsList, or shows a single coming-soon image when the
        /// full list is empty. Hides the progress dialog in either case.
        /// </summary>
        private void displayList()
        {
            //Force the width and height pixcel
            LinearLayout _LinearLayout = FindViewById<LinearLayout>(Resource.Id.mainList);
            ImageView _commingSoon = FindViewById<ImageView>(Resource.Id.commingSoon);

            Android.Util.DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            // Raw pixel sizes of the display. width drives every image size below; height is used
            // only in the large-screen test.
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;

            // Logical density factor: 1.0 at the 160 dpi baseline, 2.0 on a screen twice as dense.
            float scale = Resources.DisplayMetrics.Density;
            //end force

            string _logoUrl = "";

            // The empty check uses the full list from getAllList, but the cards are built from
            // _showsList. A non-empty full list with an empty light list therefore shows neither
            // cards nor the coming-soon image.
            if (_azureList.Count() == 0)
            {
				_commingSoon.SetUrlDrawable(splashActivity.fileServerURL + "/images/shows/COMING_SOON_LOGO.png");
                _commingSoon.LayoutParameters.Width = width;
                // width / 100 is integer division, done before the multiply. With width 720 or 799
                // this gives 7 * 66.45 = 465.15, which converts to 465.
                _commingSoon.LayoutParameters.Height = Convert.ToInt32((width / 100 * 66.45));
                _commingSoon.SetScaleType(ImageView.ScaleType.FitXy);
            }
            else
            {
                foreach (var _obj in _showsList)
                {
                    // A new card view per record, added to mainList at the end of the iteration.
                    View _view = LayoutInflater.Inflate(Resource.Layout.shows_items, null);

                    ImageView _imageView = _view.FindViewById<ImageView>(Resource.Id.imageView1);

                    TextView _txtView = _view.FindViewById<TextView>(Resource.Id.txtView0);
                    TextView _txtMonth = _view.FindViewById<TextView>(Resource.Id.category);

                    // Declared inside the loop, so each click handler below captures its own
                    // card's id view.
                    TextView txtEvntID = _view.FindViewById<TextView>(Resource.Id.txtID);
                    // Day/month/four-digit year. The label is the full month name followed by this
                    // date in parentheses.
                    string txtEvntdate = _obj.ContentStart_Date.ToString("dd/MM/yyyy");

                    _txtMonth.Text = _obj.ContentStart_Date.ToString("MMMM") + " (" + txtEvntdate + ")";
                    txtEvntID.Text = _obj.id;

                    _imageView.LayoutParameters.Width = width;
                    // The same width-derived height as the coming-soon image. The branch below may
                    // override or cap it.
                    _imageView.LayoutParameters.Height = Convert.ToInt32((width / 100 * 66.45));
                    _imageView.SetScaleType(ImageView.ScaleType.FitXy);

                    _logoUrl = _obj.ContentImageUrl;


                    // Only an exact empty string selects the default icon. Any other value is
                    // appended as a file name under the shows image folder.
                    if (_logoUrl == "")
                    {
						_imageView.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }
                    else
                    {
						_imageView.SetUrlDrawable(splashActivity.fileServerURL + "/images/shows/" + _logoUrl);
                    }
                    //force image to shown completly
                    if (scale < 1.5 && width >= 700 && height >= 950)
                    {
                        _imageView.LayoutParameters.Height = 400;
                        _imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }
                    else
                    {
                        // Here the computed height stays and a 200 px maximum height is set as
                        // well; both branches crop to centre.
                        _imageView.SetMaxHeight(200);
                        _imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    _txtView.SetText(_obj.ContentName, TextView.BufferType.Normal);

                    // Runs on tap and opens the detail screen for this card.
                    _view.Click += delegate
                    {
                        var intent = new Intent();
                        // Starts the loading helper before launching the next activity.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        intent.SetClass(this, typeof(exhibitionEventsView));
                        intent.AddFlags(ActivityFlags.NewTask);
                        // The id is read back from this card's txtID view, which was set from the
                        // record's id above.
                        intent.PutExtra("eventID", txtEvntID.Text);
                        StartActivity(intent);
                    };

                    _LinearLayout.AddView(_view);
                }
            }

            // Reached on both the empty and the card paths, ending the dialog started in OnCreate.
            _progDialog.Hide();
        }

        public override void OnBackPressed()
        {
            // The base call runs before the resumeService hook, so the activity has already begun
            // finishing when onBack runs.
            base.OnBackPressed();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onBack();
        }

        protected override void OnResume()
        {
            // Each lifecycle override calls base first, then forwards the event to a new
            // resumeService.
            base.OnResume();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onStop();
        }
    }

    /// <summary>
    /// In-memory show record shared by both loaders. It holds every field from "showsapi", but
    /// getList fills only id, name, image and start date.
    /// </summary>
    public class t_mas_shows
    {
        public string id { get; set; }
        public int ContentId { get; set; }
        public string ContentName { get; set; }
        public string ContentVenue { get; set; }
        public string contentArea { get; set; }
        public string contentLocation { get; set; }
        public string contentShortDesc { get; set; }
        public string ContentDescription { get; set; }
        public DateTime ContentStart_Date { get; set; }
        public DateTime ContentEnd_Date { get; set; }
        public string contentMonth { get; set; }
        public string ContentTime { get; set; }
        public string ContentType { get; set; }
        public string ContentCategory { get; set; }
        public string ContentEntry { get; set; }
        public string ContentContact { get; set; }
        public string contentTelNo { get; set; }
        public string contentFaxNo { get; set; }
        public string contact_email { get; set; }
        public string contact_alt_email { get; set; }
        public string gmapIframe { get; set; }
        public string ContentWebsite { get; set; }
        public string contentLogoImageURL { get; set; }
        public string ContentImageUrl { get; set; }
        public string menu { get; set; }
        public string deals { get; set; }
        public string Flag { get; set; }
        public bool isVerified { get; set; }
        public bool isClient { get; set; }
        public string Venue { get; set; }
        public string Duration { get; set; }
        public string Audience { get; set; }
        public string Admission { get; set; }
        public string showDate { get; set; }
        public string OrganizerName { get; set; }
        public double locLat { get; set; }
        public double loclong { get; set; }
        public string contentbookingurl { get; set; }
        public string contenttraileriframe { get; set; }
        public string contentrating { get; set; }
        public string contentreviewrating { get; set; }
        public string bookingURL { get; set; }
    }


    /// <summary>
    /// Json.NET honours DataContract, so only members marked DataMember are mapped. Each JSON key
    /// named here must match the API output exactly, including case.
    /// </summary>
    [DataContract(Name = "showsapi")]
    public class t_mas_shows_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "ContentId")]
        public int ContentId { get; set; }
        [DataMember(Name = "ContentName")]
        public string ContentName { get; set; }
        [DataMember(Name = "ContentVenue")]
        public string ContentVenue { get; set; }
        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }
        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }
        [DataMember(Name = "contentShortDesc")]
        public string contentShortDesc { get; set; }
        [DataMember(Name = "ContentDescription")]
        public string ContentDescription { get; set; }
        [DataMember(Name = "ContentStart_Date")]
        public DateTime ContentStart_Date { get; set; }
        [DataMember(Name = "ContentEnd_Date")]
        public DateTime ContentEnd_Date { get; set; }
        [DataMember(Name = "contentMonth")]
        public string contentMonth { get; set; }
        [DataMember(Name = "ContentTime")]
        public string ContentTime { get; set; }
        [DataMember(Name = "ContentType")]
        public string ContentType { get; set; }
        [DataMember(Name = "ContentCategory")]
        public string ContentCategory { get; set; }
        [DataMember(Name = "ContentEntry")]
        public string ContentEntry { get; set; }
        [DataMember(Name = "ContentContact")]
        public string ContentContact { get; set; }
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }
        [DataMember(Name = "contact_email")]
        public string contact_email { get; set; }
        [DataMember(Name = "contact_alt_email")]
        public string contact_alt_email { get; set; }
        [DataMember(Name = "gmapIframe")]
        public string gmapIframe { get; set; }
        [DataMember(Name = "ContentWebsite")]
        public string ContentWebsite { get; set; }
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }
        [DataMember(Name = "ContentImageUrl")]
        public string ContentImageUrl { get; set; }
        [DataMember(Name = "menu")]
        public string menu { get; set; }
        [DataMember(Name = "deals")]
        public string deals { get; set; }
        [DataMember(Name = "Flag")]
        public string Flag { get; set; }
        [DataMember(Name = "isVerified")]
        public bool isVerified { get; set; }
        [DataMember(Name = "isClient")]
        public bool isClient { get; set; }
        [DataMember(Name = "Venue")]
        public string Venue { get; set; }
        [DataMember(Name = "Duration")]
        public string Duration { get; set; }
        [DataMember(Name = "Audience")]
        public string Audience { get; set; }
        [DataMember(Name = "Admission")]
        public string Admission { get; set; }
        [DataMember(Name = "showDate")]
        public string showDate { get; set; }
        [DataMember(Name = "OrganizerName")]
        public string OrganizerName { get; set; }
        [DataMember(Name = "locLat")]
        public double locLat { get; set; }
        [DataMember(Name = "loclong")]
        public double loclong { get; set; }
        [DataMember(Name = "contentbookingurl")]
        public string contentbookingurl { get; set; }
        [DataMember(Name = "contenttraileriframe")]
        public string contenttraileriframe { get; set; }
        [DataMember(Name = "contentrating")]
        public string contentrating { get; set; }
        [DataMember(Name = "contentreviewrating")]
        public string contentreviewrating { get; set; }
        [DataMember(Name = "bookingURL")]
        public string bookingURL { get; set; }
    }

    /// <summary>
    /// Light wire shape from "showslistapi", holding only the fields a card needs.
    /// </summary>
    [DataContract(Name = "showslistapi")]
    public class t_mas_shows_small_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "ContentName")]
        public string ContentName { get; set; }
        [DataMember(Name = "ContentImageUrl")]
        public string ContentImageUrl { get; set; }
        [DataMember(Name = "ContentStart_Date")]
        public DateTime ContentStart_Date { get; set; }
    }
}
