/*
 * Shows a paged, filtered list of banqueting venues fetched from an Azure Mobile Services custom
 * API, together with an advert banner and filter buttons. OnCreate reads the filters from the
 * intent into static fields and calls getList once the connectivity check passes. getList posts
 * the filters and the page range held in listCount, copies up to one page of results, and either
 * starts or extends the static _azureList. displayList then rebuilds the rows with distances,
 * binds them through the Banquetsdefault adapter and wires up the buttons and list events.
 * Scrolling to the end of the loaded rows advances the listCount range and calls getList again,
 * and tapping a row opens BanquetsView.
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
using Android.Locations;
using Android.Graphics;

using Microsoft.WindowsAzure.MobileServices;

using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// This adapter works over ready-made BanquetcontentList rows and does no loading of its own;
    /// displayList builds a new one each time a page arrives.
    /// </summary>
    public class Banquetsdefault : BaseAdapter
    {
        Activity context;

        List<BanquetcontentList> items;
        public Banquetsdefault(Activity context, List<BanquetcontentList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// This returns the position rather than the row, so callers that need the row use
        /// GetItemAtPosition instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The list is indexed directly, so position must fall within 0 to Count-1, as the
            // ListView supplies it.
            BanquetcontentList item = items[position];

            View view = convertView;
            // A row is inflated only when the ListView has no recycled view to offer. A recycled
            // view still holds the previous row's text and colour, which is why every field below
            // is set again on every call.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.PlaceListLayout, null);
            }

            view.FindViewById<TextView>(Resource.Id.txtPlaceName).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.txtPlaceCuisine).SetText(item.cuisineName, TextView.BufferType.Normal);

            ImageView ctgryImage = view.FindViewById<ImageView>(Resource.Id.imageViewPlaceIcon);
            // The icon is capped at 60 by 60 pixels before the image helper fetches the drawable
            // from the row's full URL.
            ctgryImage.SetMaxHeight(60);
            ctgryImage.SetMaxWidth(60);
            ctgryImage.SetUrlDrawable(item.restIcon);

            view.FindViewById<TextView>(Resource.Id.txtPlaceDistkm).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout rltLout = view.FindViewById<RelativeLayout>(Resource.Id.relLtPlaceListing);
            // Rows are striped: odd positions are white and even positions grey, so rows 0 and 2
            // are grey and row 1 is white. Both branches set a colour, so a recycled view never
            // keeps the wrong one.
            if (position % 2 != 0)
            {
                rltLout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
            }
            else
            {
                rltLout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));
            }
            return view;
        }

        /// <summary>
        /// This typed accessor is what the item click handler uses to get the tapped row.
        /// </summary>
        public BanquetcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }

    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class BanquetsList : Activity
    {
        ProgressDialog _progDialog;

        /// <summary>
        /// The list is shared across instances of this activity, so pages loaded earlier survive
        /// when the activity is started again. getList either replaces it or appends to it,
        /// depending on listCount.startCount.
        /// </summary>
        public static List<mitaVo.Banqueting_Caterers> _azureList;
        public List<Banqueting_Caterers> _banquetList;   

        public static int totalListCount;
        /// <summary>
        /// These static filters are read from the intent in OnCreate and reused by getList and the
        /// button handlers.
        /// </summary>
        public static string area, conType, Heading, alpha;
        string btnAreaText, btnAlphaText;

        Banquetsdefault listAdapter;
        public List<BanquetcontentList> _contentName;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // We only need to perform the Azure App Setup at the start of the activity
            CurrentPlatform.Init();    

            SetContentView(Resource.Layout.PlaceList);

            area = this.Intent.GetStringExtra("searchArea");
            alpha = this.Intent.GetStringExtra("searchAlpha");
            conType = this.Intent.GetStringExtra("passcontentType");
            Heading = this.Intent.GetStringExtra("Heading");
            this.Title = Heading;

            new actionBarHandler(this);

            // The labels Area - All and A - Z mean no filter. The stored value becomes empty so
            // the API gets no filter, while the button keeps a readable label.
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            // The spinner stays up until displayList finishes or a failure path hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            // Loading happens only when the connectivity check passes. Otherwise the spinner is
            // hidden, a message is shown and no list, buttons or scroll handler are bound.
            if (ci.isInetPerfect(this, Android.Content.Context.ConnectivityService) == true)
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// getList runs as async void, so OnCreate and the scroll handler return straight away and
        /// the list is bound later, once the awaited call completes.
        /// </summary>
        private async void getList()
        {
            // Every value is sent as a string, and startno and endno carry the current listCount
            // range. In the filter strings each single quote is doubled, so Hall's is sent as
            // Hall''s.
            Dictionary<string, string> prms = new Dictionary<string, string>
            {
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "startno", listCount.startCount.ToString() },
                { "endno", listCount.endCount.ToString() },
                { "contentType", conType.Replace("'","''") },
                { "searchArea", area.Replace("'","''") },
                { "searchAlpha", alpha.Replace("'","''") }
            };

            IEnumerable<Banqueting_Caterers> dr;
            try
            {
                // The parameters are posted to the banquetingapi custom API and the reply is
                // deserialized into the data contract. On any failure the error is logged, the
                // spinner hidden, and nothing is rebound.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Banqueting_Caterers>>("banquetingapi", System.Net.Http.HttpMethod.Post, prms);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns off further loading on scroll, and any non-empty page turns it
            // back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _banquetList = new List<Banqueting_Caterers>();
            // At most incCount items are copied. ElementAt throws once i passes the end of a
            // shorter reply, and the catch then breaks out, so 7 results with incCount 10 yield 7
            // copied items.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    Banqueting_Caterers item = new Banqueting_Caterers();
                    item.id = dr.ElementAt(i).id;
                    item.contentId = dr.ElementAt(i).contentId;
                    item.content = dr.ElementAt(i).content;
                    item.contentType = dr.ElementAt(i).contentType;
                    item.contentName = dr.ElementAt(i).contentName;
                    item.contentDescription = dr.ElementAt(i).contentDescription;
                    item.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                    item.contentHours = dr.ElementAt(i).contentHours;
                    item.contentDeals = dr.ElementAt(i).contentDeals;
                    item.contentFacts = dr.ElementAt(i).contentFacts;
                    item.contentEmail = dr.ElementAt(i).contentEmail;
                    item.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    item.contentTelno = dr.ElementAt(i).contentTelno;
                    item.contentTelno2 = dr.ElementAt(i).contentTelno2;
                    item.contentFaxno = dr.ElementAt(i).contentFaxno;
                    item.contentvenue = dr.ElementAt(i).contentvenue;
                    item.contentLocation = dr.ElementAt(i).contentLocation;
                    item.contentarea = dr.ElementAt(i).contentarea;
                    item.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    item.priority_no = dr.ElementAt(i).priority_no;
                    item.contentImageURL = dr.ElementAt(i).contentImageURL;
                    item.contentFaxNo1 = dr.ElementAt(i).contentFaxNo1;
                    item.IsVerified = dr.ElementAt(i).IsVerified;
                    item.IsClient = dr.ElementAt(i).IsClient;
                    item.sideImage = dr.ElementAt(i).sideImage;
                    item.Advtimage_link = dr.ElementAt(i).Advtimage_link;
                    item.Adimage = dr.ElementAt(i).Adimage;
                    item.IsMobClient = dr.ElementAt(i).IsMobClient;
                    item.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
                    item.contentWebsite = dr.ElementAt(i).contentWebsite;
                    item.appcontentLogoImageURL = dr.ElementAt(i).appcontentLogoImageURL;
                    item.loclat = dr.ElementAt(i).loclat;
                    item.loclong = dr.ElementAt(i).loclong;
                    _banquetList.Add(item);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    break;
                }
            } // for loop

            // A start of 0 means a fresh first page, so the shared list is replaced; later pages
            // are appended after the rows already shown.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_banquetList);
            }
            else
            {
                _azureList = _banquetList;
            }
            _banquetList = new List<Banqueting_Caterers>();

            displayList();


        } // async getList

        /// <summary>
        /// Every row is rebuilt from the whole shared list, not just the new page, and a fresh
        /// adapter is installed each time.
        /// </summary>
        private void displayList()
        {
            _banquetList = _azureList;

            _contentName = new List<BanquetcontentList>();

            foreach (var item in _banquetList)
            {
                BanquetcontentList bcl = new BanquetcontentList();
                bcl.contentName = item.contentName;
                bcl.contentID = item.contentId.ToString();
                bcl.cuisineName = item.contentarea;
                // The icon URL is the file server URL plus the record's list logo path, which
                // falls back to a bundled path when the record has none.
                bcl.restIcon = splashActivity.fileServerURL + item.appcontentLogoImageURL;
                bcl.restComment = "lanmenix";
                // The stored coordinates give both the distance text shown in the row and a
                // numeric distance kept on the row.
                calculateDistance cd = new calculateDistance(item.loclat, item.loclong);
                bcl.contentKms = cd.strDistance();
                bcl.contentNoKms = cd.intDistance();
                _contentName.Add(bcl);
            }
            listAdapter = new Banquetsdefault(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.listViewPlaces);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps exactly one subscription, since
            // displayList runs again for every page on the same ListView.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= this.listView_Scroll;
            listView.Scroll += this.listView_Scroll;

            if (listCount.enableAutoScrollLoad == true)
            {
                // A new adapter resets the scroll position, so this jumps back to the row before
                // the new page's start index; for example, startCount 11 selects position 10.
                listView.SetSelection(listCount.startCount - 1);
            }

            string bType = "LakBAN17";
            bool isTabScreen = false;


            WebView _adBanner = FindViewById<WebView>(Resource.Id.webViewAdBanner);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // The banner height is 90 dp converted to pixels and rounded, so a density of 2.0
            // gives 180 pixels.
            _adBanner.LayoutParameters.Height = (int)(90 * density + 0.5f);

            // Low-density screens of at least 700 by 950 pixels are treated as tablets and get a
            // fixed 160-pixel banner and the tablet banner call.
            if (density < 1.5 && width >= 700 && height >= 950)
            {
                isTabScreen = true;
                _adBanner.LayoutParameters.Height = 160;
            }



            adBannerHandler ABH = new adBannerHandler();
            // The link for this banner type is looked up before the banner is shown, and the
            // result is read back from a static on adBannerHandler.
            ABH.getAdbannerlink(bType);
            string linkIntent = adBannerHandler.bannerLinkURL;

            if (isTabScreen == true)
            {
                ABH.showTabAdBanner(this, _adBanner, bType);
            }
            else
            {
                ABH.showAdBanner(this, _adBanner, bType);
            }

            Button _btnArea = FindViewById<Button>(Resource.Id.buttonArea);
            _btnArea.Text = btnAreaText;
            // The integer division happens first, so a 720-pixel screen gives 720/100 = 7 and a
            // width of 196, slightly under 28 percent.
            _btnArea.LayoutParameters.Width = width/ 100 * 28;
            _btnArea.Click -= btnArea_Click;
            _btnArea.Click += btnArea_Click;

            View _btnArea2 = FindViewById<Button>(Resource.Id.buttonArea2);
            _btnArea2.LayoutParameters.Width = width/ 100 * 28;
            _btnArea2.Click -= btnArea2_Click;
            _btnArea2.Click += btnArea2_Click;

            Button _btnAlpha = FindViewById<Button>(Resource.Id.buttonAlpha);
            _btnAlpha.Text = btnAlphaText;
            _btnAlpha.LayoutParameters.Width = width/ 100 * 28;
            _btnAlpha.Click -= btnAlpha_Click;
            _btnAlpha.Click += btnAlpha_Click;

            _progDialog.Hide();

        } // displayList

        /// <summary>
        /// This turns off loading on scroll and opens the shared search screen in area mode; the
        /// search type and field are passed through its static fields rather than intent extras.
        /// </summary>
        private void btnArea_Click(object sender, EventArgs args)
        {
            listCount.enableAutoScrollLoad = false;
            homeNGardenSearch.searchType = "Banquests";
            homeNGardenSearch.searchField = "area";
            StartActivity(typeof(homeNGardenSearch));
        }

        /// <summary>
        /// This resets the page range to 0 and restarts this activity with empty filters, keeping
        /// the content type and heading, so the list reloads from the first page with no filter.
        /// </summary>
        private void btnArea2_Click(object sender, EventArgs args)
        {
            listCount.startCount = 0;
            listCount.endCount = 0;
            listCount.enableAutoScrollLoad = true;
            Intent myAct = new Intent();
            myAct.SetClass(this, typeof(BanquetsList));
            myAct.AddFlags(ActivityFlags.NewTask);
            myAct.PutExtra("searchArea", "");
            myAct.PutExtra("searchAlpha", "");
            myAct.PutExtra("passcontentType", conType);
            myAct.PutExtra("Heading", this.Title);
            this.StartActivity(myAct);
        }

        private void btnAlpha_Click(object sender, EventArgs args)
        {
            listCount.enableAutoScrollLoad = false;
            homeNGardenSearch.searchType = "Banquests";
            homeNGardenSearch.searchField = "alpha";
            StartActivity(typeof(homeNGardenSearch));
        }

        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // This runs on every scroll event but loads only when the last visible row is the end
            // of the current range and loading is enabled. The next range follows on, so endCount
            // 20 with incCount 10 becomes 21 to 30.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }   

        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The row's contentID goes to BanquetsView along with the content type and heading,
            // and the spinner is hidden again as soon as StartActivity returns.
            BanquetcontentList item = listAdapter.GetItemAtPosition(e.Position);
           
            Intent myActivity = new Intent();
            myActivity.SetClass(this, typeof(BanquetsView));
            myActivity.AddFlags(ActivityFlags.NewTask);
            myActivity.PutExtra("contentID", item.contentID);
            myActivity.PutExtra("passcontentType", conType);
            myActivity.PutExtra("Heading", this.Title);
            this.StartActivity(myActivity);
            _progDialog.Hide();

        } // listView_ItemClick

        public override void OnBackPressed()
        {
            // After the base call closes this screen, the service is told of the back press and
            // the common home screen is opened on its Banqueting section.
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent myActivity = new Intent();
            myActivity.SetClass(this, typeof(commonHome));
            myActivity.PutExtra("sectionType", "Banqueting");
            this.StartActivity(myActivity);

         } // onBackPressed

        protected override void OnResume()
        {
            // Each lifecycle override calls the base method first and then notifies a new
            // resumeService instance.
            base.OnResume();
            new resumeService(this).onResume();
        } // OnResume

        protected override void OnPause()
        {
            base.OnPause();
            new resumeService(this).onPause();
        } // OnPause

        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();

        } // OnStop


    }  
} // namespace
