/*
 * Android screen that fetches a list of search choices (areas, or alphabetical entries) for one
 * section from the mobile service's "generalsearch" API and shows them in a list with a fixed
 * first row and an ad banner. Callers set the static searchType, searchsubType and searchField
 * before starting it. OnCreate saves and zeroes the shared listCount counters, then getList awaits
 * the API and hands off to displayList, which fills the list and hides the progress dialog. A tap
 * writes the chosen text into the static filter fields of the matching section screen and starts
 * it. OnBackPressed puts the saved counters back. The file also holds the JSON and list types for
 * results, and a row adapter for TravelcontentList items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Net.Http;
using Android.Telephony;
using Android.Graphics;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "Search")]
    public class TransSearch : Activity
    {
        /// <summary>
        /// The listCount start value as it was before OnCreate zeroed it, so OnBackPressed can put
        /// it back for the screen underneath.
        /// </summary>
        public static int lastStartCount = 0;
        /// <summary>
        /// The listCount end value saved alongside lastStartCount, for the same restore in
        /// OnBackPressed.
        /// </summary>
        public static int lastEndCount = 0;
        /// <summary>
        /// The area filter last sent to the API, recorded in getList after nulls become "".
        /// </summary>
        public static string lastArea;
        public static string lastCuisine;
        /// <summary>
        /// The alpha filter last sent to the API, recorded in getList.
        /// </summary>
        public static string lastAlpha;
        /// <summary>
        /// The contype filter last sent to the API, recorded in getList.
        /// </summary>
        public static string lastType;
        /// <summary>
        /// Section name compared against fixed strings such as "quicklinks" or "Automotives"; it
        /// picks which screen's filters are read and which screen a tap opens.
        /// </summary>
        public static string searchType;
        /// <summary>
        /// Sent as "subsection" and copied into the target screen's contype when a row is tapped.
        /// </summary>
        public static string searchsubType;
        /// <summary>
        /// Expected to be "area" or "alpha"; it picks the first row's text and whether a tap sets
        /// the target's area or its alpha. Any other value gives an empty list.
        /// </summary>
        public static string searchField;

        ///--------------------------- search variables -------------------------///

        List<TransSerSearch> searchList;

        ///--------------------------- Action Bar variables -------------------------///

        ProgressDialog _progDialog;

        ///--------------------------- Content View controls -------------------------///

        eoSearchCustomLayout listAdapter;

        /// <summary>
        /// Rows the adapter shows: a fixed first row, then one row per API result. Created empty in
        /// OnCreate and filled only by displayList.
        /// </summary>
        List<eoSearchList> _contentList;

        /// <summary>
        /// Order matters: the layout must be set before displayList looks up the list and banner
        /// views, and the dialog must exist before getList can hide it.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ///--------------------------- Action Bar variables -------------------------///

            new actionBarHandler(this);

            SetContentView(Resource.Layout.EnterpriseShowcaseTopList);

            // Stays on screen until displayList finishes or the API call fails; both paths call
            // Hide.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            // Saved before being zeroed below, so the back handler can put the previous screen's
            // values back.
            lastStartCount = listCount.startCount;
            lastEndCount = listCount.endCount;

            listCount.startCount = 0;
            listCount.endCount = 0;

            _contentList = new List<eoSearchList>();

            // getList is async void, so OnCreate returns right away and the list is filled later,
            // when the API call completes.
            getList();

        }

        /// <summary>
        /// Collects the section's current filters and the static search settings, turns nulls into
        /// "", escapes quotes, POSTs them to "generalsearch", copies each returned searchItem into
        /// searchList, then calls displayList.
        /// </summary>
        private async void getList()
        {
            //// do a search

            string getArea = "";
            string getAlpha = "";
            string getContype = "";

            // Reads the target screen's current area, alpha and contype so the search carries them
            // along. If searchType matches none of these eight names, all three stay "".
            if (searchType == "quicklinks")
            {
                getArea = fuelstations.area;
                getAlpha = fuelstations.alpha;
                getContype = fuelstations.contype;
            }
            else if (searchType == "Electronics")
            {
                getArea = ElectronicComplist.area;
                getAlpha = ElectronicComplist.alpha;
                getContype = ElectronicComplist.contype;
            }
            else if (searchType == "Digital Media")
            {
                getArea = digitalMediaList.area;
                getAlpha = digitalMediaList.alpha;
                getContype = digitalMediaList.contype;
            }
            else if (searchType == "Transport Services")
            {
                getArea = TransportList.area;
                getAlpha = TransportList.alpha;
                getContype = TransportList.contype;
            }
            else if (searchType == "Automotives")
            {
                getArea = newcarview.area;
                getAlpha = newcarview.alpha;
                getContype = newcarview.contype;
            }
            else if (searchType == "autocare")
            {
                getArea = autocarelist.area;
                getAlpha = autocarelist.alpha;
                getContype = autocarelist.contype;
            }
            else if (searchType == "Furniture")
            {
                getArea = FurnitureList.area;
                getAlpha = FurnitureList.alpha;
                getContype = FurnitureList.contype;
            }
            else if (searchType == "Sports")
            {
                getArea = SportsClubList.area;
                getAlpha = SportsClubList.alpha;
                getContype = SportsClubList.contype;
            }

            // The nulls must become "" here because the Replace calls below would throw on null. A
            // null searchType has already matched no branch above.
            if (string.IsNullOrEmpty(searchType))
            {
                searchType = "";
            }

            if (string.IsNullOrEmpty(searchsubType))
            {
                searchsubType = "";
            }

            if (string.IsNullOrEmpty(searchField))
            {
                searchField = "";
            }

            if (string.IsNullOrEmpty(getArea))
            {
                getArea = "";
            }

            if (string.IsNullOrEmpty(getAlpha))
            {
                getAlpha = "";
            }

            if (string.IsNullOrEmpty(getContype))
            {
                getContype = "";
            }


            // lastCuisine is not set here. These three keep the exact filter values sent in this
            // request.
            lastArea = getArea;
            lastAlpha = getAlpha;
            lastType = getContype;

            // Each single quote is doubled before sending; for example the area "O'Hare" is sent
            // as "O''Hare".
            Dictionary<string, string> parameters = new Dictionary<string, string>()
            {
                { "section", searchType.Replace("'","''") },
                { "subsection",searchsubType.Replace("'","''")},
                { "searchtype", searchField.Replace("'","''") },
                { "searcharea", getArea.Replace("'","''") },
                { "searchalpha", getAlpha.Replace("'","''") },
                { "contype", getContype.Replace("'","''") }

            };

            IEnumerable<TransSerSearch_json> searchResult;
            try
            {
                // Awaits the result, so the code below runs only after the response arrives.
                searchResult = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<TransSerSearch_json>>("generalsearch", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                // On any failure the dialog is hidden and nothing is shown: displayList is never
                // called, so the list has no adapter and no banner loads.
                _progDialog.Hide();
                return;
            }

            searchList = new List<TransSerSearch>();

            // Count() and ElementAt(i) run on the returned sequence, and each result's searchItem
            // is copied into a TransSerSearch in the same order.
            for (var i = 0; i < searchResult.Count(); i++)
            {
                var sres = new TransSerSearch()
                {
                    searchItem = searchResult.ElementAt(i).searchItem,
                }

                ;

                searchList.Add(sres);
            }



            // Called only after searchList is complete, so every row built there has its data.
            displayList();

        }


        /// <summary>
        /// Builds rows from searchList, binds the list and its tap handler, sizes and loads the
        /// banner, then hides the dialog. Every section branch, the final else included, builds the
        /// same rows; only searchField changes the first row.
        /// </summary>
        private void displayList()
        {
            if (searchType == "quicklinks")
            {
                if (searchField == "area")
                {
                    // This fixed row sits at position 0, so tapping it sends the literal text
                    // "Area - All" to the target screen as its area.
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    // Tapping this fixed first row sends the literal text "A - Z" as the target's
                    // alpha.
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }
            else if (searchType == "Electronics")
            {
                if (searchField == "area")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }
            else if (searchType == "Digital Media")
            {
                if (searchField == "area")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }
            else if (searchType == "Transport Services")
            {
                if (searchField == "area")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }
            else if (searchType == "Automotives")
            {
                if (searchField == "area")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }
            else if (searchType == "autocare")
            {
                if (searchField == "area")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }
            else
            {
                // Also reached by "Furniture", "Sports" and any unknown searchType, giving the
                // same rows as the branches above.
                if (searchField == "area")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "Area - All"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
                else if (searchField == "alpha")
                {
                    var searchEntry = new eoSearchList()
                    {
                        contentName = "A - Z"
                    };
                    _contentList.Add(searchEntry);


                    foreach (var transRowInfo in searchList)
                    {
                        searchEntry = new eoSearchList()
                        {
                            contentName = transRowInfo.searchItem

                        };
                        _contentList.Add(searchEntry);

                    }

                }
            }

            // The adapter gets the same list object, and the click handler reads rows back through
            // it by position.
            listAdapter = new eoSearchCustomLayout(this, _contentList);
            var _listView = FindViewById<ListView>(Resource.Id.Alpha_ListView);
            _listView.Adapter = listAdapter;

            _listView.ItemClick += mListView_ItemClick;


            ///// add banner

            var bannerSource = "eosearch";
            var showTopForTablet = false;

            var _bannerAdView = FindViewById<WebView>(Resource.Id.adBannerView);

            // Pixel sizes of the screen, used only for the tablet test below.
            Android.Util.DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            var widthPixels = displayMetrics.WidthPixels;
            var heightPixels = displayMetrics.HeightPixels;

            var density = this.Resources.DisplayMetrics.Density;

            // 90 dp converted to pixels and rounded: at density 2.0 it is 180.5, which truncates
            // to 180; at 1.5 it is 135.5, which gives 135.
            _bannerAdView.LayoutParameters.Height = (int)(90f * density + 0.5f); // 90 (default banner height)


            // A low-density, large screen counts as a tablet: 800x1280 at density 1.0 passes,
            // while 1080x1920 at density 3.0 fails on density.
            if (density < 1.5 && widthPixels >= 700 && heightPixels >= 950)
            {
                showTopForTablet = true;
                // A raw 160 pixels, not scaled by density, unlike the default height above.
                _bannerAdView.LayoutParameters.Height = 160;
            }


            var ads = new adBannerHandler();
            // Looks up the banner link for the "eosearch" source before either show call uses that
            // source.
            ads.getAdbannerlink(bannerSource);

            var adBannerLink = adBannerHandler.bannerLinkURL;

            // The tablet flag picks the show method, but both get the same view and banner source.
            if (showTopForTablet)
            {
                ads.showTabAdBanner(this, _bannerAdView, bannerSource);
            }
            else
            {
                ads.showAdBanner(this, _bannerAdView, bannerSource);
            }


            // Hidden only after the list and banner are set up, so the dialog covers the whole
            // load.
            _progDialog.Hide();
        }

        /// <summary>
        /// Takes the tapped row's text and writes it into the area or alpha field of the section's
        /// screen (as searchField says), sets that screen's contype from searchsubType, then opens
        /// it. An unmatched searchType does nothing.
        /// </summary>
        private void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var selectedValue = listAdapter.GetItemAtPosition(e.Position);

            var intent = new Intent();

            if (searchType == "quicklinks")
            {
                if (searchField == "area")
                {
                    fuelstations.area = selectedValue.contentName;
                    // searchsubType cannot be null here: getList turned null into "" before any
                    // row existed to tap.
                    fuelstations.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    fuelstations.alpha = selectedValue.contentName;
                    fuelstations.contype = searchsubType.ToString();
                }

                // This screen stays on the back stack, so Back from the opened screen returns
                // here.
                StartActivity(typeof(fuelstations));
            }

            else if (searchType == "Electronics")
            {
                if (searchField == "area")
                {
                    ElectronicComplist.area = selectedValue.contentName;
                    ElectronicComplist.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    ElectronicComplist.alpha = selectedValue.contentName;
                    ElectronicComplist.contype = searchsubType.ToString();
                }

                StartActivity(typeof(ElectronicComplist));
            }
            else if (searchType == "Digital Media")
            {
                if (searchField == "area")
                {
                    digitalMediaList.area = selectedValue.contentName;
                    digitalMediaList.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    digitalMediaList.alpha = selectedValue.contentName;
                    digitalMediaList.contype = searchsubType.ToString();
                }

                StartActivity(typeof(digitalMediaList));
            }

            else if (searchType == "Transport Services")
            {
                if (searchField == "area")
                {
                    TransportList.area = selectedValue.contentName;
                    TransportList.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    TransportList.alpha = selectedValue.contentName;
                    TransportList.contype = searchsubType.ToString();
                }

                StartActivity(typeof(TransportList));

            }
            else if (searchType == "Automotives")
            {
                if (searchField == "area")
                {
                    newcarview.area = selectedValue.contentName;
                    newcarview.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    newcarview.alpha = selectedValue.contentName;
                    newcarview.contype = searchsubType.ToString();
                }

                StartActivity(typeof(newcarview));

            }
            else if (searchType == "autocare")
            {
                if (searchField == "area")
                {
                    autocarelist.area = selectedValue.contentName;
                    autocarelist.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    autocarelist.alpha = selectedValue.contentName;
                    autocarelist.contype = searchsubType.ToString();
                }

                StartActivity(typeof(autocarelist));

            }
            else if (searchType == "Furniture")
            {
                if (searchField == "area")
                {
                    FurnitureList.area = selectedValue.contentName;
                    FurnitureList.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    FurnitureList.alpha = selectedValue.contentName;
                    FurnitureList.contype = searchsubType.ToString();
                }

                StartActivity(typeof(FurnitureList));

            }
            else if (searchType == "Sports")
            {
                if (searchField == "area")
                {
                    SportsClubList.area = selectedValue.contentName;
                    SportsClubList.contype = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    SportsClubList.alpha = selectedValue.contentName;
                    SportsClubList.contype = searchsubType.ToString();
                }

                StartActivity(typeof(SportsClubList));

            }

        }

        ///--------------------------- Action Bar methods -------------------------///

        protected override void OnPause()
        {
            // Each lifecycle step is passed to a new resumeService built for this activity, after
            // the base call.
            base.OnPause();
            new resumeService(this).onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        /// <summary>
        /// The base call ends this screen first. The listCount values saved in OnCreate are then
        /// put back for the screen underneath.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();

            listCount.startCount = lastStartCount;
            listCount.endCount = lastEndCount;

            listCount.enableAutoScrollLoad = true; // turn load function back on
        }
    }


    /// <summary>
    /// Maps each element of the API's JSON array; the "searchItem" member is read by name.
    /// </summary>
    [DataContract(Name = "generalsearch")]
    public class TransSerSearch_json
    {
        [DataMember(Name = "searchItem")]
        public string searchItem;
    }

    /// <summary>
    /// Plain holder for one result, so the list code does not work with the serialized type.
    /// </summary>
    public class TransSerSearch
    {
        public string searchItem;
    }


    /// <summary>
    /// List adapter for TravelcontentList rows, each with a name, cuisine, icon from a URL and
    /// distance text on alternating backgrounds.
    /// </summary>
    class TravelDefault : BaseAdapter
    {
        Activity context;
        List<TravelcontentList> items;

        public TravelDefault(Activity context, List<TravelcontentList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Returns the position, not the data, so callers use GetItemAtPosition to get the row
        /// object.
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
            var item = items[position];
            View view = convertView;

            // Android passes a recycled row when it has one. Every field below is set on each
            // call, so a reused row shows nothing from its earlier item.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.RestListViewCell, null);

            view.FindViewById<TextView>(Resource.Id.textOne).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.cTextOne).SetText(item.cuisineName, TextView.BufferType.Normal);

            ///// URL implementation

            var imgView = view.FindViewById<ImageView>(Resource.Id.imageView1);

            // Caps the icon at 60 by 60 pixels, whatever the size of the downloaded image.
            imgView.SetMaxHeight(60);
            imgView.SetMaxWidth(60);

            // Loads the image at restIcon into the view through the UrlImageViewHelper extension.
            imgView.SetUrlDrawable(item.restIcon);

            view.FindViewById<TextView>(Resource.Id.textkms).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout distLayout = view.FindViewById<RelativeLayout>(Resource.Id.layoutLeft);

            // Odd positions are white and even ones gray, so position 0 is gray and 1 is white.
            // Both branches set a color so a recycled row keeps none from before.
            if (position % 2 != 0)
            {
                distLayout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
            }
            else
            {
                distLayout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));
            }

            return view;
        }

        /// <summary>
        /// Typed access to the row data. It throws for a position outside 0 to Count - 1.
        /// </summary>
        public TravelcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }

    }

}
