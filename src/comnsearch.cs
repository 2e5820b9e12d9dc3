/*
 * Shows a pick list of areas or starting letters for a shop, nightlife or spa listing, and hands
 * the chosen value back to that listing screen. Callers set the static searchType, searchsubType
 * and searchField before starting the activity. OnCreate saves the listing's paging counters,
 * getList reads the listing's current filters from its static fields and posts them to the
 * searchcomnapi API, and displayList fills the ListView and the ad banner. A row tap writes the
 * value into the listing's static filter and starts it, while Back restores the saved counters and
 * filters. companyDocsBrowser and its WebViewClient show a URL and open each followed link as a
 * new screen of their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Microsoft.WindowsAzure.MobileServices;

using System.Runtime.Serialization;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using System.Net.Http;

using Android.Net;
using Android.Telephony;

using Android.Webkit;
using Android.Graphics.Drawables;


namespace mitaVo
{
    /// <summary>
    /// Inputs reach this activity through static fields rather than intent extras. They must be set
    /// before StartActivity and are shared by every instance.
    /// </summary>
    [Activity(Label = "Search")]
    public class comnsearch : Activity
    {
        /// <summary>
        /// Paging counters of listCount as they were when the search opened. OnBackPressed puts
        /// them back after OnCreate has zeroed them.
        /// </summary>
        static public int lastStartCount;
        static public int lastEndCount;

        /// <summary>
        /// Filter values read in getList from the listing screen, with null turned into an empty
        /// string. OnBackPressed writes area, alpha and type back into the matching listing class.
        /// </summary>
        static public string lastArea;
        static public string lastCuisine;
        static public string lastAlpha;
        static public string lastType;

        /// <summary>
        /// Section ("SHOP", "NIGHTLIFE" or "SPA"), subsection (such as "Malls" or "Fashion") and
        /// field ("area" or "alpha"). Together they pick which static filters are read, which
        /// header row is shown and which screen a row opens.
        /// </summary>
        public static string searchType;
        public static string searchsubType;
        public static string searchField;

            private List<shop_DepartmentStores> searchshopDept;
            /// <summary>
            /// Items from the last API reply, one per row after the header row.
            /// </summary>
            private List<search> searchList;
            private List<nightlife> searchnight;
			/// <summary>
			/// Shown in OnCreate and hidden either by displayList or by getList when the request
			/// fails.
			/// </summary>
			private ProgressDialog _progDialog;

            private eoSearchCustomLayout listAdapter;
            /// <summary>
            /// Created fresh in OnCreate and filled once by displayList, so rows never carry over
            /// from an earlier search.
            /// </summary>
            private List<eoSearchList> _contentList;
        
            //--: METHOD  : info
            //--: TYPE    : void subroutine
            //--: PURPOSE : When the back button is pressed. go to previous screen
        public override void OnBackPressed()
        {
            // The base call finishes the activity. The statics below are still set in this same
            // call, before the previous screen's lifecycle callbacks run.
            base.OnBackPressed();
            new resumeService(this).onBack();

            // Undoes the zeroing done in OnCreate and turns scroll loading back on, so the listing
            // resumes paging from where it was.
            listCount.startCount=lastStartCount;
            listCount.endCount=lastEndCount;
            listCount.enableAutoScrollLoad=true;


                // Each branch writes back to the same listing class that getList read from, so a
                // Back without choosing leaves the listing with the filters it had before.
                // Subtypes with no branch here, such as "shopcommon", keep their current values.
                if (searchType =="SHOP" ){
                   if (searchsubType =="Department Stores" ){
                        shopDeptStore.area =lastArea ;
                        shopDeptStore.alpha =lastAlpha ;
                    }else if (searchsubType =="Malls" ){
                        shopMallList.area =lastArea ;
                        shopMallList.alpha =lastAlpha ;
                    }else if ((searchsubType =="SMARTPHONE" )||(searchsubType =="Books" )||(searchsubType =="Top-Shopping" )||(searchsubType =="Fashion" )||(searchsubType =="Moreshop"        )  ){
                        shopCommonList.area =lastArea ;
                        shopCommonList.alpha =lastAlpha ;
                    }else if ((searchsubType =="Super Markets" ) ){
                        shopSuperMktList.area =lastArea ;
                        shopSuperMktList.alpha =lastAlpha ;
                    }

                }else if (searchType =="NIGHTLIFE" ){
                    nightLifeList.area =lastArea ;
                    nightLifeList.alpha =lastAlpha;
                    nightLifeList.nightLifeHeadType  =lastType;
                }else if (searchType =="SPA" ){
                    spaFitList.area =lastArea ;
                    spaFitList.alpha =lastAlpha;
                    spaFitList.hoteltype=lastType;
                }

        }
            //--: METHOD  : info
            //--: TYPE    : void subroutine
            //--: PURPOSE : called when screen is created. Option to call onBackPressed
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ///ACTION
            var acHeader = new actionBarHandler(this);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.searchcomnscreen);
            // The spinner stays up until displayList finishes or getList catches an error.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Every lifecycle step of this activity is reported to a new resumeService bound to
            // it.
            new resumeService(this).onCreate();


            //store current values till back
            lastStartCount=listCount.startCount;
            lastEndCount=listCount.endCount;
            


            // Zeroes the shared counters while the search is open. OnBackPressed restores the
            // values saved just above.
            listCount.startCount=0;
            listCount.endCount=0;


            _contentList = new List<eoSearchList>();

            //Set screen
            if (searchType=="SHOP"){
                // Only these three sections trigger a load. For any other searchType no rows are
                // shown.
                getList();
            }else if (searchType=="NIGHTLIFE"){
                getList();
            }else if (searchType=="SPA"){
                getList();
            }



        }

        /// <summary>
        /// Gets the search items from the cloud api and displays them.
        /// </summary>
        private async void getList(){
             // getList is async void, so OnCreate returns at once and the list appears when the
             // API call completes. Nothing awaits it, so failures inside the try are handled by
             // its own catch.
             var searchsubTypeVAL ="";
                    var searchareaVAL="";
                    var searchcuisineVAL="";
                    var searchalphaVAL="";
                    var searchtypeVAL="";




                // Reads the listing's current filters from the static fields of the class that
                // matches the section and subsection. Among shop subtypes, only the common-list
                // ones send a type, and only Fashion, Moreshop and shopcommon send stype in the
                // cuisine slot. Nightlife and spa always send their type.
                if (searchType =="SHOP" ){
                    if (searchsubType =="Department Stores" ){
                        searchareaVAL =shopDeptStore.area   ;
                        searchalphaVAL =shopDeptStore.alpha  ;
                    }else if (searchsubType =="Malls" ){
                        searchareaVAL =shopMallList.area  ;
                        searchalphaVAL =shopMallList.alpha ;
                    }else if (searchsubType =="SMARTPHONE" ){
                        searchareaVAL =shopCommonList.area ;
                        searchalphaVAL =shopCommonList.alpha ;
                        searchtypeVAL =shopCommonList.filterType ;
                    }else if (searchsubType =="Books" ){
                        searchareaVAL =shopCommonList.area ;
                        searchalphaVAL =shopCommonList.alpha ;
                        searchtypeVAL =shopCommonList.filterType ;
                    }else if (searchsubType =="Top-Shopping" ){
                        searchareaVAL =shopCommonList.area ;
                        searchalphaVAL =shopCommonList.alpha ;
                        searchtypeVAL =shopCommonList.filterType ;
                    }else if (searchsubType =="Fashion" ){
                        searchareaVAL =shopCommonList.area ;
                        searchalphaVAL =shopCommonList.alpha ;
                        searchtypeVAL =shopCommonList.filterType ;
                        searchcuisineVAL =shopCommonList.stype ;
                    }else if (searchsubType =="Moreshop" ){
                        searchareaVAL =shopCommonList.area ;
                        searchalphaVAL =shopCommonList.alpha ;
                        searchtypeVAL =shopCommonList.filterType ;
                        searchcuisineVAL =shopCommonList.stype ;
                    }else if (searchsubType =="Super Markets" ){
                        searchareaVAL =shopSuperMktList.area ;
                        searchalphaVAL =shopSuperMktList.alpha ;
                    }else if (searchsubType =="shopcommon" ){
                        searchareaVAL =shopCommonList.area ;
                        searchalphaVAL =shopCommonList.alpha ;
                        searchtypeVAL =shopCommonList.filterType ;
                        searchcuisineVAL =shopCommonList.stype ;
                    }
                }else if (searchType =="NIGHTLIFE" ){
                        searchareaVAL =nightLifeList.area ;
                        searchalphaVAL =nightLifeList.alpha ;
                        searchtypeVAL =nightLifeList.nightLifeType ;
                }else if (searchType =="SPA" ){
                        searchareaVAL =spaFitList.area ;
                        searchalphaVAL =spaFitList.alpha ;
                        searchtypeVAL =spaFitList.hoteltype ;
                }
                   // Turns nulls into empty strings so the Replace calls below cannot throw and
                   // the API receives every key. The shared statics searchType, searchsubType and
                   // searchField are also changed in place.
                   if (string.IsNullOrEmpty(searchType)) {searchType="";}
                   if (string.IsNullOrEmpty(searchsubType)) {searchsubType="";}
                   if (string.IsNullOrEmpty(searchField)) {searchField="";}

                   if (string.IsNullOrEmpty(searchareaVAL)) {searchareaVAL="";}
                   if (string.IsNullOrEmpty(searchcuisineVAL)) {searchcuisineVAL="";}
                   if (string.IsNullOrEmpty(searchalphaVAL)) {searchalphaVAL="";}
                   if (string.IsNullOrEmpty(searchtypeVAL)) {searchtypeVAL="";}

            
                // Saved before the request is made, so Back restores them even if the request
                // fails.
                lastArea =searchareaVAL ;
                lastCuisine =searchcuisineVAL ;
                lastAlpha =searchalphaVAL ;
                lastType =searchtypeVAL ;
                		
                   // Each single quote is doubled before sending; for example, Men's becomes
                   // Men''s. The keys are the parameter names the API receives.
                   Dictionary<string,string> inputJson = new Dictionary<string, string>()
 				{
                    {"section" , searchType.Replace("'","''")},
                    {"subsection" , searchsubType.Replace("'","''")},
                    {"searchtype" , searchField.Replace("'","''")},

                    {"searcharea" , searchareaVAL.Replace("'","''")},
                    {"searchcuisine" , searchcuisineVAL.Replace("'","''")},
                    {"searchalpha" , searchalphaVAL.Replace("'","''")},
                    {"type" , searchtypeVAL.Replace("'","''")}
 				};



             try {
				// Posts the dictionary to the searchcomnapi custom API through the shared client
				// kept on splashActivity, and reads the JSON reply as a sequence of
				// searchcomn_json.
				var _azureList  = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<searchcomn_json>>("searchcomnapi", System.Net.Http.HttpMethod.Post, inputJson);


                    // Copies each searchItem in reply order. An empty reply gives an empty
                    // searchList, so only the header row is shown.
                    searchList =new List<search>();
                        var count=_azureList.Count();
                        for (int i = 0; i < count; i++){
                                search newList= new search();
                                    newList.searchItem=_azureList.ElementAt(i).searchItem;
                            searchList.Add(newList);
                        }


                // Builds the rows and the banner, and hides the spinner.
                displayList();

            }  // end try
			catch (Exception e){
				 // On failure the error is only logged and the spinner hidden. displayList is not
				 // reached, so the list view gets no adapter.
				 System.Console.WriteLine("////Error:" + e.Message);
				 _progDialog.Hide();
				
            }//end catch

        }


            //--: METHOD  : info
            //--: TYPE    : void subroutine
            //--: PURPOSE : Displays the list  and the banner
        private void displayList(){

            // Every branch follows one pattern: a header row ("Area - All" when searchField is
            // "area", "A - Z" when it is "alpha"), then one row per item in searchList. For
            // example, an area search that returns three areas gives four rows. A field other than
            // those two adds nothing, except for an unlisted shop subtype.
            if (searchType=="SHOP"){
                // Department Stores and Super Markets build rows the same way. Only the click
                // handler tells them apart.
                if (searchsubType=="Department Stores" ||searchsubType=="Super Markets" ){
                    if (searchField=="area"){
                        var newList= new eoSearchList();
                            newList.contentName="Area - All";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                    }else if (searchField=="alpha"){
                        var newList= new eoSearchList();
                            newList.contentName="A - Z";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                    }
                }else if (searchsubType=="SMARTPHONE" 
                    ||searchsubType=="Books" 
                    ||searchsubType=="Top-Shopping"
                    ||searchsubType=="Fashion"
                    ||searchsubType=="Moreshop"
                    ||searchsubType=="shopcommon"
                    ){
                    if (searchField=="area"){
                        var newList= new eoSearchList();
                            newList.contentName="Area - All";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                    }else if (searchField=="alpha"){
                        var newList= new eoSearchList();
                            newList.contentName="A - Z";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                    }
                }else if (searchsubType=="Malls"){
                    if (searchField=="area"){
                        var newList= new eoSearchList();
                            newList.contentName="Area - All";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                    }else if (searchField=="alpha"){
                        var newList= new eoSearchList();
                            newList.contentName="A - Z";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                    }
                }else {
                         // Unlisted SHOP subtypes land here and get the area header whatever
                         // searchField holds.
                         var newList= new eoSearchList();
                            newList.contentName="Area - All";
                            _contentList.Add(newList);

                            foreach (var item in searchList){
                                newList= new eoSearchList();
                                    newList.contentName=item.searchItem;
                                _contentList.Add(newList);
                             }
                }



            }else if (searchType=="NIGHTLIFE"){

                // Nightlife and spa ignore the subtype when building rows. It only matters in the
                // click handler.
                if (searchField=="area"){
                    var newList= new eoSearchList();
                        newList.contentName="Area - All";
                        _contentList.Add(newList);
    
                        foreach (var item in searchList){
                            newList= new eoSearchList();
                                newList.contentName=item.searchItem;
                            _contentList.Add(newList);
                         }
                }else if (searchField=="alpha"){
                    var newList= new eoSearchList();
                        newList.contentName="A - Z";
                        _contentList.Add(newList);

                        foreach (var item in searchList){
                            newList= new eoSearchList();
                                newList.contentName=item.searchItem;
                            _contentList.Add(newList);
                         }
                }
            }else if (searchType=="SPA"){
                if (searchField=="area"){
                    var newList= new eoSearchList();
                        newList.contentName="Area - All";
                        _contentList.Add(newList);

                        foreach (var item in searchList){
                            newList= new eoSearchList();
                                newList.contentName=item.searchItem;
                            _contentList.Add(newList);
                         }
                }else if (searchField=="alpha"){
                    var newList= new eoSearchList();
                        newList.contentName="A - Z";
                        _contentList.Add(newList);

                        foreach (var item in searchList){
                            newList= new eoSearchList();
                                newList.contentName=item.searchItem;
                            _contentList.Add(newList);
                         }
                }

            }
    
            // The adapter wraps _contentList, and taps go to _listView_ItemClick, which reads rows
            // back by position. Tapping the header row therefore passes the header text itself.
            listAdapter = new eoSearchCustomLayout(this, _contentList);
            var _listView = FindViewById<ListView>(Resource.Id.searchlistView);
            _listView.Adapter = listAdapter;
                _listView.ItemClick += _listView_ItemClick;    
            ////info:end: display search list on listview

            ////info:start: banner
            //// BANNER
            string _screenLoc="eosearch";
            // tabBanner decides which of the two banner show methods runs.
            bool tabBanner =false;
            var _eoListWebView = FindViewById<WebView>(Resource.Id.AdBannerView);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            var width = metrics.WidthPixels;
            var height= metrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            // Converts 90 density-independent pixels to physical pixels and rounds; for example,
            // density 2.0 gives (int)180.5 = 180.
            _eoListWebView.LayoutParameters.Height = (int)(90 * density + 0.5f); // Changed the Height
            // A low-density screen of at least 700 by 950 pixels gets the tablet banner at a fixed
            // 160 pixels; for example, density 1.0 at 800 x 1280.
            if ((density < 1.5f )&&(width>=700 )&&(height >=950)){
                tabBanner=true;
                _eoListWebView.LayoutParameters.Height = 160; // Changed the Height
            }
            // The link for the "eosearch" location is requested before either show method is
            // called.
            var BANNER =new adBannerHandler();
            BANNER.getAdbannerlink(_screenLoc);
            var _webBannerLink =adBannerHandler.bannerLinkURL ;
            if(tabBanner){
                BANNER.showTabAdBanner( this, _eoListWebView,_screenLoc );
            }else{
                BANNER.showAdBanner( this, _eoListWebView,_screenLoc );
            }
            ////info:end: banner
         
          
            _progDialog.Hide();
        }

	
            //--: METHOD  : info
            //--: TYPE    : void subroutine
            //--: PURPOSE : click function for each item in the list
		        void _listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {

            // The tapped row's contentName becomes the filter value handed to the listing screen.
            var row  = listAdapter.GetItemAtPosition(e.Position);

                    //move to the next list screen
                    var passingNewIntent = new Intent();
                        //this counters thw onResume calling the activity again.
                        passingNewIntent.AddFlags(ActivityFlags.NewTask);

                    // Each branch names the listing class to open, passes the row text as an
                    // extra, and writes it into that class's static area or alpha field, as chosen
                    // by searchField. The other filter field is left unchanged.
                    if (searchType =="SHOP" ){
                            if (searchsubType =="Department Stores" ){
                                 if (searchField =="area"){
                                    passingNewIntent.SetClass(this, typeof(shopDeptStore));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName );
                                    shopDeptStore.area =row.contentName ;
                                }else if (searchField =="alpha"){
                                    passingNewIntent.SetClass(this, typeof(shopDeptStore));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName);
                                    shopDeptStore.alpha =row.contentName ;
                                }
                            }else if (searchsubType =="Super Markets" ){
                                 if (searchField =="area"){
                                    passingNewIntent.SetClass(this, typeof(shopSuperMktList));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName );
                                    shopSuperMktList.area =row.contentName ;
                                }else if (searchField =="alpha"){
                                    passingNewIntent.SetClass(this, typeof(shopSuperMktList));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName);
                                    shopSuperMktList.alpha =row.contentName ;
                                }
                            }else if ((searchsubType =="SMARTPHONE" )
                                     ||(searchsubType =="Books" )
                                     ||(searchsubType =="Top-Shopping" )
                                     ||(searchsubType =="Fashion" )
                                     ||(searchsubType =="Moreshop" )
                                     ||(searchsubType =="shopcommon" )   ){
                                 if (searchField =="area"){
                                    passingNewIntent.SetClass(this, typeof(shopCommonList));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName);
                                    shopCommonList.area =row.contentName ;
                                }else if (searchField =="alpha"){
                                    passingNewIntent.SetClass(this, typeof(shopCommonList));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName);
                                    shopCommonList.alpha =row.contentName ;
                                }
                            }else if (searchsubType =="Malls" ){
                                 if (searchField =="area"){
                                    passingNewIntent.SetClass(this, typeof(shopMallList));
                                    passingNewIntent.PutExtra("searchArea",    row.contentName);
                                    shopMallList.area =row.contentName ;
                                 }else if (searchField =="alpha"){
                                    passingNewIntent.SetClass(this, typeof(shopMallList));
                                    // For Malls the letter travels as "searchAlpha", while the
                                    // other shop subtypes send both kinds of choice as
                                    // "searchArea".
                                    passingNewIntent.PutExtra("searchAlpha",   row.contentName);
                                    shopMallList.alpha =row.contentName ;
                                }
                            }
                    }else if (searchType =="NIGHTLIFE" ){
                        // Empties nightLifeList's static result list, when one exists, before the
                        // new filter is set.
                        if (nightLifeList._azureList  != null){ nightLifeList._azureList .Clear();}

                            if (searchField =="area"){
                                passingNewIntent.SetClass(this, typeof(nightLifeList));
                                passingNewIntent.PutExtra("searchArea",    row.contentName);
                                // Nightlife passes the subtype as both type and heading, under
                                // "nightLifeType"/"nightlifeHeadType" for area and
                                // "Type"/"Heading" for alpha.
                                passingNewIntent.PutExtra("nightLifeType",      searchsubType  );
                                passingNewIntent.PutExtra("nightlifeHeadType",  searchsubType  );
                                nightLifeList.area =row.contentName ;
                            }else if (searchField =="alpha"){
                                passingNewIntent.SetClass(this, typeof(nightLifeList));
                                passingNewIntent.PutExtra("searchAlpha",   row.contentName);
                                passingNewIntent.PutExtra("Type",           searchsubType );
                                passingNewIntent.PutExtra("Heading",        searchsubType  );
                                nightLifeList.alpha =row.contentName ;
                            }
                    }else if (searchType =="SPA" ){
                        // Empties spaFitList's static result list, when one exists, before the new
                        // filter is set.
                        if (spaFitList._azureList  != null){ spaFitList._azureList .Clear();}

                            if (searchField =="area"){
                                passingNewIntent.SetClass(this, typeof(spaFitList));
                                passingNewIntent.PutExtra("searchArea",    row.contentName);
                                passingNewIntent.PutExtra("Type",          searchsubType  );
                                passingNewIntent.PutExtra("Heading",       searchsubType  );
                                spaFitList.area =row.contentName ;
                            }else if (searchField =="alpha"){
                                passingNewIntent.SetClass(this, typeof(spaFitList));
                                passingNewIntent.PutExtra("searchAlpha",   row.contentName);
                                passingNewIntent.PutExtra("Type",          searchsubType  );
                                passingNewIntent.PutExtra("Heading",       searchsubType  );
                                spaFitList.alpha =row.contentName ;
                            }
                    }

                // This search activity is not finished here. Its restoring OnBackPressed runs only
                // if the user returns to it and presses Back.
                StartActivity(passingNewIntent);

            } /// End: _listView_ItemClick


		/// <summary>
		/// Each lifecycle step runs the base call first, then reports to a new resumeService for
		/// this activity.
		/// </summary>
		protected override void OnPause() {
			base.OnPause();
			new resumeService(this).onPause();
		} /// End: OnPause

		protected override void OnStop() {
			base.OnStop();
			new resumeService(this).onStop();

		}/// End: OnStop
		protected override void OnResume(){
			base.OnResume();
			new resumeService(this).onResume();
		}/// End: OnResume

    }



#region Get List
    /// ***********************************
    /// Functions for GET CONTENTS LIST
    /// ***********************************
	[DataContract (Name = "searchcomnapi")]
	public class searchcomn_json {
		  /// <summary>
		  /// Each element of the API reply fills this field from its searchItem property, and it
		  /// becomes one row's text.
		  /// </summary>
		  [DataMember (Name = "searchItem")]
		  public string searchItem;
	}

#endregion /// Functions for GET CONTENTS LIST



    /// Class to open a web page in its own screen

    [Activity(Label = "")]
     public class companyDocsBrowser : Activity{
 
        /// <summary>
        /// Shown in OnCreate and hidden by the WebViewClient when a page finishes loading.
        /// </summary>
        private ProgressDialog _progressDialog;

        ///*********************************///
        /// <summary>
        /// Method called when first loaded
        /// </summary>
        /// <param name="bundle"></param>
        ///*********************************///
        protected override void OnCreate(Bundle bundle){

            // Window features must be requested before any content is set, so this comes before
            // base.OnCreate and SetContentView.
            RequestWindowFeature(WindowFeatures.Progress);


            base.OnCreate(bundle);

            new resumeService(this).onCreate();
     
            // The address comes from the "url" extra, which the WebViewClient below also sets when
            // it opens a followed link.
            string url = this.Intent.GetStringExtra("url");  
            
            _progressDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,activitySpinner._loadingText, true);
            

            // The WebView is built in code rather than from a layout. Scripts and zoom are on, and
            // wide pages are scaled to fit the screen width.
            var _mywebview=new Android.Webkit.WebView(this);
                _mywebview.Settings.JavaScriptEnabled = true;
                _mywebview.Settings.SetSupportZoom(true);
                _mywebview.Settings.LoadWithOverviewMode = true;
                _mywebview.Settings.UseWideViewPort = true;


                _mywebview.LoadUrl(url);
                _mywebview.SetWebViewClient(new companyDocsBrowserWebViewClient(this, _progressDialog));

            SetContentView(_mywebview);

        
        } /// End: OnCreate**/

		/// <summary>
		/// Reports lifecycle steps the same way as comnsearch.
		/// </summary>
		protected override void OnPause() {
			base.OnPause();
            new resumeService(this).onPause();
		}

		protected override void OnResume() {
			base.OnResume();
             new resumeService(this).onResume();
		}
		public override void OnBackPressed() {
			base.OnBackPressed();
			new resumeService(this).onBack();
		}
		protected override void OnStop() {
			base.OnStop();
			new resumeService(this).onStop();
		}

  }/// End: Class companyDocsBrowser



   /// <summary>
   /// Links inside a page are not followed in place. Each one opens a new companyDocsBrowser
   /// screen, and every finished page updates the title and hides the spinner.
   /// </summary>
   public class companyDocsBrowserWebViewClient : WebViewClient{
 
     Activity context;
     private ProgressDialog _progDialog;//
    
     /// <summary>
     /// Keeps the owning activity, for its title and the animation context, and the spinner this
     /// client must hide.
     /// </summary>
     public  companyDocsBrowserWebViewClient(Activity context, ProgressDialog _progressDialog){
         this.context = context;
         this._progDialog = _progressDialog;
    
     }


    ///*********************************///
    /// <summary>
    /// Opens the link in a new browser screen
    /// </summary> 
    /// <param name="view"></param>
    /// <param name="url"></param>
    ///*********************************///

       public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url){
         // Slides the current page out to the right as the new screen opens.
         Android.Views.Animations.Animation exitToRight = Android.Views.Animations.AnimationUtils.LoadAnimation(context, Android.Resource.Animation.SlideOutRight);
			view.StartAnimation(exitToRight);

         Intent myIntent =new Intent();
             myIntent.SetClass(view.Context, typeof(companyDocsBrowser));
             myIntent.AddFlags(ActivityFlags.NewTask);
             myIntent.PutExtra("url", url);
         view.Context.StartActivity(myIntent);
          // Returning true stops this WebView from loading the link itself.
          return true;
       }   

        public override void OnPageFinished(Android.Webkit.WebView view, string url){
             // The activity title follows the loaded page's title. The spinner is hidden on every
             // finished page, not only the first.
             context.Title = view.Title;
			_progDialog.Hide();
        }//End OnPageFinished
    
    } //End: Class companyDocsBrowserWebViewClient

}
