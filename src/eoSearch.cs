/*
 * Shows a pick list of filter values (areas, cuisines or names) for one listing section. For most
 * sections it writes the tapped value back into that section's list screen and then opens it. The
 * calling screen sets the static searchType, searchsubType and searchField before this activity
 * starts. OnCreate either builds area rows locally from shopDeptStore._azureList for SHOP and
 * NIGHT, or calls getList, which posts the current filters to the "searchapi" custom API and then
 * calls displayList. displayList binds the rows through eoSearchCustomLayout, sets up the ad
 * banner and hides the spinner. _listView_ItemClick handles taps, and OnBackPressed restores the
 * paging counters and filters saved in OnCreate and getList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics.Drawables.Shapes;
using Android.Text;
using Android.Telephony;
using Android.Views.InputMethods;

using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Runtime;

using Microsoft.WindowsAzure.MobileServices;

using System.Data.SqlClient;
using Java.IO;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// The static fields below steer everything this activity does. Because they are static, values
    /// set by one screen stay in place for every later instance until something overwrites them.
    /// </summary>
    [Activity(Label="Search")]
    public class eoSearch : Activity
    {
        /// <summary>
        /// Paging counters from listCount as they stood when this screen opened. OnCreate zeroes
        /// the shared counters, and OnBackPressed uses these copies to put them back.
        /// </summary>
        public static int lastStartCount;
        public static int lastEndCount;

        /// <summary>
        /// Filter values that getList captures just before the search request; OnBackPressed copies
        /// them back into the originating list screen's static filters. Only the getList path
        /// refreshes them, so after a SHOP or NIGHT visit they still hold the values from an
        /// earlier search.
        /// </summary>
        public static string lastArea;
        public static string lastCuisine;
        public static string lastAlpha;
        public static string lastType;
        public static string lastDay;

        /// <summary>
        /// Set by the calling screen before this activity starts. searchType picks the section (EO,
        /// PTS, RE, Gifts, THEATRE, SHOP and NIGHT are tested), searchsubType picks the subsection,
        /// and searchField picks which filter is being chosen (cuisine, area or alpha). getList
        /// replaces a null in any of the three with an empty string.
        /// </summary>
        public static string searchType;
        public static string searchsubType;
        public static string searchField;

        /// <summary>
        /// Rows returned by the search API. Only getList fills it, so it stays null on the SHOP and
        /// NIGHT paths; there displayList never reaches a branch that reads it.
        /// </summary>
        List<search> searchList;
        /// <summary>
        /// Distinct-area records built in OnCreate for the SHOP and NIGHT sections, one record per
        /// shoparea value.
        /// </summary>
        List<shop_DepartmentStores> searchshopDept;

        /// <summary>
        /// Spinner shown at the start of OnCreate. It is hidden either at the end of displayList or
        /// in getList's error handler.
        /// </summary>
        private ProgressDialog _progDialog;

        /// <summary>
        /// Adapter created by displayList; the click handler reads rows back through it.
        /// </summary>
        eoSearchCustomLayout listAdapter;
        /// <summary>
        /// Row data for the list. It is created once in OnCreate, and the adapter keeps this same
        /// list instance rather than a copy, so each displayList branch appends to exactly the rows
        /// the adapter shows.
        /// </summary>
        List<eoSearchList> _contentList;

        /// <summary>
        /// Sets up the screen in one pass. SHOP and NIGHT build their rows from already loaded
        /// store data and bind them at once; every other section goes through getList, which
        /// fetches rows from the server before anything is bound.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The handler is built with this activity and is not stored afterwards.
            actionBarHandler header = new actionBarHandler(this);

            // Set our view from the "eoSearch" layout resource
            SetContentView(Resource.Layout.eoSearch);

            // Indeterminate spinner (last argument true) that stays up until the rows are bound.
            // Its title and text come from activitySpinner's static strings.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Every lifecycle callback in this class creates a fresh resumeService. OnCreate calls
            // its onCreate, and OnPause, OnStop, OnResume and OnBackPressed call the method with
            // the matching name.
            resumeService rService = new resumeService(this);
            rService.onCreate();

            //save last list count before changing
            lastStartCount = listCount.startCount;
            lastEndCount = listCount.endCount;
            // The shared counters are zeroed for whatever screen is opened from here.
            // OnBackPressed restores the saved pair if the user leaves without picking.
            listCount.startCount = 0;
            listCount.endCount = 0;

            _contentList = new List<eoSearchList>();

            // SHOP only builds rows for the Department Stores subsection. Any other SHOP
            // subsection leaves _contentList empty, so displayList binds an empty list.
            if (searchType == "SHOP")
            {
                if (searchsubType == "Department Stores")
                {
                     // Keeps records that are both IsMobClient and IsVerified, groups them by
                     // shoparea and takes the first record of each group. The result has one entry
                     // per area, sorted by area; for example, stores in areas B, A, B yield two
                     // records, A then B. If _azureList is null, the query throws
                     // ArgumentNullException.
                     searchshopDept = (from x in shopDeptStore._azureList where x.IsMobClient == true && x.IsVerified == true select x)
                    .GroupBy(x => x.shoparea)
                    .Select(x => x.First())
                    .OrderBy(x => x.shoparea)
                    .ToList();

                    // This row stands for "no area filter". It is added before the area rows so
                    // that in this branch it sits at position 0.
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "Area - All",
                    };
                    _contentList.Add(item);

                    // If no record passes the filter, the list holds only the Area - All row.
                    foreach (var result in searchshopDept)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.shoparea,
                        };
                        _contentList.Add(item);
                    }

                    
                }

                // displayList has no SHOP branch, so here it only binds the rows built above and
                // sets up the banner.
                displayList();

                return;
            }
            else if (searchType == "NIGHT")
            {
                // The PUB list uses the same department store data and the same filters as SHOP,
                // so both lists show the same set of areas.
                if (searchsubType == "PUB")
                {
                    searchshopDept = (from x in shopDeptStore._azureList where x.IsMobClient == true && x.IsVerified == true select x)
                   .GroupBy(x => x.shoparea)
                   .Select(x => x.First())
                   .OrderBy(x => x.shoparea)
                   .ToList();

                    eoSearchList item = new eoSearchList
                    {
                        contentName = "Area - All",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchshopDept)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.shoparea,
                        };
                        _contentList.Add(item);
                    }

                }

                // As with SHOP, displayList finds no NIGHT branch and just binds the prebuilt
                // rows. NIGHT subsections other than PUB bind an empty list.
                displayList();
            }
            else
            {
                // All other sections, including an unset searchType, fetch their rows from the
                // server. getList is async void, so OnCreate returns before the rows arrive, and
                // the spinner stays up in the meantime.
                getList();
            }
        }

        /// <summary>
        /// Collects the filters currently set on the originating list screen and remembers them for
        /// OnBackPressed. It then posts them, with the section, subsection and field, to the
        /// searchapi custom API and hands the result to displayList. Because the method is async
        /// void, an exception cannot reach a caller, so failures are handled only by the catch
        /// block at the end.
        /// </summary>
        async void getList()
        {
            // Each filter starts empty, so any filter a section or subsection doesn't set is sent
            // as an empty string. THEATRE, for example, has no branch here and sends all five
            // filters empty.
            string Searcharea = "";
            string Searchcuisine = "";
            string Searchalpha = "";
            string Searchtype = "";
            string Searchday = "";

            // For EO, the source of the current filters depends on the subsection. Each list
            // screen keeps its own static area, alpha and, where present, cuisine values; only
            // some subsections also have a type or a day.
            if (searchType == "EO")
            {
                //Fine Dining
                if (searchsubType == "Fine Dining")
                {
                    // Fine Dining reads the filters its own screen currently holds.
                    // _listView_ItemClick writes the picked value back into one of these same
                    // fields.
                    Searcharea = eoFineDining.area;
                    Searchalpha = eoFineDining.alpha;
                    Searchcuisine = eoFineDining.cuisine;
                }
                else if (searchsubType == "Casual Dining")
                {
                    Searcharea = casualDiningDesign.area;
                    Searchalpha = casualDiningDesign.alpha;
                    Searchcuisine = casualDiningDesign.cuisine;
                }
                else if (searchsubType == "ALL")
                {
                    Searcharea = allRestaurantsList.area;
                    Searchalpha = allRestaurantsList.alpha;
                    Searchcuisine = allRestaurantsList.cuisine;
                }
                else if (searchsubType == "EOCOMMON")
                {
                    Searcharea = commonRestaurantsList.area;
                    Searchalpha = commonRestaurantsList.alpha;
                    Searchcuisine = commonRestaurantsList.cuisine;
                    // EOCOMMON and Common also forward a type value, which is sent in the ptstype
                    // parameter.
                    Searchtype = commonRestaurantsList.searchEOType;
                }
                else if (searchsubType == "Fast Foods")
                {
                    Searcharea = fastFoodsDesign.area;
                    Searchalpha = fastFoodsDesign.alpha;
                }
                else if (searchsubType == "Coffee Shops")
                {
                    Searcharea = coffeeShopsDesign.area;
                    Searchalpha = coffeeShopsDesign.alpha;
                }
                else if (searchsubType == "Theme Nights")
                {
                    Searcharea = themeNightsDesign.area;
                    Searchalpha = themeNightsDesign.alpha;
                    // Theme Nights is the only subsection that sends a day name, in the themeday
                    // parameter.
                    Searchday = themeNightsDesign.dayname;

                }
                else if (searchsubType == "Common")
                {
                    Searcharea = eoCommonList.area;
                    Searchalpha = eoCommonList.alpha;
                    Searchcuisine = eoCommonList.cuisine;
                    Searchtype = eoCommonList.resType;
                }
            }
            else if (searchType == "PTS")
            {
                //place to stay

                Searcharea = placesToStayList.area;
                // Places to stay sends its type through the same Searchtype slot.
                Searchalpha = placesToStayList.alpha;
                Searchtype = placesToStayList.ptstype;
            }
            else if (searchType == "RE")
            {
                //real estate

                Searcharea = realEstateHome.area;
                Searchalpha = realEstateHome.alpha;
            }
            else if (searchType == "Gifts")
            {
                //gift shop

                Searcharea = giftShop.area;
                // Gifts also uses Searchtype, so for this section the ptstype parameter carries
                // the gift shop type.
                Searchalpha = giftShop.alpha;
                Searchtype = giftShop.giftShopType;
            }

            // Null becomes an empty string so the Replace calls below cannot throw
            // NullReferenceException. The static fields themselves are rewritten, so later
            // comparisons see an empty string instead of null.
            if (string.IsNullOrEmpty(searchType)) { searchType = ""; }
            if (string.IsNullOrEmpty(searchsubType)) { searchsubType = ""; }
            if (string.IsNullOrEmpty(searchField)) { searchField = ""; }

            // Same normalisation for the locals, which may have copied a null from a list screen's
            // static field.
            if (string.IsNullOrEmpty(Searcharea)) { Searcharea = ""; }
            if (string.IsNullOrEmpty(Searchcuisine)) { Searchcuisine = ""; }
            if (string.IsNullOrEmpty(Searchalpha)) { Searchalpha = ""; }
            if (string.IsNullOrEmpty(Searchtype)) { Searchtype = ""; }
            if (string.IsNullOrEmpty(Searchday)) { Searchday = ""; }

            //save last search before changing
            lastArea = Searcharea;
            // These copies are what OnBackPressed writes back. They hold the normalised values, so
            // a filter that was null on the list screen comes back as an empty string.
            lastCuisine = Searchcuisine;
            lastAlpha = Searchalpha;
            lastType = Searchtype;
            lastDay = Searchday;

            //get search list
            var parm = new Dictionary<string, string>();
            // Each value has every single quote doubled before it is sent; for example, an area
            // O'Hara goes out as O''Hara. Note the key names: searchField travels under the key
            // searchtype, while the local Searchtype travels as ptstype.
            parm.Add("section", searchType.Replace("'", "''"));
            parm.Add("subsection", searchsubType.Replace("'", "''"));
            parm.Add("searchtype", searchField.Replace("'", "''"));
            parm.Add("searcharea", Searcharea.Replace("'", "''"));
            parm.Add("searchcuisine", Searchcuisine.Replace("'", "''"));
            parm.Add("searchalpha", Searchalpha.Replace("'", "''"));
            parm.Add("ptstype", Searchtype.Replace("'", "''"));
            parm.Add("themeday", Searchday.Replace("'", "''"));

            try
            {
                // Posts the dictionary to the searchapi custom API through the shared
                // MobileService client and deserialises the JSON array into search_json objects,
                // so splashActivity.MobileService must already be set up. The await resumes on the
                // captured UI context, which displayList needs in order to touch views.
                var searchResults = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<search_json>>("searchapi", HttpMethod.Post, parm);

                // A new list replaces any earlier result. Each entry copies only searchItem, in
                // the order the server returned them.
                searchList = new List<search>();
                
                // An empty result leaves searchList empty, so displayList shows just the header
                // row for the chosen field.
                for (int i = 0; i < searchResults.Count(); i++)
                {
                    search ds = new search();
                    ds.searchItem = searchResults.ElementAt(i).searchItem;
                    searchList.Add(ds);
                }

                // pick search type
                displayList();
            }
            catch (Exception ex)
            {
                // A failure in the request or in deserialisation is only written to the console.
                // The spinner is hidden but displayList is not called, so the list stays unbound
                // and no banner is set up.
                System.Console.WriteLine("//////Error:" + ex.Message);
                _progDialog.Hide();
            }
        }

        /// <summary>
        /// Appends a header row plus one row per search result for the current section, subsection
        /// and field. It then binds the rows to the ListView, subscribes the click handler, sizes
        /// and loads the ad banner, and hides the spinner. The header text depends on the field:
        /// cuisine gives "Cuisine - All", area gives "Area - All", alpha gives "A - Z". A
        /// combination with no branch appends nothing, so only rows added earlier (SHOP, NIGHT) are
        /// shown.
        /// </summary>
        void displayList()
        {
            // The EO subsections repeat the same field cases. Fast Foods, Coffee Shops and Theme
            // Nights have no cuisine case, so a cuisine request there adds no rows.
            if (searchType == "EO")
            {
                //Fine Dining
                if (searchsubType == "Fine Dining")
                {
                    // Example: a cuisine search that returns Italian and Thai yields the rows
                    // Cuisine - All, Italian, Thai.
                    if (searchField == "cuisine")
                    {
                        // When tapped, the header row is handled like any other row, so the target
                        // screen receives the literal header text as its filter value.
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Cuisine - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        // For the alpha field the header reads A - Z rather than an "All" label.
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "Casual Dining")
                {
                    if (searchField == "cuisine")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Cuisine - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "ALL")
                {
                    if (searchField == "cuisine")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Cuisine - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "EOCOMMON")
                {
                    if (searchField == "cuisine")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Cuisine - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "Fast Foods")
                {
                    if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "Coffee Shops")
                {
                    if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "Theme Nights")
                {
                    if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
                else if (searchsubType == "Common")
                {
                    if (searchField == "cuisine")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Cuisine - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "area")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "Area - All",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                    else if (searchField == "alpha")
                    {
                        eoSearchList item = new eoSearchList
                        {
                            contentName = "A - Z",
                        };
                        _contentList.Add(item);

                        foreach (var result in searchList)
                        {
                            item = new eoSearchList
                            {
                                contentName = result.searchItem,
                            };
                            _contentList.Add(item);
                        }
                    }
                }
            }
            else if (searchType == "PTS")
            {
                // PTS, RE, THEATRE and Gifts build their lists the same way, but they have no
                // subsection split and only the area and alpha fields.
                if (searchField == "area")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "Area - All",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
                else if (searchField == "alpha")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "A - Z",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
            }
            else if (searchType == "RE")
            {
                if (searchField == "area")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "Area - All",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
                else if (searchField == "alpha")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "A - Z",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
            }
            else if (searchType == "THEATRE")
            {
                // THEATRE rows come from a request sent with empty filters, because getList has no
                // THEATRE branch.
                if (searchField == "area")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "Area - All",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
                else if (searchField == "alpha")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "A - Z",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
            }
            else if (searchType == "Gifts")
            {
                if (searchField == "area")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "Area - All",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
                else if (searchField == "alpha")
                {
                    eoSearchList item = new eoSearchList
                    {
                        contentName = "A - Z",
                    };
                    _contentList.Add(item);

                    foreach (var result in searchList)
                    {
                        item = new eoSearchList
                        {
                            contentName = result.searchItem,
                        };
                        _contentList.Add(item);
                    }
                }
            }

            // instantiate our custom adapter
            listAdapter = new eoSearchCustomLayout(this, _contentList);

            // find the list
            ListView theList = FindViewById<ListView>(Resource.Id.searchList);

            // assign the adapter to the ListView
            theList.Adapter = listAdapter;

            // fire callback when the user clicks on the row
            theList.ItemClick += _listView_ItemClick;

            // Page key used both to look up the banner link and to show the banner.
            string pageName = "eosearch";
            bool isTablet = false;

            // The banner is a WebView from the layout. Its pixel height is set through
            // LayoutParameters before any content is shown in it.
            WebView advertView = FindViewById<WebView>(Resource.Id.advertBanner);

            //device resolution for ad banner
            DisplayMetrics metrics = Resources.DisplayMetrics;

            // Raw pixel size of the display, used only in the tablet test below.
            var widthInPixels = metrics.WidthPixels;
            var heightInPixels = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;

            // Converts 90 density-independent pixels to pixels, rounding by adding 0.5 before
            // truncation. Density 1.5 gives 135.5, so 135 px; density 3.0 gives 270.5, so 270 px.
            advertView.LayoutParameters.Height = (int)(90f * density + 0.5f);

            // Treated as a tablet when the density is below 1.5 and the screen is at least 700 by
            // 950 pixels. For example, an 800x1280 screen at density 1.0 counts as a tablet, while
            // the same pixel size at density 2.0 does not.
            if (density < 1.5 && widthInPixels >= 700 && heightInPixels >= 950)
            {
                isTablet = true;
                // On a tablet the height is a fixed 160 pixels, not scaled by density, and it
                // replaces the value set above.
                advertView.LayoutParameters.Height = 160;
            }

            // The banner link for this page is requested before either show method runs.
            var adb = new adBannerHandler();
            adb.getAdbannerlink(pageName);

            var bannerUrl = adBannerHandler.bannerLinkURL;

            // Tablets and phones use separate show methods with the same arguments.
            if (isTablet)
            {
                adb.showTabAdBanner(this, advertView, pageName);
            }
            else
            {
                adb.showAdBanner(this, advertView, pageName);
            }

            // Runs last, after binding and banner setup, so the spinner covers the whole build.
            _progDialog.Hide();
        }

        /// <summary>
        /// Copies the tapped row's text into the static filter field of the screen this search
        /// belongs to, chosen by section, subsection and field, then starts that screen. Only the
        /// sections tested below react; for any other section, or for SHOP with a different
        /// subsection or field, the tap starts nothing.
        /// </summary>
        private void _listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter's GetItem returns the position, not the row, so the row is read through
            // GetItemAtPosition instead.
            var item = listAdapter.GetItemAtPosition(e.Position);

            //Set selected value
            if (searchType == "EO")
            {
                //Fine Dining
                if (searchsubType == "Fine Dining")
                {
                    if (searchField == "cuisine")
                    {
                        eoFineDining.cuisine = item.contentName;
                    }
                    else if (searchField == "area")
                    {
                        eoFineDining.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        eoFineDining.alpha = item.contentName;
                    }

                    // The screen is started after its filter is set. A field with no case here
                    // still starts the screen, with its filters unchanged.
                    StartActivity(typeof(eoFineDining));
                }
                else if (searchsubType == "Casual Dining")
                {
                    if (searchField == "cuisine")
                    {
                        casualDiningDesign.cuisine = item.contentName;
                    }
                    else if (searchField == "area")
                    {
                        casualDiningDesign.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        casualDiningDesign.alpha = item.contentName;
                    }
                    StartActivity(typeof(casualDiningDesign));
                }
                else if (searchsubType == "ALL")
                {
                    if (searchField == "cuisine")
                    {
                        allRestaurantsList.cuisine = item.contentName;
                    }
                    else if (searchField == "area")
                    {
                        allRestaurantsList.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        allRestaurantsList.alpha = item.contentName;
                    }
                    StartActivity(typeof(allRestaurantsList));
                }
                else if (searchsubType == "EOCOMMON")
                {
                    if (searchField == "cuisine")
                    {
                        commonRestaurantsList.cuisine = item.contentName;
                    }
                    else if (searchField == "area")
                    {
                        commonRestaurantsList.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        commonRestaurantsList.alpha = item.contentName;
                    }
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (searchsubType == "Fast Foods")
                {
                    if (searchField == "area")
                    {
                        fastFoodsDesign.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        fastFoodsDesign.alpha = item.contentName;
                    }
                    StartActivity(typeof(fastFoodsDesign));
                }
                else if (searchsubType == "Coffee Shops")
                {
                    if (searchField == "area")
                    {
                        coffeeShopsDesign.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        coffeeShopsDesign.alpha = item.contentName;
                    }
                    StartActivity(typeof(coffeeShopsDesign));
                }
                else if (searchsubType == "Theme Nights")
                {
                    Intent intent = new Intent();

                    if (searchField == "area")
                    {
                        themeNightsDesign.area = item.contentName;
                        intent.PutExtra("dayname", themeNightsDesign.dayname);
                    }
                    else if (searchField == "alpha")
                    {
                        themeNightsDesign.alpha = item.contentName;
                        intent.PutExtra("dayname", themeNightsDesign.dayname);
                    }
                    StartActivity(typeof(themeNightsDesign));
                }
                else if (searchsubType == "Common")
                {
                    if (searchField == "cuisine")
                    {
                        eoCommonList.cuisine = item.contentName;
                    }
                    else if (searchField == "area")
                    {
                        eoCommonList.area = item.contentName;
                    }
                    else if (searchField == "alpha")
                    {
                        eoCommonList.alpha = item.contentName;
                    }
                    StartActivity(typeof(eoCommonList));
                }
            }
            //place to stay
            else if (searchType == "PTS")
            {
                if (searchField == "area")
                {
                    placesToStayList.area = item.contentName;
                }
                else if (searchField == "alpha")
                {
                    placesToStayList.alpha = item.contentName;
                }
                StartActivity(typeof(placesToStayList));
            }
            //real estate
            else if (searchType == "RE")
            {
                if (searchField == "area")
                {
                    realEstateHome.area = item.contentName;
                }
                else if (searchField == "alpha")
                {
                    realEstateHome.alpha = item.contentName;
                }
                StartActivity(typeof(realEstateHome));
            }
            else if (searchType == "SHOP")
            {
                // Department Stores passes the chosen area as an Intent extra instead of through a
                // static field, and only for the area field.
                if (searchsubType == "Department Stores")
                {
                    if (searchField == "area")
                    {
                        // Explicit Intent aimed at shopDeptStore with the NewTask flag; the picked
                        // area travels under the key searchArea.
                        Intent shopimage = new Intent();
                        shopimage.AddFlags(ActivityFlags.NewTask);

                        shopimage.SetClass(this, typeof(shopDeptStore));
                        shopimage.PutExtra("searchArea", item.contentName);

                        this.StartActivity(shopimage);
                    }

                }
            }
            else if (searchType == "Gifts")
            {
                if (searchField == "area")
                {
                    giftShop.area = item.contentName;
                }
                else if (searchField == "alpha")
                {
                    giftShop.alpha = item.contentName;
                }
                StartActivity(typeof(giftShop));
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then the resumeService method of
        /// the same name on a new instance. Nothing is kept between those instances within this
        /// class.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            resumeService rService = new resumeService(this);
            rService.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();

            resumeService rService = new resumeService(this);
            rService.onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();

            resumeService rService = new resumeService(this);
            rService.onResume();
        }

        /// <summary>
        /// Leaving without a pick undoes what OnCreate and getList changed. The paging counters get
        /// their saved values back, auto-scroll loading is switched on, and the originating list
        /// screen gets back the filters captured in getList.
        /// </summary>
        public override void OnBackPressed()
        {
            // The base call runs first, and the static fields are written afterwards in every
            // case.
            base.OnBackPressed();

            resumeService rService = new resumeService(this);
            rService.onBack();

            //revert to previous list count
            listCount.startCount = lastStartCount;
            listCount.endCount = lastEndCount;
            // Set to true whatever its earlier value was; OnCreate does not save this flag.
            listCount.enableAutoScrollLoad = true;

            // Only the sections and subsections below are restored. Theme Nights, Gifts, THEATRE,
            // SHOP and NIGHT keep whatever values they currently have.
            if (searchType == "EO")
            {
                //Fine Dining
                if (searchsubType == "Fine Dining")
                {
                    eoFineDining.area = lastArea;
                    eoFineDining.alpha = lastAlpha;
                    eoFineDining.cuisine = lastCuisine;
                }
                else if (searchsubType == "Casual Dining")
                {
                    casualDiningDesign.area = lastArea;
                    casualDiningDesign.alpha = lastAlpha;
                    casualDiningDesign.cuisine = lastCuisine;
                }
                else if (searchsubType == "ALL")
                {
                    allRestaurantsList.area = lastArea;
                    allRestaurantsList.alpha = lastAlpha;
                    allRestaurantsList.cuisine = lastCuisine;
                }
                else if (searchsubType == "EOCOMMON")
                {
                    commonRestaurantsList.area = lastArea;
                    commonRestaurantsList.alpha = lastAlpha;
                    commonRestaurantsList.cuisine = lastCuisine;
                    // Type values are restored only for the subsections that sent one in getList.
                    commonRestaurantsList.searchEOType = lastType;
                }
                else if (searchsubType == "Fast Foods")
                {
                    fastFoodsDesign.area = lastArea;
                    fastFoodsDesign.alpha = lastAlpha;
                }
                else if (searchsubType == "Coffee Shops")
                {
                    coffeeShopsDesign.area = lastArea;
                    coffeeShopsDesign.alpha = lastAlpha;
                }
                else if (searchsubType == "Common")
                {
                    eoCommonList.area = lastArea;
                    eoCommonList.alpha = lastAlpha;
                    eoCommonList.cuisine = lastCuisine;
                    eoCommonList.resType = lastType;
                }
            }
            else if (searchType == "PTS")
            {
                // PTS also gets its type back, mirroring what getList read from placesToStayList.
                placesToStayList.area = lastArea;
                placesToStayList.alpha = lastAlpha;
                placesToStayList.ptstype = lastType;
            }
            else if (searchType == "RE")
            {
                realEstateHome.area = lastArea;
                realEstateHome.alpha = lastAlpha;
            }

        }

    }

    /// <summary>
    /// Shape of one element in the JSON array returned by searchapi. The DataMember name maps the
    /// JSON field searchItem onto this field.
    /// </summary>
    [DataContract(Name = "searchapi")]
    public class search_json
    {
        [DataMember(Name = "searchItem")]
        public string searchItem;
    }

    /// <summary>
    /// Plain copy of a result row; getList creates one per returned item.
    /// </summary>
    public class search
    {
        public string searchItem;
    }

    /// <summary>
    /// One list row. contentName is both the text shown and the value written back to the target
    /// screen on tap.
    /// </summary>
    public class eoSearchList
    {
        public string contentName { get; set; }
    }

    /// <summary>
    /// List adapter over the row list passed in by eoSearch. It keeps that list by reference and
    /// reads it on every call.
    /// </summary>
    class eoSearchCustomLayout : BaseAdapter
    {
        List<eoSearchList> items;
        Activity context;
        /// <summary>
        /// Keeps the activity for its LayoutInflater and keeps the caller's list without copying
        /// it.
        /// </summary>
        public eoSearchCustomLayout(Activity context, List<eoSearchList> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Returns the position wrapped as a Java object, not the row. Code that needs the row uses
        /// GetItemAtPosition.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        /// <summary>
        /// Row ids are simply positions, so they change if rows are inserted earlier in the list.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Reuses convertView when the ListView passes one and inflates the expandMenu layout only
        /// when it is null. In both cases it then writes the row's contentName into the expMenu
        /// TextView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            // Inflating with a null parent means the inflater does not apply the root layout
            // parameters from the row XML.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.expandMenu, null);
            view.FindViewById<TextView>(Resource.Id.expMenu).SetText(item.contentName, TextView.BufferType.Normal);
            return view;
        }
        /// <summary>
        /// Typed access to a row; a position outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public eoSearchList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
