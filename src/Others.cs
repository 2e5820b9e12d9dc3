/*
 * Shows a provider's service or product list as headed tables, and posts a notification when the
 * device enters a geofence. GeneralServices reads a provider name and two type strings from its
 * launching intent. It copies the matching static list held by another view class into
 * GeneralallMenu rows. It then lays those rows out as type headings, red title lines and
 * name/price tables, ordered by three priority fields. Its lifecycle overrides pass each stage to
 * a fresh resumeService. GeofenceTransitionsIntentService matches the first triggering fence
 * against splashActivity.staticGeoFenceList and posts a notification that opens dealsview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Gms.Location;
using Android.Gms.Common.Apis;
using Android.Util;
using System.Net.Http;
using Android.Gms.Common;

namespace mitaVo
{
	//Activity to display contents in tabular format

	[Activity (Label = "Services", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class GeneralServices : Activity
	{
		/// <summary>
		/// Filled from the launching intent in OnCreate; eoSubType and eoType together choose which
		/// static list is shown, and one of them is copied into each row's contype.
		/// </summary>
		string restrID,eoType,eoSubType,restrName;
		/// <summary>
		/// Rows built in OnCreate from the chosen source list; replaced near the end of the build
		/// by a copy sorted by menuItemPriority.
		/// </summary>
		List<GeneralallMenu> allMenuList;


		/// <summary>
		/// Builds the whole screen in one pass: pick a source list, map it to GeneralallMenu,
		/// derive section and title order with LINQ, then add views to LinearLayout1. The static
		/// source lists are read only here, so later changes to them are not shown until the
		/// activity is created again.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			actionBarHandler actionBarObj = new actionBarHandler (this);



			// The layout must be set before the FindViewById calls below, which search this
			// content view.
			SetContentView (Resource.Layout.generalMenuLayout);
			resumeService objResume = new resumeService (this);
			objResume.onCreate ();
			// GetStringExtra returns null for a key that was not put on the intent.
			restrID = Intent.GetStringExtra ("restrID");
			eoType = Intent.GetStringExtra ("eoType");
			restrName = Intent.GetStringExtra ("restrName");
			eoSubType = Intent.GetStringExtra ("eoSubType");
			// The title shows restrName after adBannerHandler.stripADTxt, not the raw extra.
			this.Title = new adBannerHandler ().stripADTxt (restrName);

			actionBarHandler objBar = new actionBarHandler (this);

			TextView txtV = FindViewById<TextView>(Resource.Id.tabSubject);


		
			// Branches are tested in order and the first match wins. Most test eoSubType, but
			// shopcommon and SUPER MARKETS test eoType, so those are reached only when eoSubType
			// matched none of the earlier names. Comparisons are exact and case-sensitive, so
			// "furniture" matches nothing here.
			if (eoSubType == "Furniture") {
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in FurnitureView.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					// contentid goes through Convert.ToString, so restrid holds its text form; the
					// other fields are copied unchanged.
					objMenu.restrid = Convert.ToString (item.contentid);
					// Here and in most branches contype is eoType; the shopcommon, SUPER MARKETS
					// and autocare branches store eoSubType instead.
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);

				}

			} else if (eoSubType == "quicklinks") {
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in fuelview.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}
			} else if (eoSubType == "Pets") {
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in petshopsview.petsampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}
			} else if (eoSubType == "Sports")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();

				

				// Sports splits on eoType: Golf reads SportsViewGolf, and every other sport reads
				// Sportsview.
				if (eoType == "Golf") {
					foreach (var item in SportsViewGolf.sampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				} else {

					foreach (var item in Sportsview.sampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				}

			} else if (eoSubType == "Transport Services")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				//TransportDetailView
				foreach (var item in TransportDetailView.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}


			} else if (eoType == "shopcommon")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in shopCommonView.consampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoSubType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}


			} else if (eoType == "SUPER MARKETS") {
				// Supermarkets are the only source headed "Products"; every other branch uses
				// "Services".
				txtV.Text = "Products";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in shopSuperMktView.consampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoSubType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}
			} else if (eoSubType == "autocare")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in autocareView.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoSubType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}


			} else if (eoSubType == "Electronics")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in ElectronicCompView.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}


			} else if (eoSubType == "Digital Media")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in digitalMediaView.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}


			}
			else if (eoSubType == "Automotives")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				foreach (var item in newcardetailview.sampleMenuList) {
					GeneralallMenu objMenu = new GeneralallMenu ();
					objMenu.restrid = Convert.ToString (item.contentid);
					objMenu.contype = eoType;
					objMenu.menuType = item.serviceType;
					objMenu.menutypepriority = item.serviceTypePriority;
					objMenu.menutitle = item.serviceTitle;
					objMenu.priority = item.priority;
					objMenu.menuname = item.serviceName;
					objMenu.menuprice = item.servicePrice;
					objMenu.menuItemPriority = item.serviceitempriority;
					allMenuList.Add (objMenu);
				}
 
			}
			else if (eoSubType == "Gifts")
			{
				txtV.Text = "Services";
				allMenuList = new List<GeneralallMenu> ();
				// Gifts picks a sub-list by eoType. Perfumes and COSMETICS share one list, and any
				// eoType not named here falls through to commongiftssampleMenuList.
				if (eoType == "Flowers") {
					foreach (var item in giftShopView.flosampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				} else if (eoType == "Phones")
				{
					foreach (var item in giftShopView.phonesampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				} 
				
				else if (eoType == "Confectionary")
				{
					foreach (var item in giftShopView.consampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				} else if (eoType == "Jewellery")
				{
					foreach (var item in giftShopView.jewsampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				}else if (eoType == "Toys")
				{
					foreach (var item in giftShopView.toyssampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}

				} else if (eoType == "Perfumes" || eoType == "COSMETICS")
				{
					foreach (var item in giftShopView.perfumesampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}

				} else if(eoType == "Pets")
				{
					foreach (var item in giftShopView.petsampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice; 
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}
				}else{
					foreach (var item in giftShopView.commongiftssampleMenuList) {
						GeneralallMenu objMenu = new GeneralallMenu ();
						objMenu.restrid = Convert.ToString (item.contentid);
						objMenu.contype = eoType;
						objMenu.menuType = item.serviceType;
						objMenu.menutypepriority = item.serviceTypePriority;
						objMenu.menutitle = item.serviceTitle;
						objMenu.priority = item.priority;
						objMenu.menuname = item.serviceName;
						objMenu.menuprice = item.servicePrice;
						objMenu.menuItemPriority = item.serviceitempriority;
						allMenuList.Add (objMenu);
					}

				}
			}

			// Keeps one representative row per menuType, the first in the list's current order.
			// The query is deferred but is bound to the list object that exists now, so the later
			// reassignment to a sorted copy does not change which row is first. Example: A (type
			// X, menutypepriority 2) listed before B (type X, menutypepriority 1) makes X sort by
			// 2.
			var titlegroups = from x in allMenuList
							  group x by x.menuType into y
							  select y.First();
							  

			// Section order is menuType headings ascending by menutypepriority; OrderBy is stable,
			// so ties keep their group order.
			var actualcollection = from x in titlegroups
								   orderby x.menutypepriority
				select x;

			// One row per distinct (menuType, menutitle) pair, again the first seen, so a title
			// used under two types yields two entries.
			var actualMenutitleCollection = from x in allMenuList
								   group x by new { x.menuType, x.menutitle } into y
												  select y.First();



			// Title order within a section comes from the priority of that first row.
			var actualMenutitle = from x in actualMenutitleCollection
											 orderby x.priority
											 select x;

			// Rows inside each table follow menuItemPriority; the table loops below read this
			// sorted copy.
			allMenuList = allMenuList.OrderBy(x=> x.menuItemPriority).ToList();

			var topLinearLayout = FindViewById<LinearLayout>(Resource.Id.LinearLayout1);
			gradientBG objGradient = new gradientBG ();
			// White-to-white gradient with curved corners; the 10 is passed straight to
			// gradientBG.
			topLinearLayout.SetBackgroundDrawable (objGradient.getGradienBGCurved ("#FFFFFF", "#FFFFFF", objGradient.ToPBottom,10));

			DisplayMetrics dm = Resources.DisplayMetrics;
			// The column widths below are fractions of this screen width in pixels.
			int wdthi = dm.WidthPixels;
			int ht = dm.HeightPixels;
			float scl = Resources.DisplayMetrics.Density;
			// Every row has some menuType key, so this query has entries whenever allMenuList has
			// rows. Count() and the foreach each run the deferred query again.
			if (actualcollection.Count () > 0) {
				foreach (var indItem in actualcollection) {
					TextView myText = new TextView (this);
					myText.SetTextColor (Constants.samenutypetitletextColor);
					myText.SetBackgroundColor (Constants.samenutypetitleBackColor);
					myText.SetTypeface (Android.Graphics.Typeface.Default, Android.Graphics.TypefaceStyle.Bold);
					// Headings, titles, names and prices all pass through clearText or
					// clearTextWCurrency, which turn HTML break markers into newlines before
					// display.
					myText.Text = clearText (indItem.menuType);
					myText.Gravity = GravityFlags.CenterHorizontal;
					myText.SetPadding (0, 10, 0, 10);
					myText.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)18.0);
					// This second SetTypeface replaces the Default bold set above, so headings
					// render in bold serif.
					myText.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Bold);
					topLinearLayout.AddView (myText);
					// actualMenutitle is run again for each heading and filtered to that heading's
					// type, so each title appears only under its own section.
					foreach (var indTitle in actualMenutitle) {
						if(indTitle.menuType ==indItem.menuType  )
						{
						
						TextView catTitle = new TextView (this);
						catTitle.SetTextColor(Android.Graphics.Color.Black);
						catTitle.SetTypeface (Android.Graphics.Typeface.Default, Android.Graphics.TypefaceStyle.Bold);
						catTitle.SetPadding(10, 10, 0, 10);
						catTitle.Text = clearText (indTitle.menutitle);
						catTitle.SetTextColor(Android.Graphics.Color.ParseColor("#000000"));
						// Only the last SetTextColor takes effect, so titles are red.
						catTitle.SetTextColor(Android.Graphics.Color.Red);
						// The division runs first, in integers: on a 1080-pixel screen, 1080 / 100
						// = 10 and 10 * 80 = 800 pixels, not 864. The 70 and 30 columns below get
						// 700 and 300.
						catTitle.SetWidth (wdthi / 100 * 80);
						catTitle.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)16.0);
						catTitle.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Bold);
						topLinearLayout.AddView (catTitle);
						
						// One TableLayout per title, holding only the rows whose title and type
						// both match; it is added after the title even if no row matched.
						TableLayout tl = new TableLayout (this);
						foreach (var childitem in allMenuList) {
							if(childitem.menutitle == indTitle.menutitle && childitem.menuType ==indItem.menuType   )
							{ 

							TableRow tr = new TableRow (this);
							
							TextView menu = new TextView (this);
							menu.SetTextColor(Android.Graphics.Color.Black);
							menu.SetPadding(10, 5, 0, 5);
							// Convert.ToString on a string returns it unchanged, so a null
							// menuname reaches clearText as null.
							menu.Text = clearText (Convert.ToString (childitem.menuname));
							menu.SetWidth (wdthi / 100 * 70);
							menu.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)14.0);
							menu.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Normal);
							TextView menuprice = new TextView (this);
							menuprice.SetTextColor(Android.Graphics.Color.Black);
							menuprice.SetPadding(10, 5, 0, 5);
							menuprice.Text = clearTextWCurrency (Convert.ToString (childitem.menuprice));
							menuprice.SetWidth (wdthi / 100 * 30);
							menuprice.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)12.0);
							menuprice.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Normal);
							tr.AddView (menu);
							tr.AddView (menuprice);
							tl.AddView (tr);
							
							}
						 
						}
						topLinearLayout.AddView (tl);
						
						}
					
					}
				}
			
			} else {
				// Without type headings, titles are listed in priority order and rows match on
				// menutitle alone, so rows of different types that share a title land in the same
				// table.
				foreach (var indTitle in actualMenutitle) {
					
					TextView catTitle = new TextView (this);
					catTitle.SetTextColor (Android.Graphics.Color.Black);
					catTitle.SetTypeface (Android.Graphics.Typeface.Default, Android.Graphics.TypefaceStyle.Bold);
					catTitle.SetPadding (10, 10, 0, 10);
					catTitle.Text = clearText (indTitle.menutitle);
					catTitle.SetTextColor (Android.Graphics.Color.ParseColor ("#000000"));
					catTitle.SetTextColor (Android.Graphics.Color.Red);
					catTitle.SetWidth (wdthi / 100 * 80);
					catTitle.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)16.0);
					catTitle.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Bold);
					topLinearLayout.AddView (catTitle);
					
					TableLayout tl = new TableLayout (this);
					foreach (var childitem in allMenuList) {
						if(childitem.menutitle == indTitle.menutitle   )
						{ 
							
							TableRow tr = new TableRow (this);
							
							TextView menu = new TextView (this);
							menu.SetTextColor (Android.Graphics.Color.Black);
							menu.SetPadding (10, 5, 0, 5);
							menu.Text = clearText (Convert.ToString (childitem.menuname));
							menu.SetWidth (wdthi / 100 * 70);
							menu.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)14.0);
							menu.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Normal);
							TextView menuprice = new TextView (this);
							menuprice.SetTextColor (Android.Graphics.Color.Black);
							menuprice.SetPadding (10, 5, 0, 5);
							menuprice.Text = clearTextWCurrency (Convert.ToString (childitem.menuprice));
							menuprice.SetWidth (wdthi / 100 * 30);
							menuprice.SetTextSize (Android.Util.ComplexUnitType.Dip, (float)12.0);
							menuprice.SetTypeface (Android.Graphics.Typeface.Serif, Android.Graphics.TypefaceStyle.Normal);
							tr.AddView (menu);
							tr.AddView (menuprice);
							
							tl.AddView (tr);
							
							
						}
						
					}
					topLinearLayout.AddView (tl);
					
				}
			}
		}
		/// <summary>
		/// Each lifecycle override calls the base method first, then the same-named method on a new
		/// resumeService bound to this activity; no resumeService is kept between calls.
		/// </summary>
		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService objResume = new resumeService (this);
			objResume.onPause ();
		}
		protected override void OnStop ()
		{
			base.OnStop ();
			resumeService objResume = new resumeService (this);
			objResume.onStop ();
		}
		protected override void OnResume ()
		{
			base.OnResume ();
		resumeService objResume = new resumeService (this);
		objResume.onResume ();
	}
	public override void OnBackPressed ()
	{
		base.OnBackPressed ();
		resumeService objResume = new resumeService (this);
		objResume.onBack ();
	}

		/// <summary>
		/// Replaces both &lt;br/&gt; and &lt;/br&gt; with CRLF and drops &amp;nbsp; before
		/// stripTags runs, so these markers are already newlines when stripTags sees the text.
		/// inText must be non-null, since Replace is called on it directly. Example:
		/// "Oil&lt;br/&gt;Filter&amp;nbsp;" becomes "Oil", CRLF, "Filter" before stripTags.
		/// </summary>
		private  string clearText(string inText)
		{
			adBannerHandler objBanner = new adBannerHandler ();
			string newText = inText.Replace ("<br/>", "\r\n");
			newText = newText.Replace ("</br>", "\r\n");
			newText = newText.Replace ("&nbsp;", "");
			newText = objBanner.stripTags (newText);
			return newText;
		}
		/// <summary>
		/// Same steps as clearText; it is applied to price strings and does no currency handling of
		/// its own.
		/// </summary>
		private  string clearTextWCurrency(string inText)
		{
			adBannerHandler objBanner = new adBannerHandler ();
			string newText = inText.Replace ("<br/>", "\r\n");
			newText = newText.Replace ("</br>", "\r\n");
			newText = newText.Replace ("&nbsp;", "");
			newText = objBanner.stripTags (newText);
			return newText;
		}

	}

 
 
 
/// <summary>
/// Flat row shape shared by every source list. Its three int fields give the three sort orders:
/// menutypepriority for sections, priority for titles and menuItemPriority for rows within a table.
/// </summary>
public class GeneralallMenu
 
{
/// <summary>
/// Text form of the source item's contentid.
/// </summary>
public string restrid { get; set;}
/// <summary>
/// Holds eoType or eoSubType depending on the branch that built the row; the display code in
/// GeneralServices does not read it.
/// </summary>
public string contype { get; set;}

			/// <summary>
			/// Section key; rows with exactly equal strings share one heading.
			/// </summary>
			public string menuType { get; set;}
			public int menutypepriority { get; set;}
			/// <summary>
			/// Title key within a section, paired with menuType for grouping and matching.
			/// </summary>
			public string menutitle{ get; set;}
			public int priority { get; set;}
			public string menuname { get; set;}
			public string menuprice { get; set;} 
			public int menuItemPriority { get; set; }
			 
}

    /// <summary>
    /// Exported = false stops other apps from starting this service. As an IntentService it queues
    /// incoming intents and handles them one at a time on a worker thread.
    /// </summary>
    [Service(Exported = false)]
    public class GeofenceTransitionsIntentService : IntentService
        , Android.Gms.Common.Apis.IGoogleApiClientConnectionCallbacks
        , Android.Gms.Common.Apis.IGoogleApiClientOnConnectionFailedListener
        , Android.Gms.Common.IGooglePlayServicesClientOnConnectionFailedListener
    {

        /// <summary>
        /// IntentService uses this name for its worker thread; the class name is passed.
        /// </summary>
        public GeofenceTransitionsIntentService()
            : base(typeof(GeofenceTransitionsIntentService).Name)
        {

        }

		private Android.Gms.Common.Apis.IGoogleApiClient mGoogleApiClient;




		

		/// <summary>
		/// Each read builds a new Intent for Dealshome and wraps it with PendingIntent.GetService,
		/// using request code 0 and UpdateCurrent. Repeated reads therefore match one pending
		/// intent whose extras are refreshed.
		/// </summary>
		PendingIntent notificationPendingIntent
		{
			get
			{

				var i = new Intent (this, typeof(Dealshome)); 
				return PendingIntent.GetService(this , 0, i, PendingIntentFlags.UpdateCurrent);
			}
		}


		public override void OnCreate ()
		{
			base.OnCreate ();

		}
        /// <summary>
        /// Runs on the worker thread for each geofence intent. Errors are only logged. Only an
        /// Enter transition produces a notification; exit and other transitions return without
        /// action.
        /// </summary>
        override protected void OnHandleIntent(Intent intent)
        {



            if (LocationClient.HasError(intent))
            {
                int error = LocationClient.GetErrorCode(intent);
                Log.Error("seeLondonAndroidApp", "Location Services error: " + error);
            }
            else
            {
                int transition = LocationClient.GetGeofenceTransition(intent);
                if (transition == Geofence.GeofenceTransitionEnter)
                {
					// Only the first triggering fence is used; any other fences in the same intent
					// are ignored.
					var requestID = LocationClient.GetTriggeringGeofences (intent) [0].RequestId;
					// This default object is kept when no areaID equals requestID, so the
					// notification is then built from its default field values.
					T_MAS_GEOFENCE_AREAS locationObj = new T_MAS_GEOFENCE_AREAS ();
					// Linear search that stops at the first match, comparing areaID to the fence's
					// RequestId.
					foreach (var indgeoObj in splashActivity.staticGeoFenceList) {
						if (indgeoObj.areaID == requestID) {
							locationObj = indgeoObj;
							break;
						}
					}

					var intents = new Intent (this, typeof(dealsview));
					// NewTask is needed to start an activity from a service context; ClearTop
					// removes activities above an existing dealsview.
					intents.AddFlags (ActivityFlags.ClearTop);
					intents.AddFlags (ActivityFlags.NewTask);
					// contentID and contentName both carry dealsCategory; isSale is passed as the
					// string "false", not a bool.
					intents.PutExtra("contentID",locationObj.dealsCategory);
					intents.PutExtra("contentName",locationObj.dealsCategory);
					intents.PutExtra("isSale","false");
					// AddParentStack puts the parent chain declared for Dealshome ahead of
					// dealsview, which shapes where Back leads after the notification is tapped.
					Android.Support.V4.App.TaskStackBuilder stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create (this);
					stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(Dealshome)));
					stackBuilder.AddNextIntent (intents);
					// Request code 0 with UpdateCurrent means each new entry event reuses the same
					// pending intent and replaces its extras with the latest category.
					PendingIntent Notpintent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);
					// Fixed id: a later entry replaces the earlier notification instead of adding
					// a second one.
					int messageId = 1;
					Android.Support.V4.App.NotificationCompat.Builder builder =
						new Android.Support.V4.App.NotificationCompat.Builder(this)
						.SetAutoCancel(true)                    // dismiss the notification from the notification area when the user clicks on it
						.SetContentIntent(Notpintent)             // start up this activity when the user clicks the intent.
						.SetContentTitle (locationObj.notifyTitle)                 // Set the title
						.SetNumber(0)                            // Display the count in the Content Info
						.SetSmallIcon(Resource.Drawable.Icon)     // This is the icon to display
						.SetContentText (locationObj.notifyDesc);       

					// The manager is taken from splashActivity's stored context and service name
					// rather than from this service.
					NotificationManager notificationManager =
						(NotificationManager)splashActivity.notifyContext.GetSystemService (splashActivity.notificationString);
					notificationManager.Notify(messageId, builder.Build());
					return;
                }
				
            }

		}

		#region callbacks

		/// <summary>
		/// Connection callbacks are empty; geofence data arrives in the intent read by
		/// OnHandleIntent, not through an API client connection.
		/// </summary>
		public void OnConnected(Bundle connectionHint)
		{
		}

		public void OnConnectionSuspended(int cause)
		{
		}

		#endregion

		#region IOnConnectionFailedListeners        

		/// <summary>
		/// The failure callback is also empty and has no effect when a connection fails.
		/// </summary>
		public void OnConnectionFailed(Android.Gms.Common.ConnectionResult result)
		{
		}


		#endregion
    }
}
