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
        customCfPropGridSearch listAdapterGeneralGrid;
        private string generalType, category;
        private ProgressDialog _progDialog;

        public List<cfGeneralSearchItems> searchItemsList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CurrentPlatform.Init();

            SetContentView(Resource.Layout.classifiedsGeneralSearch);

            generalType = Intent.GetStringExtra("generalType");
            category = Intent.GetStringExtra("category");

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ir = new checkInternet();
            bool _isOnline = ir.isInetPerfect(this, "connectivity");

            if (_isOnline)
            {
                LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.relativelayout);
                TextView noItems = FindViewById<TextView>(Resource.Id.gridSearchFor);

                if (generalType == "pets")
                {
                    if (category == "Bird")
                    {
                        this.Title = "Search Birds";
                        noItems.SetText("View Birds", TextView.BufferType.Normal);
                    }
                    else if (category == "Dog")
                    {
                        this.Title = "Search Dogs";
                        noItems.SetText("View Dogs", TextView.BufferType.Normal);
                    }
                    else if (category == "Cat")
                    {
                        this.Title = "Search Cats";
                        noItems.SetText("View Cats", TextView.BufferType.Normal);
                    }
                    else if (category == "Rabbit")
                    {
                        this.Title = "Search Rabbits";
                        noItems.SetText("View Rabbits", TextView.BufferType.Normal);
                    }
                    else if (category == "Hamster")
                    {
                        this.Title = "Search Hamsters";
                        noItems.SetText("View Hampsters", TextView.BufferType.Normal);
                    }
                    else if (category == "Fish")
                    {
                        this.Title = "Search Fishes";
                        noItems.SetText("View Fishes", TextView.BufferType.Normal);
                    }
                    else if (category == "Pet_Supplies")
                    {
                        this.Title = "Search Pet Supplies";
                        noItems.SetText("View Pet Supplies", TextView.BufferType.Normal);
                    }
                }
                else if (generalType == "ser")
                {
                    if (category == "Household")
                    {
                        this.Title = "Search Household Services";
                        noItems.SetText("View Household Services", TextView.BufferType.Normal);
                    }
                    else if (category == "Health")
                    {
                        this.Title = "Search Health & Beauty";
                        noItems.SetText("View Health & Beauty", TextView.BufferType.Normal);
                    }
                }
                else if (generalType == "sal")
                {
                    if (category == "Electronics")
                    {
                        this.Title = "Search Electronics";
                        noItems.SetText("View Electronics", TextView.BufferType.Normal);
                    }
                    else if (category == "Furniture")
                    {
                        this.Title = "Search Furnitures";
                        noItems.SetText("View Furnitures", TextView.BufferType.Normal);
                    }
                    else if (category == "Household")
                    {
                        this.Title = "Search Households";
                        noItems.SetText("View Households", TextView.BufferType.Normal);
                    }
                    else if (category == "Baby/Kids Item")
                    {
                        this.Title = "Search Baby/Kids Items";
                        noItems.SetText("View Baby/Kids Items", TextView.BufferType.Normal);
                    }
                    else if (category == "Computer")
                    {
                        this.Title = "Search Computers";
                        noItems.SetText("View Computers", TextView.BufferType.Normal);
                    }
                    else if (category == "Mobile")
                    {
                        this.Title = "Search Mobiles";
                        noItems.SetText("View Mobiles", TextView.BufferType.Normal);
                    }
                    else if (category == "CDs/DVDs")
                    {
                        this.Title = "Search CDs/DVDs";
                        noItems.SetText("View CDs/DVDs", TextView.BufferType.Normal);
                    }
                    else if (category == "Books")
                    {
                        this.Title = "Search Books";
                        noItems.SetText("View Books", TextView.BufferType.Normal);
                    }
                    else if (category == "Clothing")
                    {
                        this.Title = "Search Clothing";
                        noItems.SetText("View Clothing", TextView.BufferType.Normal);
                    }
                    else if (category == "General")
                    {
                        this.Title = "Search General";
                        noItems.SetText("View General", TextView.BufferType.Normal);
                    }
                }

                actionBarHandler mcustomNav = new actionBarHandler(this);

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
            var parameters = new Dictionary<string, string> { { "generalType", generalType.Replace("'", "''") }, { "category", category.Replace("'", "''") } };

            IEnumerable<cfGeneralSearchItems_json> jsonPropSpotIE;
            try
            {
                jsonPropSpotIE = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfGeneralSearchItems_json>>("cfgeneralsearchapi", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                _progDialog.Hide();
                return;
            }

            this.searchItemsList = new List<cfGeneralSearchItems>();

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

            displayOthers();
        }
        private void displayOthers()
        {
            List<bedroomsList> gridItem = new List<bedroomsList>();

            foreach (cfGeneralSearchItems value in this.searchItemsList)
            {
                bedroomsList item = new bedroomsList();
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
            gridView.LayoutParameters.Height = (int)(height * density + 0.5f);
            gridView.Adapter = listAdapterGeneralGrid;
            gridView.ItemClick += gvSearchType_ItemClick;

            _progDialog.Hide();
        }
        void gvSearchType_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var item = listAdapterGeneralGrid.GetItemAtPosition(e.Position);

            Android.Content.Intent activity = new Android.Content.Intent();
            activity.SetClass(this, typeof(classifiedsGeneralList));
            activity.AddFlags(Android.Content.ActivityFlags.NewTask);
            activity.PutExtra("generalType", generalType);
            activity.PutExtra("category", category);
            activity.PutExtra("title", item.contentID);
            this.StartActivity(activity);
        }
    }
}
