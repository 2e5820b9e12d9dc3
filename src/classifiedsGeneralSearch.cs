/*
 * Android screen that takes a type and a category from the launching intent, sets a matching
 * window title and heading, fetches per-title counts from a mobile service API and shows them as a
 * tappable grid. OnCreate checks connectivity and, when online, calls getList. getList awaits the
 * API, copies the rows into searchItemsList and hands off to displayOthers, which builds the grid.
 * One progress dialog is opened in OnCreate and hidden on each exit path: offline, API failure, or
 * after the grid is bound. Tapping a cell opens the listing screen with the same type and category
 * plus the chosen title, and each lifecycle override forwards to a new resumeService.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Microsoft.WindowsAzure.MobileServices;
using System.Linq;
using System.Net.Http;

namespace mitaVo
{
    [Activity(Label = "General Search", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class classifiedsGeneralSearch : Activity
    {
        /// <summary>
        /// Kept as a field so the click handler can map a grid position back to the item built in
        /// displayOthers.
        /// </summary>
        customCfPropGridSearch listAdapterGeneralGrid;
        /// <summary>
        /// Read from the launching intent in OnCreate. They choose the heading text, form the API
        /// parameters and are passed on when an item is clicked.
        /// </summary>
        private string generalType, category;
        /// <summary>
        /// Shown at the start of OnCreate and hidden once loading ends, whether by success, API
        /// failure or no connection.
        /// </summary>
        private ProgressDialog _progDialog;

        /// <summary>
        /// Filled by getList from the API response and read by displayOthers. It stays null until
        /// the first successful call.
        /// </summary>
        public List<cfGeneralSearchItems> searchItemsList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes the Azure Mobile Services client for this platform before getList makes
            // any API call.
            CurrentPlatform.Init();

            // Must come before the FindViewById calls below, which look up views in this layout.
            SetContentView(Resource.Layout.classifiedsGeneralSearch);

            generalType = Intent.GetStringExtra("generalType");
            category = Intent.GetStringExtra("category");

            // The last argument makes the dialog indeterminate. It is shown before the
            // connectivity check so it covers the whole load.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ir = new checkInternet();
            // The heading and grid are set up only when this check passes. Otherwise the dialog is
            // hidden and a connection message is shown.
            bool _isOnline = ir.isInetPerfect(this, "connectivity");

            if (_isOnline)
            {
                LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.relativelayout);
                TextView txtSearchFor = FindViewById<TextView>(Resource.Id.gridSearchFor);

                // Each known type and category pair sets both the window title and the heading. A
                // pair that matches nothing leaves both as the activity label and the layout
                // define them.
                if (generalType == "pets")
                {
                    if (category == "Bird")
                    {
                        this.Title = "Search Birds";
                        txtSearchFor.SetText("View Birds", TextView.BufferType.Normal);
                    }
                    else if (category == "Dog")
                    {
                        this.Title = "Search Dogs";
                        txtSearchFor.SetText("View Dogs", TextView.BufferType.Normal);
                    }
                    else if (category == "Cat")
                    {
                        this.Title = "Search Cats";
                        txtSearchFor.SetText("View Cats", TextView.BufferType.Normal);
                    }
                    else if (category == "Rabbit")
                    {
                        this.Title = "Search Rabbits";
                        txtSearchFor.SetText("View Rabbits", TextView.BufferType.Normal);
                    }
                    else if (category == "Hamster")
                    {
                        this.Title = "Search Hamsters";
                        txtSearchFor.SetText("View Hampsters", TextView.BufferType.Normal);
                    }
                    else if (category == "Fish")
                    {
                        this.Title = "Search Fishes";
                        txtSearchFor.SetText("View Fishes", TextView.BufferType.Normal);
                    }
                    else if (category == "Pet_Supplies")
                    {
                        this.Title = "Search Pet Supplies";
                        txtSearchFor.SetText("View Pet Supplies", TextView.BufferType.Normal);
                    }
                }
                else if (generalType == "ser")
                {
                    // Under ser, only Household and Health are matched, and Health maps to a
                    // Health & Beauty heading.
                    if (category == "Household")
                    {
                        this.Title = "Search Household Services";
                        txtSearchFor.SetText("View Household Services", TextView.BufferType.Normal);
                    }
                    else if (category == "Health")
                    {
                        this.Title = "Search Health & Beauty";
                        txtSearchFor.SetText("View Health & Beauty", TextView.BufferType.Normal);
                    }
                }
                else if (generalType == "sal")
                {
                    // The same Household category text gets a different heading here than under
                    // ser, because the type is tested first.
                    if (category == "Electronics")
                    {
                        this.Title = "Search Electronics";
                        txtSearchFor.SetText("View Electronics", TextView.BufferType.Normal);
                    }
                    else if (category == "Furniture")
                    {
                        this.Title = "Search Furnitures";
                        txtSearchFor.SetText("View Furnitures", TextView.BufferType.Normal);
                    }
                    else if (category == "Household")
                    {
                        this.Title = "Search Households";
                        txtSearchFor.SetText("View Households", TextView.BufferType.Normal);
                    }
                    else if (category == "Baby/Kids Item")
                    {
                        this.Title = "Search Baby/Kids Items";
                        txtSearchFor.SetText("View Baby/Kids Items", TextView.BufferType.Normal);
                    }
                    else if (category == "Computer")
                    {
                        this.Title = "Search Computers";
                        txtSearchFor.SetText("View Computers", TextView.BufferType.Normal);
                    }
                    else if (category == "Mobile")
                    {
                        this.Title = "Search Mobiles";
                        txtSearchFor.SetText("View Mobiles", TextView.BufferType.Normal);
                    }
                    else if (category == "CDs/DVDs")
                    {
                        this.Title = "Search CDs/DVDs";
                        txtSearchFor.SetText("View CDs/DVDs", TextView.BufferType.Normal);
                    }
                    else if (category == "Books")
                    {
                        this.Title = "Search Books";
                        txtSearchFor.SetText("View Books", TextView.BufferType.Normal);
                    }
                    else if (category == "Clothing")
                    {
                        this.Title = "Search Clothing";
                        txtSearchFor.SetText("View Clothing", TextView.BufferType.Normal);
                    }
                    else if (category == "General")
                    {
                        this.Title = "Search General";
                        txtSearchFor.SetText("View General", TextView.BufferType.Normal);
                    }
                }

                actionBarHandler mcustomNav = new actionBarHandler(this);

                // getList is async void, so OnCreate returns before the results arrive. The dialog
                // stays up until getList or displayOthers hides it.
                getList();
            }
            else
            {
                _progDialog.Hide();
                ir.showMsgInternet(this);
            }
        }
        public override void OnBackPressed()
        {
            // Each lifecycle override calls the base method first, then the matching hook on a new
            // resumeService instance.
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }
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

        private async void getList()
        {
            // Single quotes are doubled in both values before posting, so a'b is sent as a''b.
            var parameters = new Dictionary<string, string> { { "generalType", generalType.Replace("'", "''") }, { "category", category.Replace("'", "''") } };

            IEnumerable<cfGeneralSearchItems_json> jsonPropSpotIE;
            try
            {
                // Posts the two values to cfgeneralsearchapi through the client held by
                // splashActivity, and deserializes the reply into the DataContract rows.
                jsonPropSpotIE = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfGeneralSearchItems_json>>("cfgeneralsearchapi", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                // On any failure the dialog is hidden and the method returns. searchItemsList then
                // keeps its previous value and no grid is built.
                _progDialog.Hide();
                return;
            }

            this.searchItemsList = new List<cfGeneralSearchItems>();

            // Count() and ElementAt(i) walk the sequence by index. An exception while copying a
            // row stops the loop, and the rows already added are kept.
            for (int i = 0; i < jsonPropSpotIE.Count(); i++)
            {
                try
                {
                    cfGeneralSearchItems item = new cfGeneralSearchItems();
                    item.title = jsonPropSpotIE.ElementAt(i).title;
                    item.cnt = jsonPropSpotIE.ElementAt(i).cnt;

                    this.searchItemsList.Add(item);
                }
                catch
                {
                    break;
                }
            }

            // Reached only after a successful call. If the reply is empty, the grid is bound with
            // no cells.
            displayOthers();
        }
        private void displayOthers()
        {
            // Converts each result into the adapter's item type. contentName is the visible label,
            // and contentID keeps the bare title for the click handler.
            List<bedroomsList> gridItem = new List<bedroomsList>();

            foreach (cfGeneralSearchItems value in this.searchItemsList)
            {
                bedroomsList item = new bedroomsList();
                // For title A and cnt 3, the cell reads A (3).
                item.contentName = value.title + " (" + Convert.ToString(value.cnt) + ")";
                item.contentID = value.title;
                gridItem.Add(item);
            }

            listAdapterGeneralGrid = new customCfPropGridSearch(this, gridItem);

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;
            GridView gridView = FindViewById<GridView>(Resource.Id.gridSearch);
            // Sets the grid height to the screen's pixel height times the density, rounded by
            // adding 0.5 before the cast. For example, 800 pixels at density 1.5 gives (int)1200.5
            // = 1200.
            gridView.LayoutParameters.Height = (int)(height * density + 0.5f);
            gridView.Adapter = listAdapterGeneralGrid;
            gridView.ItemClick += gvSearchType_ItemClick;

            // The dialog is hidden last, after the adapter and click handler are in place.
            _progDialog.Hide();
        }
        void gvSearchType_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Fetches the item the adapter holds at the tapped position. Its contentID is the
            // plain title without the count suffix.
            var item = listAdapterGeneralGrid.GetItemAtPosition(e.Position);

            Android.Content.Intent intent = new Android.Content.Intent();
            intent.SetClass(this, typeof(classifiedsGeneralList));
            // Starts the listing screen with the NewTask flag set. Type and category are passed
            // unchanged, and the tapped title goes under the title key.
            intent.AddFlags(Android.Content.ActivityFlags.NewTask);
            intent.PutExtra("generalType", generalType);
            intent.PutExtra("category", category);
            intent.PutExtra("title", item.contentID);
            this.StartActivity(intent);
        }
    }
}
