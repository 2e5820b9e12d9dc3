/*
 * Shows a sample menu or list of services for one entry picked by the caller. OnCreate reads
 * string extras from the Intent and matches eoType against fixed strings. The match picks which
 * view class's sampleMenuList to read, and each of its rows is copied into the shared allMenu
 * shape. The rows are then grouped into type headings, titles and name/price rows, each as a view
 * added to lytAllMenu. Whatever those lists hold when OnCreate runs is what the screen shows. Each
 * lifecycle override calls the base method, then the matching resumeService method on a fresh
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;

using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;


using mitaVo;
using Android.Webkit;

using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;
namespace mitaVo
{
    /// <summary>
    /// Portrait is fixed in the attribute, so the widths computed from WidthPixels in OnCreate
    /// always come from the portrait width.
    /// </summary>
    [Activity(Label = "Sample Menu", ScreenOrientation = ScreenOrientation.Portrait)]

    public class eoSampleMenu : Activity
    {
        /// <summary>
        /// These are filled from Intent extras in OnCreate. eoType picks the data source branch,
        /// and clearTextWCurrency reads it again to decide on the currency prefix.
        /// </summary>
        private string restrID, eoType, eoSubType, restrName;

        /// <summary>
        /// Holds the rows for the chosen branch in one common shape. Each branch assigns a new
        /// list, so it is null until a branch matches.
        /// </summary>
        private List<allMenu> allMenuList;


        #region Life Cycle
        /// <summary>
        /// Builds the whole screen in one pass. It reads the extras, fills allMenuList from the
        /// branch matching eoType, then renders headings, titles and tables into lytAllMenu.
        /// Nothing is built lazily, so the screen reflects the source list as it was at creation
        /// time.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LytSampleMenu);
            // resumeService is told about creation before the extras are read or any view is
            // built. The later lifecycle methods follow the same pattern.
            resumeService newresumeService=new resumeService(this);
            newresumeService.onCreate();
            // GetStringExtra returns null for a missing extra. A null eoType matches none of the
            // branches below, which leaves allMenuList unassigned.
            restrID = Intent.GetStringExtra("restrID");
            eoType = Intent.GetStringExtra("eoType");
            restrName = Intent.GetStringExtra("restrName");
            eoSubType = Intent.GetStringExtra("eoSubType");
            // The activity title comes from restrName after it passes through stripADTxt, not from
            // the raw extra.
            this.Title = new adBannerHandler().stripADTxt(restrName);
            // The handler receives the activity in its constructor, and the reference is not kept
            // afterwards.
            actionBarHandler newactionBarHandler=new actionBarHandler(this);


            // Each branch sets this heading. The six food branches use "Sample Menu", the next
            // nine service branches use "Services", and the last eight use "Service Menu".
            TextView pageTitle = FindViewById<TextView>(Resource.Id.txtPageTitle);
            #region fine Dining
            // Every branch below is a separate if, not an else-if, but eoType holds one string, so
            // at most one matches. Comparisons are exact and case-sensitive: "ThemeNights" and
            // "RealEstate" are mixed case, while "finedining" is lower case.
            if (eoType == "finedining")
            {

                pageTitle.Text = "Sample Menu";
                allMenuList = new List<allMenu>();
                // Each source row becomes one allMenu. All three priorities are copied, so type
                // headings, titles and rows keep the ordering stored in the source data.
                foreach (T_MAS_RESTAURANT_SAMPLE_MENU item in fineDiningView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                     AM.restrid = Convert.ToString(item.restrID);
                           AM.menuType = item.menuType;
                           AM.menutypepriority = item.menuTypePriority;
                           AM.menutitle = item.menuTitle;
                           AM.priority = item.priority;
                           AM.menuname = item.menuName;
                           AM.menuprice = item.menuPrice;
                           AM.menuItemPriority = item.menuItemPriority;
                           allMenuList.Add(AM);
                }
            }
            #endregion


            #region Casual Dining
            if (eoType == "casualdining")
            {
               
                pageTitle.Text = "Sample Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // Same field-by-field copy as the fine dining branch, read from the casual dining
                // list.
                foreach (t_mas_casual_dining_sample_menu item in casualDiningView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                   


                      AM.restrid = Convert.ToString(item.restrID);
                        AM.menuType = item.menuType;
                        AM.menutypepriority = item.menuTypePriority;
                        AM.menutitle = item.menuTitle;
                        AM.priority = item.priority;
                        AM.menuname = item.menuName;
                        AM.menuprice = item.menuPrice;
                        AM.menuItemPriority = item.menuItemPriority;
                    
                        allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            #region Fast Foods
            if (eoType == "fastfood")
            {
               
                pageTitle.Text = "Sample Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // The fastfood rows copy menuPrice. Because eoType is "fastfood",
                // clearTextWCurrency later prefixes these prices with the local currency.
                foreach (T_MAS_FAST_FOODS_MENU item in fastFoodsView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.restrID);
                        AM.menuType = item.menuType;
                        AM.menutypepriority = item.menuTypePriority;
                        AM.menutitle = item.menuTitle;
                        AM.priority = item.priority;
                        AM.menuname = item.menuName;
                        AM.menuprice = item.menuPrice;
                        AM.menuItemPriority = item.menuItemPriority;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            #region Coffee Shop
            if (eoType == "coffeeshop")
            {
                
                pageTitle.Text = "Sample Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // The coffeeshop branch is the other type that gets the currency prefix in
                // clearTextWCurrency. Its rows are copied exactly like the fast food ones.
                foreach (T_MAS_COFFEE_SHOPS_MENU item in coffeeShopsView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.restrID);
                        AM.menuType = item.menuType;
                        AM.menutypepriority = item.menuTypePriority;
                        AM.menutitle = item.menuTitle;
                        AM.priority = item.priority;
                        AM.menuname = item.menuName;
                        AM.menuprice = item.menuPrice;
                        AM.menuItemPriority = item.menuItemPriority;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            #region Theme Nights
            if (eoType == "ThemeNights")
            {
                
                pageTitle.Text = "Sample Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // The "ThemeNights" value must match in this exact casing. The rows copy the same
                // eight fields as the other food branches.
                foreach (t_mas_theme_nights_menu item in themeNightsView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.restrID);
                        AM.menuType = item.menuType;
                        AM.menutypepriority = item.menuTypePriority;
                        AM.menutitle = item.menuTitle;
                        AM.priority = item.priority;
                        AM.menuname = item.menuName;
                        AM.menuprice = item.menuPrice;
                        AM.menuItemPriority = item.menuItemPriority;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
       
            #region EO Common
            if (eoType == "eocommon")
            {
              
                pageTitle.Text = "Sample Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // The eocommon rows are copied with the same mapping as the other food branches
                // and shown under "Sample Menu".
                foreach (t_mas_eo_common_menu item in eoCommonView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.restrID);
                        AM.menuType = item.menuType;
                        AM.menutypepriority = item.menuTypePriority;
                        AM.menutitle = item.menuTitle;
                        AM.priority = item.priority;
                        AM.menuname = item.menuName;
                        AM.menuprice = item.menuPrice;
                        AM.menuItemPriority = item.menuItemPriority;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
       
            #region RealEstate
            // The service branches map a different shape onto allMenu. contentID becomes restrid,
            // type becomes menuType, serviceTitle becomes menutitle and services becomes menuname.
            // The price is set to an empty string and both unused priorities to 0.
            if (eoType == "RealEstate")
            {
          
              
               
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_realestate_services_menu item in realEstateView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        // With every menutypepriority at 0, the OrderBy over types is a tie.
                        // Because LINQ OrderBy is stable, type headings keep the order in which
                        // each type first appears in the source list.
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        // Convert.ToUInt16 throws for a value outside 0–65535. The resulting
                        // ushort widens to int when stored in priority.
                        AM.priority =Convert.ToUInt16(item.servicepriority);
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region book your flights
            // The match needs the exact lower-case string with spaces, "book your flight", and its
            // data comes from boyoflightView.
            if (eoType == "book your flight")
            {
          
               
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (T_MAS_Airlines_MENU item in boyoflightView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            #region Rent A Car
            if (eoType == "rent a car")
            {
          
               
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // This branch reads RentaCarsampleMenuList, not sampleMenuList as the other
                // branches do.
                foreach (t_mas_RentACar_SERVICES_MENU item in rentacarView.RentaCarsampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region Travel Agent
            if (eoType == "Travel")
            {
          
              
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                // The "Travel" value reads from sightseeingview, with the same service mapping as
                // the branches above.
                foreach (t_mas_Travel_agent_SERVICES_MENU item in sightseeingview.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region DayNusery
            // The eoType value must be spelled exactly "Day Nusery" for this branch to run.
            if (eoType == "Day Nusery")
            {
           
               
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (T_MAS_DAY_NURSERIES_SERVICES_MENU item in dayNurseriesView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region FinancialService
            // The "FinLegServices" value maps financial product rows through the same service
            // shape.
            if (eoType == "FinLegServices")
            {
           
              
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU item in finlegserView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            // Unlike its neighbours, this branch never assigns menutypepriority or
            // menuItemPriority. Both keep the int default of 0, so the result matches the branches
            // that set them explicitly.
            if (eoType == "Finance")
            {
                pageTitle.Text = "Services";
                allMenuList = new List<allMenu>();
                foreach (T_MAS_BANKS_MENU item in FinanceOtherview.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    AM.restrid = Convert.ToString(item.contentID);
                    AM.menuType = item.type;
                    AM.menutitle = item.serviceTitle;
                    AM.priority = item.servicePriority;
                    AM.menuname = item.services;
                    AM.menuprice = "";
                    allMenuList.Add(AM);
                }
            }
            #region Insurance
            // Insurance rows use the same service mapping, with no price and zero priorities.
            if (eoType == "Insurance Services")
            {
              
               
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_Insurance_services_Menu item in insurancesView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region hair and beauty

            // Among the service branches, this is the one that copies both a title priority and a
            // real price, ServicePrice. No currency prefix is added, because eoType here is not
            // coffeeshop or fastfood.
            if (eoType == "hair and beauty")
            {
                
               
                pageTitle.Text = "Services";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (T_MAS_HAIR_BEAUTY_MENU item in HairNbeautyView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.Type;
                        AM.menutypepriority = item.serviceTitlepriority;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = item.servicePriority;
                        AM.menuname = item.services;
                        AM.menuprice = item.ServicePrice;
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            #region Medical Service
            // The medical branch and the ones after it run servicePriority through
            // Convert.ToInt32. A null value passed to that call yields 0, and non-numeric text
            // throws.
            if (eoType == "medicalservices")
            {
                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (T_MAS_MEDICAL_SERVICES_MENU item in MedicalServicesView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority =Convert.ToInt32(item.servicePriority);
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region construction and maintenance
            // The construction, homegarden and homeappliance branches all read
            // t_mas_Home_Improvement_SERVICES_MENU rows, whose members use different casing
            // (contentId, ServiceTitle, Services). Each branch reads its own view's list.
            if (eoType == "construction")
            {
               
               
                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_Home_Improvement_SERVICES_MENU item in ConstructionMaintenanceView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentId);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.ServiceTitle;
                        AM.priority =Convert.ToInt32(item.ServicePriority);
                        AM.menuname = item.Services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            #region home and garden
            if (eoType == "homegarden")
            {
          
             
               
                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_Home_Improvement_SERVICES_MENU item in homeNgardenView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentId);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.ServiceTitle;
                        AM.priority = Convert.ToInt32(item.ServicePriority);
                      AM.menuname = item.Services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region Home Appliance
            if (eoType == "homeappliance")
            {
           
               
              
                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_Home_Improvement_SERVICES_MENU item in homeappliView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentId);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.ServiceTitle;
                        AM.priority = Convert.ToInt32(item.ServicePriority);
                        AM.menuname = item.Services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region Business Services
            // Business services rows are copied with the same service mapping and Convert.ToInt32
            // priority.
            if (eoType == "businessservices")
            {
              

                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_business_services_SERVICES_MENU item in BusinessServicesView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = Convert.ToInt32(item.servicePriority);
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region Interior Design
            // Interior design rows are copied with the same service mapping and Convert.ToInt32
            // priority.
            if (eoType == "interiordesign")
            {
              
             
               
                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (t_mas_interior_architecture_Menu item in InteriorDesignview.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = Convert.ToInt32(item.servicePriority);
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region Banquets
            // The banquets source names its id ContentId. It still lands in restrid like the other
            // ids.
            if (eoType == "banquets")
            {
            
               
                #region
               
                pageTitle.Text = "Service Menu";
                allMenuList = new List<allMenu>();
                foreach (t_mas_Banqueting_Caterers_SERVICES_MENU item in BanquetsView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {
                        AM.restrid = Convert.ToString(item.ContentId);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = Convert.ToInt32(item.servicePriority);
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;
                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion
            #region education
            // Education rows are copied with the same mapping as the other "Service Menu"
            // branches.
            if (eoType == "education")
            {
             
              
                pageTitle.Text = "Service Menu";
                #region retrive menu info and load
                allMenuList = new List<allMenu>();
                foreach (T_MAS_EDUCATION_SERVICES_MENU item in educationView.sampleMenuList)
                {
                    allMenu AM = new allMenu();
                    {   
                        AM.restrid = Convert.ToString(item.contentID);
                        AM.menuType = item.type;
                        AM.menutypepriority = 0;
                        AM.menutitle = item.serviceTitle;
                        AM.priority = Convert.ToInt32(item.servicePriority);
                        AM.menuname = item.services;
                        AM.menuprice = "";
                        AM.menuItemPriority = 0;


                    }
                    allMenuList.Add(AM);
                }
                #endregion
            }
            #endregion

            // allTypes is a deferred query that keeps the first row of each menuType, ordered by
            // menutypepriority. It holds the list object assigned at this point. Reassigning
            // allMenuList on the next lines does not change what it enumerates, and it is re-run
            // on each enumeration.
            var allTypes = allMenuList.GroupBy(x => x.menuType).Select(y => y.First()).OrderBy(x => x.menutypepriority);
            // Groups on the (menuType, menutitle) pair, and anonymous types compare by value. The
            // same title under two types therefore gives two entries, ordered by the priority of
            // each group's first row. The query is re-evaluated every time the loop below
            // enumerates it.
            var allMenutitle = allMenuList.GroupBy(x => new { x.menuType, x.menutitle }).Select(y => y.First()).OrderBy(x => x.priority);



            // Row order within each title table comes from menuItemPriority. OrderBy is stable, so
            // rows with equal priority, such as the zeros in service branches, stay in source
            // order.
            allMenuList = allMenuList.OrderBy(x => x.menuItemPriority).ToList();
            // Views are appended to this layout in order: a type heading, then for each title a
            // red title view followed by its table of rows.
            LinearLayout parent = FindViewById<LinearLayout>(Resource.Id.lytAllMenu);
            gradientBG newgradientBG = new gradientBG();
            // Both colour arguments are the same white value, passed along with the direction and
            // 10f.
            parent.SetBackgroundDrawable(newgradientBG.getGradienBGCurved("#FFFFFF", "#FFFFFF", newgradientBG.ToPBottom, 10f));

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // When at least one type group exists, titles are nested under type headings. A null
            // menuType still forms its own group, because GroupBy accepts null keys.
            if (allTypes.Count() > 0)
            {
                // For each heading, allMenutitle is enumerated again and filtered by type. Titles
                // therefore appear in priority order under their own type.
                foreach (allMenu type in allTypes)
                {
                    TextView lytType = new TextView(this);
                    lytType.SetTextColor(Constants.samenutypetitletextColor);
                    lytType.SetBackgroundColor(Constants.samenutypetitleBackColor);
                    lytType.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    // clearText calls Replace on its argument, so a null menuType would throw
                    // here.
                    lytType.Text = clearText(type.menuType);
                    lytType.Gravity = GravityFlags.Center;
                    lytType.SetPadding(0, 10, 0, 10);
                    lytType.SetTextSize(ComplexUnitType.Dip, 18);

                    // This second SetTypeface replaces the bold default set a few lines above,
                    // leaving the heading in serif bold.
                    lytType.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                    parent.AddView(lytType);
                    foreach (allMenu item in allMenutitle)
                    {
                        // The filter keeps titles belonging to the current type. Combined with the
                        // pair grouping, each title appears once under each type it belongs to.
                        if (item.menuType == type.menuType)
                        {
                            TextView lytItemType = new TextView(this);
                            lytItemType.SetTextColor(Color.Black);
                            lytItemType.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                            lytItemType.SetPadding(10, 10, 0, 10);
                            lytItemType.Text = clearText(item.menutitle);
                            lytItemType.SetTextColor(Color.ParseColor("#000000"));
                            // The later SetTextColor wins, so titles render red and the black set
                            // just before has no visible effect.
                            lytItemType.SetTextColor(Color.Red);
                            // Integer division runs before the multiply. For example, width 1080
                            // gives 1080/100 = 10, then 10 × 80 = 800 px, and width 1079 also
                            // gives 800.
                            lytItemType.SetWidth(width / 100 * 80);
                            lytItemType.SetTextSize(ComplexUnitType.Dip, 16);
                            lytItemType.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                            parent.AddView(lytItemType);

                            // One TableLayout is built per title and holds a two-column row for
                            // each matching menu item.
                            TableLayout rowItemType = new TableLayout(this);
                            foreach (allMenu menuItem in allMenuList)
                            {
                                // Matching needs both title and type, because titles are grouped
                                // per type. A row whose title repeats under another type lands
                                // only in its own type's table.
                                if (menuItem.menutitle == item.menutitle && menuItem.menuType == type.menuType)
                                {
                                    TableRow tr = new TableRow(this);
                                    TextView lytItem = new TextView(this);
                                    lytItem.SetTextColor(Color.Black);
                                    lytItem.SetPadding(10, 5, 0, 5);
                                    lytItem.Text = clearText(System.Convert.ToString(menuItem.menuname));
                                    // The name column gets 70% and the price column 30%, both
                                    // computed with integer division. At 1080 px that is 700 + 300
                                    // = 1000 px, so the truncation leaves 80 px uncovered.
                                    lytItem.SetWidth(width / 100 * 70);
                                    lytItem.SetTextSize(ComplexUnitType.Dip, 14);
                                    lytItem.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);

                                    TextView lytPrice = new TextView(this);
                                    lytPrice.SetTextColor(Color.Black);
                                    lytPrice.SetPadding(10, 5, 0, 5);
                                    // Price text goes through clearTextWCurrency, which may prefix
                                    // the local currency depending on eoType. The service branches
                                    // store an empty price, so their price column shows empty
                                    // text.
                                    lytPrice.Text = clearTextWCurrency(Convert.ToString(menuItem.menuprice));
                                    lytPrice.SetWidth(width / 100 * 30);
                                    lytPrice.SetTextSize(ComplexUnitType.Dip, 12);
                                    lytPrice.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                    tr.AddView(lytItem);
                                    tr.AddView(lytPrice);
                                    rowItemType.AddView(tr);

                                }



                            }
                            // The table is added right after its title view, so each title sits
                            // directly above its rows.
                            parent.AddView(rowItemType);
                        }
                    }
                }

            }
            else
            {
                // This path lays out titles without type headings and matches rows on title alone.
                // Rows from different types that share a title would therefore land in the same
                // table.
                foreach (allMenu item in allMenutitle)
                {


                    TextView lytItemType = new TextView(this);
                    lytItemType.SetTextColor(Color.Black);
                    lytItemType.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    lytItemType.SetPadding(10, 10, 0, 10);
                    lytItemType.Text = clearText(item.menutitle);
                    lytItemType.SetTextColor(Color.ParseColor("#000000"));
                    lytItemType.SetTextColor(Color.Red);
                    lytItemType.SetWidth(width / 100 * 80);
                    lytItemType.SetTextSize(ComplexUnitType.Dip, 16);
                    lytItemType.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                    parent.AddView(lytItemType);

                    TableLayout rowItemType = new TableLayout(this);
                    foreach (allMenu menuItem in allMenuList)
                    {
                        // Unlike the nested path, this filter ignores menuType.
                        if (menuItem.menutitle == item.menutitle)
                        {
                            TableRow tr = new TableRow(this);
                            TextView lytItem = new TextView(this);
                            lytItem.SetTextColor(Color.Black);
                            lytItem.SetPadding(10, 5, 0, 5);
                            lytItem.Text = clearText(System.Convert.ToString(menuItem.menuname));
                            lytItem.SetWidth(width / 100 * 70);
                            lytItem.SetTextSize(ComplexUnitType.Dip, 14);
                            lytItem.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);

                            TextView lytPrice = new TextView(this);
                            lytPrice.SetTextColor(Color.Black);
                            lytPrice.SetPadding(10, 5, 0, 5);
                            lytPrice.Text = clearTextWCurrency(Convert.ToString(menuItem.menuprice));
                            lytPrice.SetWidth(width / 100 * 30);
                            lytPrice.SetTextSize(ComplexUnitType.Dip, 12);
                            lytPrice.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                            tr.AddView(lytItem);
                            tr.AddView(lytPrice);
                            rowItemType.AddView(tr);
                        }

                    }
                    // Each title's table is added directly after its title view, in allMenutitle
                    // order.
                    parent.AddView(rowItemType);
                }
            }
           

        }

        /// <summary>
        /// The base call comes first, then resumeService is notified through a new instance. No
        /// state is kept between lifecycle calls in this activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService newresumeService = new resumeService(this);
            newresumeService.onPause();
        }

        /// <summary>
        /// Follows the same base-then-resumeService order as OnPause.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            resumeService newresumeService = new resumeService(this);
            newresumeService.onStop();
        }

        /// <summary>
        /// Follows the same base-then-resumeService order, using onResume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService newresumeService = new resumeService(this);
            newresumeService.onResume();
        }
        /// <summary>
        /// base.OnBackPressed runs first, which by default finishes the activity. onBack is then
        /// called on a new resumeService instance.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService newresumeService = new resumeService(this);
            newresumeService.onBack();
        }
        #endregion


        #region clearText
        /// <summary>
        /// Turns stored text into display text. A null inText throws at the first Replace, so every
        /// field passed here must be non-null.
        /// </summary>
        private string clearText(string inText)
        {
            adBannerHandler newAdBannerHandler = new adBannerHandler();
            // Only the exact lower-case "<br/>" becomes a CRLF. Forms such as "<br />" or "<BR>"
            // are left for stripTags. The replacement runs before stripTags is called, so that
            // call never sees these tags.
            string outText = inText.Replace("<br/>", "\r\n");
            // The non-breaking space entity is removed, not turned into a space. For example,
            // "Soup&nbsp;of the day" becomes "Soupof the day".
            outText = outText.Replace("&nbsp;", "");
            outText = newAdBannerHandler.stripTags(outText);

            return outText;

        }

        /// <summary>
        /// Does the same break and nbsp handling as clearText, and adds the currency prefix for two
        /// eoType values.
        /// </summary>
        private string clearTextWCurrency(string inText)
        {
            adBannerHandler newAdBannerHandler = new adBannerHandler();
            string outText = inText.Replace("<br/>", "\r\n");
            outText = outText.Replace("&nbsp;", "");
            // Only coffeeshop and fastfood prices get a prefix. With a localCurrency value C, a
            // price "4.50" becomes "C 4.50", and an empty price becomes C followed by a space.
            // Every other type, including finedining, gets no prefix.
            if (eoType == "coffeeshop" || eoType == "fastfood")
            {
                // The prefix is joined before stripTags output with one space, and stripTags is
                // applied only to the price part.
                outText = splashActivity.localCurrency + " " + newAdBannerHandler.stripTags(outText);
            }
            else
            {
                outText = newAdBannerHandler.stripTags(outText);
            }
            return outText;
        }




        #endregion
    }
    #region
    /// <summary>
    /// The common row shape that every branch copies into, whichever source type it reads.
    /// menutypepriority orders type headings, priority orders titles and menuItemPriority orders
    /// rows within a title.
    /// </summary>
    public class allMenu
    {
        public string restrid { get; set; }
        public string menuType { get; set; }
        /// <summary>
        /// Orders type headings. The service branches leave it at 0, and hair and beauty takes it
        /// from serviceTitlepriority.
        /// </summary>
        public int menutypepriority { get; set; }
        public string menutitle { get; set; }
        /// <summary>
        /// Orders titles within the grouping by (menuType, menutitle). Only the first row of each
        /// group supplies the value used.
        /// </summary>
        public int priority { get; set; }
        public string menuname { get; set; }
        /// <summary>
        /// Stays a string so service branches can store an empty price. clearTextWCurrency may add
        /// a currency prefix to it for display.
        /// </summary>
        public string menuprice { get; set; }
        /// <summary>
        /// Sets row order inside a title's table. It is 0 for all service branches, so their rows
        /// keep source order.
        /// </summary>
        public int menuItemPriority { get; set; }
        
    }

    #endregion

}
