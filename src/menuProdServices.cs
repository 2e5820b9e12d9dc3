/*
 * Builds a product or service menu screen from one of three static menu lists, chosen by the
 * eoType and eoSubType values passed in the launching Intent. Each source row is copied into a
 * flat ProdMenu record, and LINQ then derives the distinct menu types and the distinct
 * type-and-title pairs that drive the layout. For each type it adds a heading, then a red title
 * and a two-column name/price table for every title under that type, all stacked inside llBanner.
 * The lifecycle overrides forward each event to a new resumeService instance.
 * T_MAS_MEDICAL_SERVICES_MENU is a serializable record whose string getters hand back empty
 * strings in place of null.
 */
using Android.App;
using Android.OS;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Text;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Net;
using System.Linq;

namespace mitaVo
{   [DataContract(Name = "medicalmenuapi")]
    public class T_MAS_MEDICAL_SERVICES_MENU
    {
        /// <summary>
        /// DataMember names set the serialized field names, so renaming a C# property does not
        /// change the wire format as long as the Name argument stays.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }
        /// <summary>
        /// Backing field for contentID: the setter stores null as given, while the getter turns
        /// null or empty into "", so callers can call string methods on the result without a null
        /// check.
        /// </summary>
        private string _contentID;
        [DataMember(Name = "contentID")]
        public string contentID
        {
            get
            {
                if (string.IsNullOrEmpty(_contentID))
                {
                    return "";
                }
                else
                {
                    return _contentID;
                }
            }
            set
            {
                _contentID = value;
            }
        }
        private string _type;
        [DataMember(Name = "type")]
        public string type
        {
            get
            {
                if (string.IsNullOrEmpty(_type))
                {
                    return "";
                }
                else
                {
                    return _type;
                }
            }
            set
            {
                _type = value;
            }
        }
        private string _services;
        [DataMember(Name = "services")]
        public string services
        {
            get
            {
                if (string.IsNullOrEmpty(_services))
                {
                    return "";
                }
                else
                {
                    return _services;
                }
            }
            set
            {
                _services = value;
            }
        }
        private string _servicePriority;
        [DataMember(Name = "servicePriority")]
        public string servicePriority
        {
            get
            {
                if (string.IsNullOrEmpty(_servicePriority))
                {
                    return "";
                }
                else
                {
                    return _servicePriority;
                }
            }
            set
            {
                _servicePriority = value;
            }
        }
        private string _serviceTitle;
        [DataMember(Name = "serviceTitle")]
        public string serviceTitle
        {
            get
            {
                // Unlike the other getters this checks only null, but an empty stored value is
                // returned as itself, so the result is "" in both cases.
                if (_serviceTitle == null)
                {
                    return "";
                }
                else
                {
                    return _serviceTitle;
                }
            }
            set
            {
                _serviceTitle = value;
            }
        }
    }

    [Activity(Label = "My Activity")]			
    public class menuProdServices : Activity
    {
        /// <summary>
        /// Set from Intent extras in OnCreate; eoType is also read later by clearTextWCurrency, so
        /// it must be assigned before any price text is formatted.
        /// </summary>
        string restrID;
        string eoType;
        string eoSubType;
        string restrName;
        /// <summary>
        /// Filled in OnCreate from the chosen source list, then replaced by a copy sorted on
        /// menuItemPriority.
        /// </summary>
        List<ProdMenu> allMenuList;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be inflated before FindViewById can find sectionTitle and llBanner.
            SetContentView(Resource.Layout.frmRestrDetail);
            new resumeService(this).onCreate();
            // GetStringExtra returns null for a missing extra; a null eoType fails the "SPA" test
            // and a null eoSubType falls through to the shopping branch.
            restrID = Intent.GetStringExtra("restrID");
            eoType = Intent.GetStringExtra("eoType");
            restrName = Intent.GetStringExtra("restrName");
            eoSubType = Intent.GetStringExtra("eoSubType");
            this.Title = restrName;
            new actionBarHandler(this);
            var sectionTitle = FindViewById<TextView>(Resource.Id.sectionTitle);
            // eoType is tested before eoSubType, so a "SPA" entry goes to the spa list whatever
            // its subtype; any value that matches neither test uses the shopping list and the
            // "Services" heading.
            if (eoType == "SPA")
            {
                sectionTitle.Text = "Products";
                allMenuList = new List<ProdMenu>();
                // This branch and the night-life branch leave menutypepriority at 0, so the later
                // type ordering keeps those type groups in the order they first appear in the
                // list.
                foreach (T_MAS_SPA_MENU l in spaFitView.consampleMenuList)
                {
                    ProdMenu pm = new ProdMenu();
                    pm.restrid = System.Convert.ToString(l.contentid);
                    pm.contype = eoType;
                    pm.menuType = l.Type;
                    pm.menutitle = l.serviceTitle;
                    pm.priority = l.priority;
                    pm.menuname = l.serviceName;
                    pm.menuprice = l.servicePrice;
                    pm.menuItemPriority = l.serviceitempriority;
                    allMenuList.Add(pm);
                }
            }
            else if (eoSubType == "Night Life")
            {
                sectionTitle.Text = "Products";
                allMenuList = new List<ProdMenu>();
                foreach (T_MAS_NIGHTCLUB_MENU l in nightLifeView.consampleMenuList)
                {
                    ProdMenu pm = new ProdMenu();
                    pm.restrid = System.Convert.ToString(l.contentid);
                    // contype takes eoType, not the subtype, even in the night-life branch.
                    pm.contype = eoType;
                    pm.menuType = l.contentType;
                    pm.menutitle = l.serviceTitle;
                    pm.priority = l.priority;
                    pm.menuname = l.serviceName;
                    pm.menuprice = l.servicePrice;
                    pm.menuItemPriority = l.serviceitempriority;
                    allMenuList.Add(pm);
                }
            }
            else
            {
                sectionTitle.Text = "Services";
                allMenuList = new List<ProdMenu>();
                foreach (T_MAS_MoreShopping_SERVICES_MENU l in shoppingDeptStoresView.consampleMenuList)
                {
                    ProdMenu pm = new ProdMenu();
                    pm.restrid = System.Convert.ToString(l.contentid);
                    pm.contype = eoType;
                    pm.menuType = l.Type;
                    // Only the shopping branch copies a type priority, so only its headings are
                    // reordered by it.
                    pm.menutypepriority = l.serviceTypePriority;
                    pm.menutitle = l.serviceTitle;
                    pm.priority = l.priority;
                    pm.menuname = l.serviceName;
                    pm.menuprice = l.servicePrice;
                    pm.menuItemPriority = l.serviceitempriority;
                    allMenuList.Add(pm);
                }
            }
            // Grouping by menuType keeps the first row of each type in list order, then sorts
            // those rows by menutypepriority; for rows A(2), B(1), A the groups A, B come out as
            // B, A. The query is deferred and bound to the current list object, so the sorted copy
            // made below does not change which row represents a group, and the query runs again on
            // every enumeration.
            var _menuType = from y in
                (from x in allMenuList
                 group x by x.menuType into g
                 select g.First())
                            orderby y.menutypepriority
                            select y;
            // The anonymous-type key compares menuType and menutitle by value, so rows sharing
            // both collapse into one group whose first row's priority orders the titles.
            var _menuTitle = from y in
                (from x in allMenuList
                 group x by new { x.menuType, x.menutitle } into g
                 select g.First())
                             orderby y.priority
                             select y;

            // OrderBy is stable, so rows with equal menuItemPriority keep their source order in
            // each table.
            allMenuList = allMenuList.OrderBy(x => x.menuItemPriority).ToList();


            // llBanner receives every generated view in order: heading, title, table, title, table
            // and so on; both gradient colours passed here are white.
            var llBanner = FindViewById<LinearLayout>(Resource.Id.llBanner);//Create BG Grad to LinearLayout
            gradientBG gBg = new gradientBG();
            llBanner.SetBackgroundDrawable(gBg.getGradienBGCurved("#FFFFFF", "#FFFFFF", gBg.ToPBottom, 10));

            // Column widths below are percentages of the screen width with integer division done
            // first: at 1080 pixels, 1080/100 is 10, giving 800 for titles, 700 for names and 300
            // for prices.
            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            int widthInPixels = metrics.WidthPixels;
            int heightInPixels = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;

            // Count() enumerates the query once and the foreach enumerates it again.
            if (_menuType.Count() > 0)
            {
                foreach (ProdMenu l in _menuType)
                {
                    // Later calls override earlier ones, so the heading ends up black, serif bold,
                    // 18sp and centred.
                    TextView menu = new TextView(this);
                    { 
                        menu.Text = l.menuType;
                        menu.SetTextColor(Color.Black);
                        menu.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                        menu.Gravity = GravityFlags.CenterHorizontal;//GET CENTER
                        menu.SetTextColor(Color.ParseColor("#000000"));
                        menu.SetPadding(0, 10, 0, 10);
                        menu.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                        menu.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                        llBanner.AddView(menu);                       
                    }  
                    // For each type the whole title sequence is scanned and only titles under that
                    // type are drawn, so the work grows with types times titles times items.
                    foreach (ProdMenu m in _menuTitle)
                    {
                        if (m.menuType == l.menuType)
                        {  
                            TextView tTitle = new TextView(this);
                            {
                                tTitle.SetTextColor(Color.Black);
                                tTitle.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                                tTitle.SetPadding(10, 10, 0, 10);
                                tTitle.Text = clearText(m.menutitle);
                                tTitle.SetTextColor(Color.ParseColor("#000000"));
                                // The red call comes last, so titles show red, not black.
                                tTitle.SetTextColor(Color.Red);
                                tTitle.SetWidth((widthInPixels / 100) * 80);
                                tTitle.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
                                tTitle.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                                llBanner.AddView(tTitle);
                            }

                            // One TableLayout per title group holds that group's rows.
                            TableLayout tlNameTitle1 = new TableLayout(this);

                            foreach (ProdMenu l1 in allMenuList)
                            {
                                // Matching on both title and type keeps items from mixing when the
                                // same title appears under two types.
                                if (l1.menutitle == m.menutitle && l1.menuType == l.menuType)
                                {
                                    //TABLE LAYOUT
                                    TableRow row = new TableRow(this);

                                    TextView menuname = new TextView(this);
                                    {
                                        menuname.SetTextColor(Color.Black);
                                        menuname.SetPadding(10, 5, 0, 5);
                                        menuname.Text = clearText(System.Convert.ToString(l1.menuname));
                                        menuname.SetWidth((widthInPixels / 100) * 70);
                                        menuname.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                                        menuname.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                    }

                                    TextView menuprice = new TextView(this);
                                    {
                                        menuprice.SetTextColor(Color.Black);
                                        menuprice.SetPadding(10, 5, 0, 5);
                                        // Price text keeps its tags for coffee shops and fast
                                        // foods, see clearTextWCurrency.
                                        menuprice.Text = clearTextWCurrency(System.Convert.ToString(l1.menuprice));
                                        menuprice.SetWidth((widthInPixels / 100) * 30);
                                        menuprice.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                                        menuprice.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                    }

                                    row.AddView(menuname);
                                    row.AddView(menuprice);
                                    tlNameTitle1.AddView(row);//Add control to table
                                }
                            }

                            // The table is added after its title so each title sits directly above
                            // its rows.
                            llBanner.AddView(tlNameTitle1);
                        }
                    }
                }
            }
            else
            {
                // This branch lays out titles with no type headings and matches items by title
                // alone.
                foreach (ProdMenu m in _menuTitle)
                {
                    {
                        TextView tTitle = new TextView(this);
                        {
                            tTitle.SetTextColor(Color.Black);
                            tTitle.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                            tTitle.SetPadding(10, 10, 0, 10);
                            tTitle.Text = clearText(m.menutitle);
                            tTitle.SetTextColor(Color.ParseColor("#000000"));
                            tTitle.SetTextColor(Color.Red);
                            tTitle.SetWidth((widthInPixels / 100) * 80);
                            tTitle.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
                            tTitle.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                            llBanner.AddView(tTitle);
                        }

                        TableLayout tlNameTitle1 = new TableLayout(this);

                        foreach (ProdMenu l1 in allMenuList)
                        {
                            if (l1.menutitle == m.menutitle)
                            {
                                //TABLE LAYOUT
                                TableRow row = new TableRow(this);

                                TextView menuname = new TextView(this);
                                {
                                    menuname.SetTextColor(Color.Black);
                                    menuname.SetPadding(10, 5, 0, 5);
                                    menuname.Text = clearText(System.Convert.ToString(l1.menuname));
                                    menuname.SetWidth((widthInPixels / 100) * 70);
                                    menuname.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                                    menuname.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                }

                                TextView menuprice = new TextView(this);
                                {
                                    menuprice.SetTextColor(Color.Black);
                                    menuprice.SetPadding(10, 5, 0, 5);
                                    menuprice.Text = clearTextWCurrency(System.Convert.ToString(l1.menuprice));
                                    menuprice.SetWidth((widthInPixels / 100) * 30);
                                    menuprice.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                                    menuprice.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                }

                                row.AddView(menuname);
                                row.AddView(menuprice);
                                tlNameTitle1.AddView(row);//Add control to table
                            }
                        }

                        llBanner.AddView(tlNameTitle1);
                    }
                }
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base first, then forwards the event to a newly created
        /// resumeService; no instance is kept between calls.
        /// </summary>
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
        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }
        public override void OnBackPressed()
        {
            // The base call runs the default back handling before onBack is forwarded.
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
        /// <summary>
        /// Break tags become CRLF line breaks before adBannerHandler.stripTags runs, so they
        /// survive as line breaks; "&amp;nbsp;" is removed rather than turned into a space, so
        /// "Foot&lt;br/&gt;Spa&amp;nbsp;" becomes "Foot", a line break, then "Spa".
        /// </summary>
        private string clearText(string inText)
        {
            adBannerHandler adb = new adBannerHandler();
            string myText = inText.Replace("<br/>", "\r\n");
            myText = myText.Replace("</br>", "\r\n");
            myText = myText.Replace("&nbsp;", "");
            myText = adb.stripTags(myText);
            return myText;
        }
        /// <summary>
        /// Same clean-up as clearText, but stripTags is skipped when eoType is exactly
        /// "coffeeshops" or "fastfoods"; the comparison is case-sensitive.
        /// </summary>
        private string clearTextWCurrency(string inText)
        {
            adBannerHandler adb = new adBannerHandler();
            string myText = inText.Replace("<br/>", "\r\n");
            myText = myText.Replace("</br>", "\r\n");
            myText = myText.Replace("&nbsp;", "");
            if (eoType != "coffeeshops" && eoType != "fastfoods")
            {
                myText = adb.stripTags(myText);
            }
            return myText;
        }
    }
    /// <summary>
    /// Flat record that unifies the three source row types; int fields a branch does not set stay
    /// 0.
    /// </summary>
    public class ProdMenu
    {
        public string restrid { get; set; }
        public string contype { get; set; }
        public string menuType { get; set; }
        public int menutypepriority { get; set; }
        public string menutitle { get; set; }
        /// <summary>
        /// priority orders title groups, menuItemPriority orders rows inside a table, and
        /// menutypepriority orders type headings.
        /// </summary>
        public int priority { get; set; }
        public string menuname { get; set; }
        public string menuprice { get; set; }
        public int menuItemPriority { get; set; }
    }
}
