/*
 * Shows a restaurant's menu as a checklist and turns the user's picks into an order for the
 * confirmation screen. OnCreate shows a progress dialog and, if the connection check passes, calls
 * getMenu. getMenu posts restrType and restrID to the eomenuapi API, copies the results into
 * orderItemsList and calls displayMenu. displayMenu adds a header row for each new section title,
 * one row per item and a thin divider after each item, then wires the submit button. On submit the
 * rows are walked in the same order to gather checked items into staticOrderItemsList before
 * generalConfrimOrder starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Android.Content.PM;
using System.Runtime.Serialization.Json;
using System.Collections;

namespace mitaVo
{
    [Activity(Label = "Order Online", ScreenOrientation=ScreenOrientation.Portrait )]
    public class generalOrderOnline : Activity
    {
        /// <summary>
        /// restrID and restrType are static and must be set before this activity starts; getMenu
        /// sends them as compid and section.
        /// </summary>
        public static string restrID;
        public static string restrType;
        public static bool isRestReserved;
        public static bool isOrderOnline;
        public static string restReservedName;
        List<generalOrderItems> orderItemsList;
        /// <summary>
        /// Rebuilt on each submit click and kept in a static field, so it outlives this activity
        /// and is replaced, not appended to, on the next click.
        /// </summary>
        public static List<onlineOrderItems> staticOrderItemsList;
        /// <summary>
        /// Shown in OnCreate and hidden on each exit path: no connection, API error, empty menu, or
        /// the end of displayMenu.
        /// </summary>
        private ProgressDialog _progDialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            actionBarHandler customActionBar = new actionBarHandler(this);
            SetContentView(Resource.Layout.GeneralOrderOnline);
            resumeService rsService = new resumeService(this);
            rsService.onCreate(); 
            this._progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            checkInternet ci = new checkInternet();
            // Without a connection no request is made, and the screen shows only the message from
            // showMsgInternet.
            if (ci.isInetPerfect(this, Context.ConnectivityService))
            {
                getMenu();
            }
            else
            {
                this._progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }
        private async void getMenu()
        {
            // eoResType falls back to an empty string when eoCommonList.resType is null or empty.
            string restrType1 = "";
            if (!string.IsNullOrEmpty(eoCommonList.resType))
            {
                restrType1 = eoCommonList.resType;
            }
            var parameters = new Dictionary<string, string>();
            // Single quotes are doubled before sending, so a section named Chef's Menu goes out as
            // Chef''s Menu; compid is sent unchanged.
            parameters.Add("section", restrType.Replace("'", "''"));
            parameters.Add("compid", restrID);
            parameters.Add("eoResType", restrType1.Replace("'", "''"));

            IEnumerable<generalOrderItems_json> restrList;
            try
            {
                restrList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<generalOrderItems_json>>("eomenuapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                // On a failed call the dialog closes, the exception message is shown and no rows
                // are built.
                this._progDialog.Hide();
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                return;
            }
            orderItemsList = new List<generalOrderItems>();
            // Copies each API item into the plain type; the catch stops copying at the first
            // failure and keeps the items already added.
            for (int i = 0; i < restrList.Count(); i++)
            {
                try
                {
                    var _restrList = new generalOrderItems
                    {
                        id = restrList.ElementAt(i).id,
                        restrid = restrList.ElementAt(i).restrid,
                        menutitle = restrList.ElementAt(i).menutitle,
                        menuname = restrList.ElementAt(i).menuname,
                        menuprice = restrList.ElementAt(i).menuprice,
                        priority = restrList.ElementAt(i).priority
                    };
                    orderItemsList.Add(_restrList);
                }
                catch
                {
                    break;
                }
            }
            // Checks the API's count, not orderItemsList; with no items the dialog closes and
            // displayMenu never runs, so the submit button gets no click handler.
            if(restrList.Count() > 0)
            {
                displayMenu();
            }
            else
            {
                this._progDialog.Hide();
            }
        }
        private void displayMenu()
        {
            DisplayMetrics metrics = Resources.DisplayMetrics;
            float density = metrics.Density;
            DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;
            TableLayout tlItems = FindViewById<TableLayout>(Resource.Id.tlItems);
            FindViewById<RelativeLayout>(Resource.Id.rlBG).SetBackgroundColor(Android.Graphics.Color.ParseColor("#1f3a60"));
            FindViewById<RelativeLayout>(Resource.Id.rlEventHeader).SetBackgroundColor(Android.Graphics.Color.ParseColor("#1f3a60"));
            int colorCount = 1;
            String sectionTitle = "";
            int counter = 0;
            foreach (generalOrderItems o in orderItemsList)
            {
                // A header row is added whenever the title differs from the previous item's, so
                // items must arrive grouped: titles A, A, B, A produce three headers.
                if (sectionTitle != o.menutitle)
                {
                    TextView tsectionTitle = new TextView(this);
                    tsectionTitle.Text = o.menutitle;
                    tsectionTitle.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    tsectionTitle.SetTextColor(Android.Graphics.Color.Rgb(220, 14, 40));
                    tsectionTitle.SetPadding(10, 40, 0, 40);
                    TableRow row1 = new TableRow(this);
                    row1.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
                    row1.AddView(tsectionTitle);
                    tlItems.AddView(row1);
                    sectionTitle = o.menutitle;
                    counter++;
                }
                CheckBox chkTxtItem = new CheckBox(this);
                EditText txtQuantity = new EditText(this);
                // Numeric input only suggests digits; the submit handler still validates the text.
                txtQuantity.InputType = Android.Text.InputTypes.ClassNumber;

                chkTxtItem.SetTextColor(Android.Graphics.Color.Black);
                chkTxtItem.SetTypeface(null, TypefaceStyle.Bold);
                TextView txtPrice = new TextView(this);
                txtQuantity.FocusableInTouchMode = true;
                txtPrice.SetTextColor(Android.Graphics.Color.Black); ;

                TableLayout tlInnerTable = new TableLayout(this);
                TableRow rowInner = new TableRow(this);

                chkTxtItem.Text = o.menuname;
                // Narrow screens get a smaller quantity box: at 480 px wide the checkbox is 400 px
                // and the box 60 px, and at 720 px they are 620 and 80.
                if (width < 500)
                {
                    chkTxtItem.SetWidth(width - 80);
                    txtQuantity.SetWidth(60);
                }
                else
                {
                    chkTxtItem.SetWidth(width - 100);
                    txtQuantity.SetWidth(80);
                }
                // Checking an item fills its quantity with 1 and unchecking clears it, so an item
                // re-checked after editing resets to 1.
                chkTxtItem.CheckedChange += delegate
                {
                    if (chkTxtItem.Checked)
                    {
                        txtQuantity.Text = "1";
                    }
                    else
                    {
                        txtQuantity.Text = "";
                    }
                };
                // Each item is a nested TableLayout whose first row holds the checkbox at child 0
                // and the quantity at child 1, and whose second row holds the price; the submit
                // handler reads these exact positions.
                rowInner.AddView(chkTxtItem);
                rowInner.AddView(txtQuantity);
                tlInnerTable.AddView(rowInner);
                rowInner = new TableRow(this);

                txtPrice.Text = "Price: " + splashActivity.localCurrency + " " + o.menuprice;
                txtPrice.SetPadding(10, 0, 0, 40);
                rowInner.AddView(txtPrice);
                tlInnerTable.AddView(rowInner);
                rowInner = new TableRow(this);
                tlInnerTable.SetPadding(0, 5, 0, 5);
                rowInner.AddView(tlInnerTable);
                // colorCount starts at 1, so the first, third and fifth items get the light blue
                // background and the others white.
                if (colorCount % 2 == 1)
                {
                    rowInner.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ebf8ff"));
                }
                else
                {
                    rowInner.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
                }
                tlItems.AddView(rowInner);
                rowInner = new TableRow(this);
                rowInner.SetBackgroundColor(Android.Graphics.Color.ParseColor("#a9c9e9"));
                // A top padding of 1 marks a divider row; the submit handler skips rows with
                // PaddingTop 1, so no other row may use that value.
                rowInner.SetPadding(0, 1, 0, 0);
                tlItems.AddView(rowInner);
                colorCount++;
            }
            View v = FindViewById<Button>(Resource.Id.btnSubmit);
            gradientBG rr = new gradientBG();
            v.SetBackgroundDrawable(rr.getGradienBGCurved("#ef6103", "#dc0e28", rr.ToPBottom, 5));


            // The handler assumes the table holds only header, item and divider rows, in the order
            // displayMenu added them.
            v.Click += delegate
            {
                staticOrderItemsList = new List<onlineOrderItems>();
                int totalMenu = 0;
                try
                {
                    for (int i = 0; i < tlItems.ChildCount; i++)
                    {
                        TableRow o = (TableRow)tlItems.GetChildAt(i);
                        // Header rows pass this check but fail the cast to TableLayout below; the
                        // empty catch swallows that and totalMenu is not advanced, so it counts
                        // only item rows.
                        if (o.PaddingTop != 1)
                        {
                            try
                            {
                                TableRow td1 = (TableRow)((TableLayout)o.GetChildAt(0)).GetChildAt(0);
                                CheckBox txtItem = (CheckBox)td1.GetChildAt(0);
                                EditText txtQuantity = (EditText)td1.GetChildAt(1);
                                // short.TryParse rejects blank text and values above 32767, so a
                                // checked item with quantity blank or 40000 is dropped silently,
                                // while 0 still passes.
                                if (txtItem.Checked && short.TryParse(txtQuantity.Text, out _))
                                {
                                    // The price comes from orderItemsList at index totalMenu
                                    // rather than from the displayed text, which works because
                                    // item rows appear in list order.
                                    var _restrList = new onlineOrderItems
                                    {
                                        name = txtItem.Text,
                                        quantity = txtQuantity.Text,
                                        price = orderItemsList.ElementAt(totalMenu).menuprice
                                    };
                                    staticOrderItemsList.Add(_restrList);
                                }
                                // Advanced for every item row, picked or not, keeping totalMenu
                                // aligned with orderItemsList.
                                totalMenu += 1;
                            }
                            catch
                            {
                            }
                        }

                    }
                    // Starts the confirmation screen even when nothing was picked, leaving an
                    // empty list.
                    StartActivity(typeof(generalConfrimOrder));
                }
                catch (Exception ex)
                {
                    Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                }

            };
            this._progDialog.Hide();
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Each lifecycle hook creates a new resumeService and forwards the event to it; no
            // instance is kept between calls.
            resumeService rsService = new resumeService(this);
            rsService.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService rsService = new resumeService(this);
            rsService.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rsService = new resumeService(this);
            rsService.onStop();
        }
        public override void OnBackPressed()
        {
            // The base call runs before onBack is forwarded.
            base.OnBackPressed();

            resumeService rsService = new resumeService(this);
            rsService.onBack();

        }
    }
}
