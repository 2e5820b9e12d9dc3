/*
 * Shows a picker of area names or starting letters for one directory section, then opens that
 * section's list filtered by the chosen value. The screen that starts it sets the static
 * searchType, searchsubType and searchField first. OnCreate saves and zeroes the shared listCount
 * paging values. getList copies the target list's current area, alpha and content type into the
 * last* statics, posts them to the homegardensearchapi mobile service and hands the returned items
 * to displayList, which builds the rows, wires the click handler, sizes the ad banner and hides
 * the spinner. A row click opens the matching list activity, and OnBackPressed writes the saved
 * values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using Android.Webkit;
using UrlImageViewHelper;
namespace mitaVo
{
	[Activity (Label = "Search")]			
	public class homeNGardenSearch : Activity
	{
		/// <summary>
		/// Spinner shown from OnCreate until displayList finishes or the service call fails; both
		/// paths call Hide on it.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Static inputs set before the activity starts: searchType picks the section,
		/// searchsubType the subsection inside homeNgarden or Education, and searchField ("area" or
		/// "alpha") decides which rows are built and which extra the tapped row fills.
		/// </summary>
		public static string searchType;
		/// <summary>
		/// May be null on entry; getList replaces null with an empty string before escaping it.
		/// </summary>
		public static string searchsubType;
		/// <summary>
		/// Must be non-null when getList runs, because Replace is called on it directly.
		/// </summary>
		public static string searchField;
		/// <summary>
		/// Adapter over _contentList; the click handler reads the tapped row back through it by
		/// position.
		/// </summary>
		private eoSearchCustomLayout listAdapter;
		/// <summary>
		/// Rows in display order: one catch-all row first, then one row per service item.
		/// </summary>
		private List<eoSearchList> _contentList;
		/// <summary>
		/// Service results as search objects, filled in getList and read by displayList.
		/// </summary>
		private List<search> searchList;
		/// <summary>
		/// listCount paging values as they stood when this screen opened, written back in
		/// OnBackPressed.
		/// </summary>
		public static int lastStartCount;
		public static int lastEndCount;
		/// <summary>
		/// Filters the target list held before the search, captured in getList and restored on
		/// back.
		/// </summary>
		public static string lastArea;
		public static string lastCuisine;
		public static string lastAlpha;
		public static string lastType;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			//Custom Action Bar
			new actionBarHandler (this);
			SetContentView (Resource.Layout.homngardensearchMain);
			// The spinner is shown before getList starts because the service call finishes later,
			// and displayList hides it once rows are ready.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			//Resume App
			new resumeService (this).onCreate ();

			/*--For Categories in activitities --*/
			lastStartCount = listCount.startCount;
			lastEndCount = listCount.endCount;
			// The counters are zeroed only after being saved above, so the list reached from here
			// pages from the start; OnBackPressed restores the saved pair.
			listCount.startCount = 0;
			listCount.endCount = 0;

			// Created before getList so displayList has a list to append to.
			_contentList = new List<eoSearchList>();
			getList ();

		}

		/// <summary>
		/// async void, so OnCreate does not wait for it; everything after the await, including
		/// displayList, runs only once the service answers.
		/// </summary>
		async void getList() {
			// Filters default to empty strings, and that is what gets sent for any section or
			// subsection not matched below.
			string areaSearch = "";
			string alphaSearch= "";
			string conSearch = "";
			// Reads the target list's current static filters; the compared strings must match
			// exactly what callers put in searchType and searchsubType.
			if (searchType == "Attractions") {
				areaSearch = artAndCulture.area;
				alphaSearch = artAndCulture.alpha;
				conSearch = artAndCulture.conType;
			}else if (searchType == "BusinessServices") {
				areaSearch = BusinessServicesList.area;
				alphaSearch = BusinessServicesList.alpha;
				conSearch = BusinessServicesList.conType;
			}
			else if (searchType == "Banquests") {
				areaSearch = BanquetsList.area;
				alphaSearch = BanquetsList.alpha;
				conSearch = BanquetsList.conType;
			}else if (searchType == "homeNgarden") {
				if(searchsubType=="InteriorDesign"){
					areaSearch = InteriorDesignList.area;
					alphaSearch = InteriorDesignList.alpha;
					conSearch = InteriorDesignList.conType;
				}else if(searchsubType=="Construction"){
					areaSearch = ConstructionMaintenanceList.area;
					alphaSearch = ConstructionMaintenanceList.alpha;
					conSearch = ConstructionMaintenanceList.conType;
				}else if(searchsubType=="HomeAppliance"){
					areaSearch = homeappliList.area;
					alphaSearch = homeappliList.alpha;
					conSearch = homeappliList.conType;
				}
				else if(searchsubType=="shoppingElectronics"){
					areaSearch = homeappliList.area;
					alphaSearch = homeappliList.alpha;
					conSearch = homeappliList.conType;
				}else if(searchsubType=="OthersHomeNGarden"){
					areaSearch = homeNgardenList.area;
					alphaSearch = homeNgardenList.alpha;
					conSearch = homeNgardenList.conType;
				}
			} else if (searchType == "Education") {
				if(searchsubType=="Private-Schools"){
					areaSearch = educationInstitute.area;
					alphaSearch = educationInstitute.alpha;
					conSearch = educationInstitute.conType;
				}
			} else if (searchType == "ImportantNos") {
					// ImportantNos carries no area, so areaSearch stays empty for it.
					alphaSearch = TelNos.alpha;
					conSearch = TelNos.conType;
			} else if (searchType == "MedicalServices") {
				areaSearch = MedicalServicesList.area;
				alphaSearch = MedicalServicesList.alpha;
				conSearch = MedicalServicesList.conType;

			} 
			// Snapshot of the values read above, so OnBackPressed can restore them on the same
			// list.
			lastArea = areaSearch;
			lastAlpha = alphaSearch;
			lastType =conSearch;
			// Only the subsection is normalized; a null searchType or searchField makes the
			// Replace calls below throw.
			if (searchsubType == null) {
				searchsubType = "";
			}
				
			// Each value has single quotes doubled, as inside SQL string literals, so Kid's is
			// sent as Kid''s.
			var parameters = new Dictionary <string,string>() {  
				{ "section", searchType.Replace("'", "''") },
				{ "subsection", searchsubType.Replace("'", "''") },
				{ "searchtype", searchField.Replace("'", "''") },
				{"searcharea", areaSearch.Replace("'", "''") },
				{"searchalpha", alphaSearch.Replace("'", "''") },
				{"contenttype", conSearch.Replace("'", "''") }
			};

			IEnumerable<homegardensearch_json> json;
			try {
				// Posts the parameters to the custom API and reads the JSON array into
				// homegardensearch_json objects through their searchItem member.
				json = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<homegardensearch_json>>("homegardensearchapi", HttpMethod.Post, parameters);
			} catch (Exception) {
				_progDialog.Hide ();
				return;
			}

			// Copies each item's searchItem into a search object, keeping the order the service
			// returned.
			searchList = new List<search> ();
			var valueList = json.ToList();
			for (int countListItem = 0;countListItem < valueList.Count (); countListItem++) {
				search newMData = new search ();
				var dataWiseJSON = valueList.ElementAt (countListItem);
				newMData.searchItem = dataWiseJSON.searchItem;
				searchList.Add (newMData);
			}
			displayList ();
		}

		void displayList ()
		{
			// ImportantNos gets rows only for alpha. For it with area, or for any searchField
			// other than area or alpha, no rows are added and the list shows empty.
			if (searchType != "ImportantNos") {
				if (searchField == "area") {
					// The first row is a catch-all. When tapped, its text "Area - All" is passed
					// on as the area filter exactly like a real area name.
					eoSearchList allData = new eoSearchList ();
					allData.contentName = "Area - All";
					_contentList.Add (allData);
					foreach (search newData in searchList) {
						eoSearchList searchEntry = new eoSearchList ();
						searchEntry.contentName = newData.searchItem;
						_contentList.Add (searchEntry);
					}
				} else if (searchField == "alpha") {
					// Same pattern for letters, with "A - Z" as the catch-all row.
					eoSearchList allData = new eoSearchList ();
					allData.contentName = "A - Z";
					_contentList.Add (allData);
					foreach (search newData in searchList) {
						eoSearchList searchEntry = new eoSearchList ();
						searchEntry.contentName = newData.searchItem;
						_contentList.Add (searchEntry);
					}
				}
			} else {
				if (searchField == "alpha") {
					eoSearchList allData = new eoSearchList ();
					allData.contentName = "A - Z";
					_contentList.Add (allData);
					foreach (search newData in searchList) {
						eoSearchList searchEntry = new eoSearchList ();
						searchEntry.contentName = newData.searchItem;
						_contentList.Add (searchEntry);
					}
				}
			}

			// The adapter is built after all rows are added, so every row is present when the list
			// first draws.
			listAdapter = new eoSearchCustomLayout (this,_contentList);
			var _listView = FindViewById<ListView> (Resource.Id.eoSearchList);
			_listView.Adapter = listAdapter;
			// The handler is attached only here, after the rows exist, so a failed service call
			// leaves taps unhandled.
			_listView.ItemClick += _listView_ItemClick;


			  /*AD-Banner*/
			string sectype = "eosearch";

			// Tablet layout is decided from raw screen metrics rather than a resource qualifier.
			bool isTablet = false;

			WebView headerWebView = FindViewById<WebView> (Resource.Id.headerWebView);
			DisplayMetrics metrics = Resources.DisplayMetrics;
			var width = metrics.WidthPixels;
			var height = metrics.HeightPixels;
			var dens = Resources.DisplayMetrics.Density;
			// Converts 90 dp to pixels with rounding to nearest: density 2.0 gives 180.5, cast to
			// 180.
			headerWebView.LayoutParameters.Height = (int)(90 * (dens) + 0.5f);

			// Low-density screens of at least 700 by 950 pixels count as tablets and get a fixed
			// 160-pixel banner. For example, density 1.0 at 800 by 1280 qualifies, while density
			// 2.0 never does, whatever the size.
			if ((dens < 1.5) && (width>=700) && (height>=950)) {
				isTablet = true;
				headerWebView.LayoutParameters.Height = 160;
			}

			// getAdbannerlink is called with the same section key before either show method runs.
			adBannerHandler newAdBanner = new adBannerHandler ();
			newAdBanner.getAdbannerlink (sectype);
			var recall = adBannerHandler.bannerLinkURL;

			if (isTablet) {
				newAdBanner.showTabAdBanner (this, headerWebView, sectype);
			} else {
				newAdBanner.showAdBanner (this, headerWebView, sectype);
			}
			/*AD-Banner*/

			_progDialog.Hide ();
		}
		/// <summary>
		/// Builds an intent for the list activity matching the current section. The tapped row
		/// supplies the area or alpha filter, and the target's current statics supply the other
		/// extras.
		/// </summary>
		void _listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			Intent newp = new Intent ();
			// Position 0 is the catch-all row, so its text is forwarded like any other entry.
			eoSearchList item = listAdapter.GetItemAtPosition (e.Position);
			// NewTask flag is added before any branch sets the target class, so it applies to
			// every section.
			newp.AddFlags (ActivityFlags.NewTask);
			if (searchType == "homeNgarden") {
				if (searchsubType == "OthersHomeNGarden") {
					newp.SetClass (this, typeof(homeNgardenList));
					// For area, the tapped text becomes searchArea and searchAlpha keeps the
					// list's current value; for alpha the two swap. Every branch below follows
					// this shape.
					if (searchField == "area") {
						newp.PutExtra ("searchArea", item.contentName);
						newp.PutExtra ("passcontentType", homeNgardenList.conType);
						newp.PutExtra ("Heading", homeNgardenList.Heading);
						newp.PutExtra ("searchAlpha", homeNgardenList.alpha);
					} else if (searchField == "alpha") {
						newp.PutExtra ("passcontentType", homeNgardenList.conType);
						newp.PutExtra ("searchArea", homeNgardenList.area);
						newp.PutExtra ("searchAlpha", item.contentName);
						newp.PutExtra ("Heading", homeNgardenList.Heading);
					}
				} else {
					if (searchsubType == "InteriorDesign") {
						newp.SetClass (this, typeof(InteriorDesignList));
						if (searchField == "area") {
							newp.PutExtra ("searchArea", item.contentName);
							newp.PutExtra ("passcontentType", InteriorDesignList.conType);
							newp.PutExtra ("Heading", InteriorDesignList.Heading);
							newp.PutExtra ("searchAlpha", InteriorDesignList.alpha);
						} else if (searchField == "alpha") {
							newp.PutExtra ("passcontentType", InteriorDesignList.conType);
							newp.PutExtra ("searchArea", InteriorDesignList.area);
							newp.PutExtra ("searchAlpha", item.contentName);
							newp.PutExtra ("Heading", InteriorDesignList.Heading);
						}
					} else if (searchsubType == "HomeAppliance") {
						newp.SetClass (this, typeof(homeappliList));
						if (searchField == "area") {
							newp.PutExtra ("searchArea", item.contentName);
							newp.PutExtra ("passcontentType", homeappliList.conType);
							newp.PutExtra ("Heading", homeappliList.Heading);
							newp.PutExtra ("searchAlpha", homeappliList.alpha);
						} else if (searchField == "alpha") {
							newp.PutExtra ("passcontentType", homeappliList.conType);
							newp.PutExtra ("searchArea", homeappliList.area);
							newp.PutExtra ("searchAlpha", item.contentName);
							newp.PutExtra ("Heading", homeappliList.Heading);
						}
					} else if (searchsubType == "shoppingElectronics") {
						// shoppingElectronics opens homeappliList, the same activity as
						// HomeAppliance.
						newp.SetClass (this, typeof(homeappliList));
						if (searchField == "area") {
							newp.PutExtra ("searchArea", item.contentName);
							newp.PutExtra ("passcontentType", homeappliList.conType);
							newp.PutExtra ("Heading", homeappliList.Heading);
							newp.PutExtra ("searchAlpha", homeappliList.alpha);
						} else if (searchField == "alpha") {
							newp.PutExtra ("passcontentType", homeappliList.conType);
							newp.PutExtra ("searchArea", homeappliList.area);
							newp.PutExtra ("searchAlpha", item.contentName);
							newp.PutExtra ("Heading", homeappliList.Heading);
						}
					} else if (searchsubType == "Construction") {
						newp.SetClass (this, typeof(ConstructionMaintenanceList));
						if (searchField == "area") {
							newp.PutExtra ("searchArea", item.contentName);
							newp.PutExtra ("passcontentType", ConstructionMaintenanceList.conType);
							newp.PutExtra ("Heading", ConstructionMaintenanceList.Heading);
							newp.PutExtra ("searchAlpha", ConstructionMaintenanceList.alpha);
						} else if (searchField == "alpha") {
							newp.PutExtra ("passcontentType", ConstructionMaintenanceList.conType);
							newp.PutExtra ("searchArea", ConstructionMaintenanceList.area);
							newp.PutExtra ("searchAlpha", item.contentName);
							newp.PutExtra ("Heading", ConstructionMaintenanceList.Heading);
						}
					}
				}
			}else if (searchType == "BusinessServices") {
				newp.SetClass (this, typeof(BusinessServicesList));
				if (searchField == "area") {
					newp.PutExtra ("searchArea", item.contentName);
					newp.PutExtra ("passcontentType", BusinessServicesList.conType);
					newp.PutExtra ("Heading", BusinessServicesList.Heading);
					newp.PutExtra ("searchAlpha", BusinessServicesList.alpha);
				}else if(searchField == "alpha"){
					newp.PutExtra ("passcontentType",BusinessServicesList.conType);
					newp.PutExtra ("searchArea", BusinessServicesList.area);
					newp.PutExtra ("searchAlpha", item.contentName);
					newp.PutExtra ("Heading", BusinessServicesList.Heading);
				}
			} else if (searchType == "ImportantNos") {
				// Only alpha is handled here and no searchArea extra is sent; the heading is read
				// from BusinessServicesList.
				newp.SetClass (this, typeof(TelNos));
				if(searchField == "alpha"){
					newp.PutExtra ("passcontentType",TelNos.conType);
					newp.PutExtra ("searchAlpha", item.contentName);
					newp.PutExtra ("Heading", BusinessServicesList.Heading);
				}
			}else if (searchType == "Banquests") {
				newp.SetClass (this, typeof(BanquetsList));
				if (searchField == "area") {
					newp.PutExtra ("searchArea", item.contentName);
					newp.PutExtra ("passcontentType", BanquetsList.conType);
					newp.PutExtra ("Heading", BanquetsList.Heading);
					newp.PutExtra ("searchAlpha", BanquetsList.alpha);
				}else if(searchField == "alpha"){
					newp.PutExtra ("passcontentType",BanquetsList.conType);
					newp.PutExtra ("searchArea", BanquetsList.area);
					newp.PutExtra ("searchAlpha", item.contentName);
					newp.PutExtra ("Heading", BanquetsList.Heading);
				}
			}else if (searchType == "Attractions") {
				newp.SetClass (this, typeof(artAndCulture));
				if (searchField == "area") {
					newp.PutExtra ("searchArea", item.contentName);
					newp.PutExtra ("passcontentType", artAndCulture.conType);
					newp.PutExtra ("Heading", artAndCulture.Heading);
					newp.PutExtra ("searchAlpha", artAndCulture.alpha);
				}else if(searchField == "alpha"){
					newp.PutExtra ("passcontentType",artAndCulture.conType);
					newp.PutExtra ("searchArea", artAndCulture.area);
					newp.PutExtra ("searchAlpha", item.contentName);
					newp.PutExtra ("Heading", artAndCulture.Heading);
				}
			} else if (searchType == "Education") {
				if(searchsubType=="Private-Schools"){
					newp.SetClass (this, typeof(educationInstitute));
					if (searchField == "area") {
						newp.PutExtra ("searchArea", item.contentName);
						newp.PutExtra ("passcontentType", educationInstitute.conType);
						newp.PutExtra ("Heading", educationInstitute.Heading);
						newp.PutExtra ("searchAlpha", educationInstitute.alpha);
					}else if(searchField == "alpha"){
						newp.PutExtra ("passcontentType",educationInstitute.conType);
						newp.PutExtra ("searchArea", educationInstitute.area);
						newp.PutExtra ("searchAlpha", item.contentName);
						newp.PutExtra ("Heading", educationInstitute.Heading);
					}
				}
			}else if (searchType == "MedicalServices") {
				newp.SetClass (this, typeof(MedicalServicesList));
				if (searchField == "area") {
					newp.PutExtra ("searchArea", item.contentName);
					newp.PutExtra ("passcontentType", MedicalServicesList.conType);
					newp.PutExtra ("Heading", MedicalServicesList.Heading);
					newp.PutExtra ("searchAlpha", MedicalServicesList.alpha);
				}else if(searchField == "alpha"){
					newp.PutExtra ("passcontentType",MedicalServicesList.conType);
					newp.PutExtra ("searchArea", MedicalServicesList.area);
					newp.PutExtra ("searchAlpha", item.contentName);
					newp.PutExtra ("Heading", MedicalServicesList.Heading);
				}
			} 

			StartActivity (newp);
		}
		/// <summary>
		/// Each lifecycle callback calls the base first, then forwards the event to a new
		/// resumeService bound to this activity.
		/// </summary>
		protected override void OnPause ()
		{  
			base.OnPause(); 
			new resumeService (this).onPause ();
		}

		protected override void OnStop ()
		{  
			base.OnStop(); 
			new resumeService (this).onStop ();
		}
		protected override void OnResume ()
		{  
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		/// <summary>
		/// Undoes the shared changes this screen made: the paging counters saved in OnCreate,
		/// auto-scroll loading, and the filters of the list matching searchType.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
			/*--For Categories in activitities --*/
			listCount.startCount = lastStartCount;
			listCount.endCount = lastEndCount;
			// Set to true whatever its value was when this screen opened.
			listCount.enableAutoScrollLoad = true;

			// These branches mirror getList, so each list gets back exactly the area, alpha and
			// type read from it there.
			if (searchType == "Attractions") {
				artAndCulture.area = lastArea;
				artAndCulture.alpha = lastAlpha;
				artAndCulture.conType = lastType;
			}else if (searchType == "BusinessServices") {
				BusinessServicesList.area = lastArea;
				BusinessServicesList.alpha = lastAlpha;
				BusinessServicesList.conType = lastType;
			}
			else if (searchType == "Banquests") {
				BanquetsList.area = lastArea;
				BanquetsList.alpha = lastAlpha;
				BanquetsList.conType = lastType;
			}else if (searchType == "homeNgarden") {
				if(searchsubType=="InteriorDesign"){
					InteriorDesignList.area = lastArea;
					InteriorDesignList.alpha = lastAlpha;
					InteriorDesignList.conType = lastType;
				}else if(searchsubType=="Construction"){
					ConstructionMaintenanceList.area = lastArea;
					ConstructionMaintenanceList.alpha = lastAlpha;
					ConstructionMaintenanceList.conType = lastType;
				}else if(searchsubType=="HomeAppliance"){
					homeappliList.area = lastArea;
					homeappliList.alpha = lastAlpha;
					homeappliList.conType = lastType;
				}
				else if(searchsubType=="shoppingElectronics"){
					homeappliList.area = lastArea;
					homeappliList.alpha = lastAlpha;
					homeappliList.conType = lastType;
				}else if(searchsubType=="OthersHomeNGarden"){
					homeNgardenList.area = lastArea;
					homeNgardenList.alpha = lastAlpha;
					homeNgardenList.conType = lastType;
				}
			} else if (searchType == "Education") {
				if(searchsubType=="Private-Schools"){
					educationInstitute.area = lastArea;
					educationInstitute.alpha = lastAlpha;
					educationInstitute.conType = lastType;
				}
			} else if (searchType == "ImportantNos") {
				// ImportantNos has no area to restore, matching getList where none was read.
				TelNos.alpha = lastAlpha;
				TelNos.conType = lastType;
			} else if (searchType == "MedicalServices") {
				MedicalServicesList.area = lastArea;
				MedicalServicesList.alpha = lastAlpha;
				MedicalServicesList.conType = lastType;

			} 

		}
	}
	/// <summary>
	/// Data contract for one element of the API response; only searchItem is mapped, by that JSON
	/// name.
	/// </summary>
	[DataContract(Name = "homegardensearchapi")]
	public class homegardensearch_json{
		[DataMember(Name = "searchItem")]
		public string searchItem;
	}
	/// <summary>
	/// Plain holder with a single searchItem string and no serialization attributes.
	/// </summary>
	public class homegardensearch{
		public string searchItem;
	}
}
