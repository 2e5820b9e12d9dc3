using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "See Dubai")]
    public class shopCommonCategoryList : Activity
    {
        customShoppingAdapter listAdapter;
        private ProgressDialog _progDialog;

        public static List<shop_CommonCategory> _azureList;
        public List<shop_CommonCategory> commonList;

        public List<allShoppingList> _contentName;
        public allShoppingList rsNames;
        public static string filterType ;
        public static string stype;
        public static string cID;
        public static string tempID;
        public static string area;
        public static string showLandmark;
        private string btnAreaText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.Shopping2Col);

            TableLayout tableView = FindViewById<TableLayout>(Resource.Id.tableLayoutSuperParent);
            TableRow row4 = FindViewById<TableRow>(Resource.Id.tableRowBanner);


            tableView.RemoveView(row4);

            filterType = Intent.GetStringExtra("filterType");
            area = Intent.GetStringExtra("searchArea");
            stype = Intent.GetStringExtra("shopType");
            cID = Intent.GetStringExtra("contentID");
            tempID = Intent.GetStringExtra("tempID");
            showLandmark = Intent.GetStringExtra("showLandmark");
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            if (filterType == null || filterType == "")
            {
                this.Title = "Fashion Boulevard";
                filterType = "Category";
                cID = "0";
            }
            else if (filterType == "Fashion")
            {
                this.Title = "Fashion Boulevard";
                cID = "0";
            }
            else if (filterType == "SMARTPHONE")
                this.Title = "Smart Phones";
            else if (filterType == "HOMEAPP")
                this.Title = "Home Appliances";
            else if (filterType == "ELECT")
                this.Title = "Electronics";
            else if (filterType == "Moreshop")
            {
                this.Title = "More Shopping";
                cID = "0";
            }
            else
            {
                this.Title = "Shopping List";
            }

            new actionBarHandler(this);
            checkInternet checkinternet = new checkInternet();
            if (checkinternet.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                if (area == null || area == "")
                {
                    getList();
                }
                else
                {
                    displayList();
                }

            }
            else
            {
                _progDialog.Hide();
                checkinternet.showMsgInternet(this);
            }

        }

        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>() { { "cid", cID }, { "section", filterType.Replace("'", "''") } };
            IEnumerable<shop_CommonCategory> checkMemCount;
            try
            {
                checkMemCount = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("shopcommoncategoryapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            if (checkMemCount.Count() == 0)
                listCount.enableAutoScrollLoad = false;
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            commonList = new List<shop_CommonCategory>();
            checkMemCount = checkMemCount.Skip((listCount.startCount > 0 && _azureList != null) ? _azureList.Count : 0).ToList();
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    shop_CommonCategory cc = new shop_CommonCategory();
                    cc.ID = checkMemCount.ElementAt(i).ID;
                    cc.compId = checkMemCount.ElementAt(i).compId;
                    cc.ShopTitle = checkMemCount.ElementAt(i).ShopTitle;
                    cc.ShopLogo = checkMemCount.ElementAt(i).ShopLogo;
                    cc.shopdesc = checkMemCount.ElementAt(i).shopdesc;
                    cc.shopcontact = checkMemCount.ElementAt(i).shopcontact;
                    cc.shopfulldesc = checkMemCount.ElementAt(i).shopfulldesc;
                    cc.hours = checkMemCount.ElementAt(i).hours;
                    cc.deals = checkMemCount.ElementAt(i).deals;
                    cc.Location = checkMemCount.ElementAt(i).Location;
                    cc.shoparea = checkMemCount.ElementAt(i).shoparea;
                    cc.contenttelno = checkMemCount.ElementAt(i).contenttelno;
                    cc.contentfaxno = checkMemCount.ElementAt(i).contentfaxno;
                    cc.shopemail = checkMemCount.ElementAt(i).shopemail;
                    cc.shopaltemail = checkMemCount.ElementAt(i).shopaltemail;
                    cc.shopGmapframe = checkMemCount.ElementAt(i).shopGmapframe;
                    cc.IsClient = checkMemCount.ElementAt(i).IsClient;
                    cc.IsVerified = checkMemCount.ElementAt(i).IsVerified;
                    cc.priorityno = checkMemCount.ElementAt(i).priorityno;
                    cc.sideadImage = checkMemCount.ElementAt(i).sideadImage;
                    cc.adimage = checkMemCount.ElementAt(i).adimage;
                    cc.IsMobClient = checkMemCount.ElementAt(i).IsMobClient;
                    cc.Mob_priorityno = checkMemCount.ElementAt(i).Mob_priorityno;
                    cc.appRestImageurl = checkMemCount.ElementAt(i).appRestImageurl;
                    cc.locLat = checkMemCount.ElementAt(i).locLat;
                    cc.locLong = checkMemCount.ElementAt(i).locLong;

                    cc.shopkeyword = checkMemCount.ElementAt(i).shopkeyword;
                    cc.shopdescription = checkMemCount.ElementAt(i).shopdescription;
                    cc.shopweb = checkMemCount.ElementAt(i).shopweb;
                    cc.postalcode = checkMemCount.ElementAt(i).postalcode;


                    cc.bannerlinkurl = checkMemCount.ElementAt(i).bannerlinkurl;

                    commonList.Add(cc);
                }
                catch (Exception eX)
                {
                    Console.WriteLine(eX.ToString());
                    break;
                }
            }

            if (listCount.startCount > 0)
                _azureList.AddRange(commonList);
            else
                _azureList = commonList;


            commonList = new List<shop_CommonCategory>();
            displayList();
        }

        private void displayList()
        {
            if (area == null || area == "" || area == "Area-All")
            {
                commonList = _azureList;
            }
            else
            {
                commonList = _azureList.Where(x => x.shoparea == area).ToList();
            }

            #region Add Item Lists
            _contentName = new List<allShoppingList>();
            allShoppingList rowContentName = new allShoppingList();
            foreach (shop_CommonCategory drRow in commonList)
            {
                rowContentName = new allShoppingList();
                rowContentName.contentName = drRow.ShopTitle;
                rowContentName.contentID = Convert.ToString(drRow.compId);
                rowContentName.restIcon = splashActivity.fileServerURL + drRow.appRestImageurl;
                rowContentName.dealsText = drRow.shoparea;
                _contentName.Add(rowContentName);
            }

            #endregion

            listAdapter = new customShoppingAdapter(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.listShopping);
            listView.Adapter = listAdapter;
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
                listView.SetSelection(listCount.startCount - 1);
            //ADD BANNER        
            string adBannerCode = "BAN9"; bool adBannerDisable = false;
            WebView content_ad = FindViewById<WebView>(Resource.Id.content_ad);
            var metrics = Resources.DisplayMetrics;
            var widthInPx = metrics.WidthPixels;
            var heightInPx = metrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            content_ad.LayoutParameters.Height = (int)(90 * density + 0.5f);
            if (density < 1.5)
            {
                if (widthInPx >= 700 && heightInPx >= 950)
                {
                    adBannerDisable = true;
                    content_ad.LayoutParameters.Height = 160;
                }
            }
            adBannerHandler adhandler = new adBannerHandler();
            adhandler.getAdbannerlink(adBannerCode);
            var URLBanner = adBannerHandler.bannerLinkURL;
            if (adBannerDisable)            
                adhandler.showTabAdBanner(this, content_ad, adBannerCode);
            else         
                adhandler.showAdBanner(this, content_ad, adBannerCode);

            _progDialog.Hide();
        }

        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            allShoppingList rowListView = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            new loadingAsyncClass(this, activitySpinner._loadingText).Execute();
            intent.SetClass(this, typeof(shopCommonList));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("shopType", rowListView.contentName);
            intent.PutExtra("filterType", filterType);
            intent.PutExtra("area", "");
            shopCommonList.stype = rowListView.contentName;
            shopCommonList.filterType = filterType;
            shopCommonList.area = "";
            shopCommonList.alpha = "";
            StartActivity(intent);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("sectionType", "Shopping");
            StartActivity(intent);
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            new resumeService(this).onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }


    }
}
