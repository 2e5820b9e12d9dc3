/*
 * Shows the current online order from generalOrderOnline.staticOrderItemsList as a table with a
 * price per line and a subtotal, lets the user edit quantities or remove items, and sends the
 * order to the selected restaurant. OnCreate first finds the restaurant in cached lists and stores
 * it in the static statRestr fields. It then builds three table rows per item and wires the order
 * button. That button either asks a township member to log in against the list filled by
 * getTownshipMembers, or collects customer details in a form. Both paths email an HTML order and
 * call insertOrders to store it in the mobile service table for the restaurant type. Edits and
 * removals change the shared item list and restart the activity, so the table and totals are
 * rebuilt from scratch.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content.Res;
using UrlImageViewHelper;
using System.Globalization;
using Android.Provider;
using Android.Graphics;
using System.Net.Mail;
using System.Data;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using Android.Text;
using Android.Text.Method;
using Android.Locations;
using System.Text.RegularExpressions;
using mitaVo;

namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity. OnCreate expects the SecondActivity layout to contain MasterLayout,
    /// tlItems, txtTotalAmount and btnSave, and looks each of them up by id.
    /// </summary>
    [Activity(Label = "Confrim Order", ScreenOrientation = ScreenOrientation.Portrait)]
    public class generalConfrimOrder : Activity
    {
        DataTable dt;
        ProgressDialog _progDialog;
        DataTable dtRest;
        public static DataTable dtTownshipMembers;
        /// <summary>
        /// Name, id, email and location of the restaurant found in OnCreate, read later when the
        /// order emails are built. Because they are static, they outlive this instance. If
        /// restrType matches none of the four branches, they keep whatever an earlier instance
        /// stored.
        /// </summary>
        public static string statRestrName;
        public static string statRestrID;
        public static string statRestrEmail;
        public static string statRestrLocation;
        /// <summary>
        /// Member whose email and password matched in the login dialog. The member-flow delivery
        /// and pickup handlers read name, contact and address data from it, so it must be set
        /// before either radio button is checked.
        /// </summary>
        t_mas_township_member_details drTownshipMember;
        /// <summary>
        /// Filled by getTownshipMembers only when its request completes. For fast food and coffee
        /// shop restaurants that method is never called, so the list stays null and the login check
        /// always ends with invalid details.
        /// </summary>
        List<t_mas_township_member_details> townshipMemberList;
        /// <summary>
        /// Matching restaurant records for each restaurant type. Only element 0 of the list for the
        /// current type is used, to fill the static restaurant fields.
        /// </summary>
        List<t_mas_casual_dining> casualDiningViewList;
        List<t_mas_fast_foods> fastFoodsViewList;
        List<t_mas_cofee_shops> coffeeShopsViewList;
        List<t_mas_eo_common> eoCommonViewList;
        /// <summary>
        /// Builds the whole screen in one pass: restaurant lookup, item table, subtotal and the
        /// order button handler. All later actions live in lambdas that capture locals from here,
        /// such as total, widthInPx and the per-row text views.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            new actionBarHandler(this);
            SetContentView(Resource.Layout.SecondActivity);
            new resumeService(this).onCreate();
            // Stays visible while the table is built. It is hidden at the end of the connected
            // branch or straight away in the offline branch.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
           
            checkInternet ch = new checkInternet();
            // Without connectivity nothing below is built. The progress dialog is hidden and
            // checkInternet shows its own message instead.
            if (ch.isInetPerfect(this, "connectivity"))
            {
                var relativeLayout = FindViewById<RelativeLayout>(Resource.Id.MasterLayout);
                relativeLayout.SetBackgroundColor(Android.Graphics.Color.ParseColor("#1f3a60"));


                //Billing Details
                //get restrName And RestType of the selected restaurant on the list
                #region getReastrDetails

                if (generalOrderOnline.restrType == "casualdining")
                {
                    // Started without being awaited, so the member list fills in later while the
                    // user is already looking at the table. Only the casual dining and eocommon
                    // branches make this call.
                    getTownshipMembers();
                    // Joins the three cached casual dining lists, skipping any that are null.
                    // Because && binds tighter than ||, an entry is kept when its id matches and
                    // it is either verified and a mobile client, or has eoMainType "CD".
                    casualDiningViewList = new[] { casualDiningDesign._azureList, allRestaurantsList._azureList, commonRestaurantsList._azureList }.Where(l => l != null).SelectMany(l => l).Where(x => x.restrID.ToString() == generalOrderOnline.restrID && (x.IsVerified && x.IsMobClient || x.eoMainType == "CD")).ToList();
                    // Takes the first match. If no entry matches the id, indexing [0] throws
                    // ArgumentOutOfRangeException.
                    t_mas_casual_dining restaurant = casualDiningViewList[0];
                    statRestrName = restaurant.restrName;
                    statRestrID = generalOrderOnline.restrID;
                    statRestrEmail = restaurant.restEmail;
                    statRestrLocation = restaurant.restLocation;
                }
                else if (generalOrderOnline.restrType == "fastfood")
                {
                    // Fast food entries are kept only when the id matches and they are both
                    // verified and a mobile client. The first match is used below, and an empty
                    // result throws on [0].
                    fastFoodsViewList = fastFoodsDesign._azureList.Where(x => x.restrID.ToString() == generalOrderOnline.restrID && x.IsVerified && x.IsMobClient).ToList();
                    t_mas_fast_foods restaurant = fastFoodsViewList[0];
                    statRestrName = restaurant.restrName;
                    statRestrID = generalOrderOnline.restrID;
                    statRestrEmail = restaurant.restEmail;
                    statRestrLocation = restaurant.restLocation;
                }
                else if (generalOrderOnline.restrType == "coffeeshop")
                {
                    // Same filter as the fast food branch, applied to the cached coffee shop list.
                    coffeeShopsViewList = coffeeShopsDesign._azureList.Where(x => x.restrID.ToString() == generalOrderOnline.restrID && x.IsVerified && x.IsMobClient).ToList();
                    t_mas_cofee_shops restaurant = coffeeShopsViewList[0];
                    statRestrName = restaurant.restrName;
                    statRestrID = generalOrderOnline.restrID;
                    statRestrEmail = restaurant.restEmail;
                    statRestrLocation = restaurant.restLocation;
                }
                else if (generalOrderOnline.restrType == "eocommon")
                {
                    getTownshipMembers();
                    // Besides id, verification and mobile-client status, an eocommon entry must
                    // also have RESTYPE equal to eoCommonList.resType. This is the same value
                    // insertOrders later stores with the order.
                    eoCommonViewList = eoCommonList._azureList.Where(x => x.restrID.ToString() == generalOrderOnline.restrID && x.IsVerified && x.IsMobClient && x.RESTYPE == eoCommonList.resType).ToList();
                    t_mas_eo_common restaurant = eoCommonViewList[0];
                    statRestrName = restaurant.restrName;
                    statRestrID = generalOrderOnline.restrID;
                    statRestrEmail = restaurant.restEmail;
                    statRestrLocation = restaurant.restLocation;
                }

                #endregion



                #region tableLayoutSetup
                // Variables to be used inside Anon Function
                Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
                // Screen density multiplies the percentage-based padding computed inside the loop.
                float displayDensity = metrics.Density;
                Android.Util.DisplayMetrics dm = Resources.DisplayMetrics;
                // Raw pixel sizes of the screen. Column widths and padding below are percentages
                // of these values, computed with integer division.
                int widthInPx = dm.WidthPixels;
                int heightInPx = dm.HeightPixels;
                TableLayout tlItems = FindViewById<TableLayout>(Resource.Id.tlItems);
                // Counts items from 1. Odd items get the light blue background #ebf8ff and even
                // items get white, on both of their visible rows.
                int intRowItem = 1;
                // Running sum of quantity times price over all items. It is captured by the order
                // button lambdas and reused in every email and in insertOrders.
                decimal total = 0;
                decimal subTotal = 0;
                // For item k (counting from 0), rowNumber, rowNumber2 and rowNumber3 hold 3k, 3k+1
                // and 3k+2. These are the tlItems indexes of its item row, its Edit/Remove row and
                // its separator row. rowCount holds k, the item's index in staticOrderItemsList.
                // The handlers depend on this, so tlItems must contain only these rows.
                int rowNumber = 0;
                int rowNumber2 = 1;
                int rowNumber3 = 2;
                int rowCount = 0;
                // Each item appends exactly three rows to tlItems, in order: the
                // quantity/name/price row, the Edit/Remove row and a thin separator.
                foreach (onlineOrderItems item in generalOrderOnline.staticOrderItemsList)
                {
                    #region virtualTable
                    // The item row is nested: a TableRow inside its own TableLayout, inside an
                    // outer TableRow added to tlItems. The handlers walk back through this as
                    // GetChildAt(index), GetChildAt(0), GetChildAt(0).
                    TableLayout tbl = new TableLayout(this);
                    TableRow tr = new TableRow(this);



                    TextView txtName = new TextView(this);
                    TextView txtPrice = new TextView(this);
                    TextView txtQuantity = new TextView(this);

                    // Two hidden cells carry indexes for the handlers. txtRowNumber holds 3k as
                    // child 3 of the row, and txtRowNumber2 holds k as child 4. Only child 4 is
                    // read back, as the index into staticOrderItemsList.
                    TextView txtRowNumber = new TextView(this);
                    TextView txtRowNumber2 = new TextView(this);
                    txtRowNumber2.Text = rowCount.ToString();
                    txtRowNumber2.Visibility = ViewStates.Gone;
                    txtRowNumber.Text = rowNumber.ToString();
                    txtRowNumber.Visibility = ViewStates.Gone;

                    // Line subtotal: quantity "3" with price 2.5 gives 7.5. Convert.ToInt16 throws
                    // FormatException for non-numeric text and OverflowException above 32767,
                    // which would stop OnCreate.
                    subTotal = Convert.ToDecimal(Convert.ToInt16(item.quantity) * Convert.ToDecimal(item.price));
                    // Adds the line to the running order total. With lines of 7.5 and 4, total
                    // ends at 11.5.
                    total = total + subTotal;

                    txtQuantity.Text = item.quantity;
                    txtQuantity.SetTextColor(Android.Graphics.Color.Black);
                    txtQuantity.SetTypeface(null, TypefaceStyle.Bold);
                    txtQuantity.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);

                    txtName.Text = item.name;
                    txtName.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
                    // The price cell shows the line subtotal with default decimal formatting, for
                    // example "7.5", not the three-decimal format used for the subtotal label.
                    txtPrice.Text = splashActivity.localCurrency + " " + subTotal.ToString();
                    txtName.SetTextColor(Android.Graphics.Color.Black);
                    txtName.SetTypeface(null, TypefaceStyle.Bold);


                    // Column widths are 8, 62 and 30 percent of the screen, rounded down first. At
                    // 1080 pixels, 1080/100 is 10, giving 80, 620 and 300, which adds up to 1000
                    // rather than 1080.
                    txtQuantity.SetWidth(((widthInPx / 100) * 8));
                    txtName.SetWidth(((widthInPx / 100) * 62));
                    txtPrice.SetWidth(((widthInPx / 100) * 30));

                    txtPrice.SetTextColor(Android.Graphics.Color.Black);

                    // Child order matters to the handlers: 0 is quantity, 1 is name, 2 is price, 3
                    // is the hidden 3k and 4 is the hidden list index k.
                    tr.AddView(txtQuantity);
                    tr.AddView(txtName);
                    tr.AddView(txtPrice);
                    tr.AddView(txtRowNumber);
                    tr.AddView(txtRowNumber2);

                    //Padding
                    int leftPadding = (int)((((widthInPx / 100) * 2) * displayDensity) + 0.5f);
                    // Padding is a screen percentage multiplied again by density, rounded with
                    // +0.5f. At 1080x1920 and density 3, left and right become (10*2)*3 = 60
                    // pixels and top and bottom (19*2)*3 = 114 pixels.
                    int topPadding = (int)((((heightInPx / 100) * 2) * displayDensity) + 0.5f);
                    int rightPadding = (int)((((widthInPx / 100) * 2) * displayDensity) + 0.5f);
                    int bottomPadding = (int)((((heightInPx / 100) * 2) * displayDensity) + 0.5f);
                    tr.SetPadding(leftPadding, topPadding, rightPadding, bottomPadding);

                    tbl.AddView(tr);

                    // tr is reused as the outer row that wraps the inner table. The colour is set
                    // on this outer row, so it fills the whole line.
                    tr = new TableRow(this);

                    //For Gray background
                    if (intRowItem % 2 == 1) tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ebf8ff"));
                    else tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));

                    tr.AddView(tbl);
                    // Adds this item's first row to tlItems, at index 3k.
                    tlItems.AddView(tr);
                    #endregion

                    // A second inner TableLayout holds the Edit and Remove links for the same
                    // item.
                    tbl = new TableLayout(this);
                    #region virtualTable2
                    TextView txtEdit = new TextView(this);
                    TextView txtRemove = new TextView(this);

                    // Holds 3k+1, the tlItems index of the row that contains the links. It is a
                    // fresh variable in every iteration, so each lambda below reads its own item's
                    // value and not the last one.
                    TextView txtRowNumber2ForDelete = new TextView(this);


                    txtRowNumber2ForDelete.Text = rowNumber2.ToString();
                    txtRowNumber2ForDelete.Visibility = ViewStates.Gone;

                    txtEdit.SetTextColor(Android.Graphics.Color.ParseColor("#41618e"));
                    txtRemove.SetTextColor(Android.Graphics.Color.ParseColor("#41618e"));

                    txtEdit.Text = "Edit Item";
                    txtRemove.Text = "Remove";
                    // The 30-pixel bottom padding gives some spacing under the links.
                    txtEdit.SetPadding(10, 0, 0, 30);
                    txtRemove.SetPadding(10, 0, 0, 30);


                    // Outer row for the links, coloured like the item row above it so both rows
                    // read as one item.
                    tr = new TableRow(this);

                    //For Gray background
                    if (intRowItem % 2 == 1) tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ebf8ff"));
                    else tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));


                    //Anonymous functions for "Remove" on click
                    txtRemove.Touch += (sender, e) =>
                    {
                        // Pressing highlights the link yellow. The action only runs on Up; other
                        // touch actions are ignored.
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            txtRemove.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            txtRemove.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            // Goes back from the link row to its item row. For item k = 2 the
                            // hidden text is "7", so rowIndex is 6, the first of that item's three
                            // rows.
                            int rowIndex = Convert.ToInt16(txtRowNumber2ForDelete.Text) - 1;
                            // Walks outer TableRow, then inner TableLayout, then the TableRow
                            // holding the five cells. This is the nesting built at the top of the
                            // loop.
                            TableRow totalTR = (TableRow)((TableLayout)((TableRow)tlItems.GetChildAt(rowIndex)).GetChildAt(0)).GetChildAt(0);
                            TextView txtView3 = (TextView)totalTR.GetChildAt(1);

                            // Child 4 holds the item's list index, so for k = 2 the element at
                            // index 2 is removed from the shared order list.
                            TextView itemNumber3 = (TextView)totalTR.GetChildAt(4);
                            generalOrderOnline.staticOrderItemsList.RemoveAt(Convert.ToInt16(itemNumber3.Text));
                            // Starts a new instance of this activity and finishes the current one.
                            // The table, row indexes and total are then rebuilt from the shortened
                            // list.
                            StartActivity(typeof(generalConfrimOrder));
                            Finish();
                        }

                    };

                    //Anonymous functions for EDIT on click
                    txtEdit.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            txtEdit.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {

                            #region EDIT
                            txtEdit.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            // Both views are replaced below: txtDtRowItem with the row's index
                            // cell and editQuantity with the field from the inflated layout.
                            TextView txtDtRowItem = new TextView(this);
                            EditText editQuantity = new EditText(this);


                            // Same arithmetic as Remove: the hidden 3k+1 value minus one gives the
                            // item row.
                            int rowIndex = Convert.ToInt16(txtRowNumber2ForDelete.Text) - 1;
                            TableRow totalTR = (TableRow)((TableLayout)((TableRow)tlItems.GetChildAt(rowIndex)).GetChildAt(0)).GetChildAt(0);
                            TextView txtView3 = (TextView)totalTR.GetChildAt(1);

                            // Child 4 is the hidden cell holding the list index of the item being
                            // edited.
                            txtDtRowItem = (TextView)totalTR.GetChildAt(4);





                            AlertDialog.Builder alert = new AlertDialog.Builder(this);


                            // Inflates the BookNowDetails layout only to use its editQuantity
                            // field inside the dialog.
                            View viewInflated = LayoutInflater.Inflate(Resource.Layout.BookNowDetails, null);
                            editQuantity = viewInflated.FindViewById<EditText>(Resource.Id.editQuantity);

                            TextView txtQuantityCell = (TextView)totalTR.GetChildAt(0);
                            // Fills the field with the quantity currently shown in cell 0.
                            editQuantity.Text = txtQuantityCell.Text;



                            alert.SetPositiveButton("UPDATE", (senderAlert, args) =>
                            {
                                short parsedQuantity;
                                // Text that is not a whole number between -32768 and 32767 closes
                                // the dialog and changes nothing. Values such as 0 also pass this
                                // check.
                                if (!short.TryParse(editQuantity.Text, out parsedQuantity))
                                {
                                    return;
                                }
                                // Stores the text as typed, not the parsed number. The restarted
                                // activity converts it again with Convert.ToInt16.
                                generalOrderOnline.staticOrderItemsList.ElementAt(Convert.ToInt16(txtDtRowItem.Text)).quantity = editQuantity.Text;
                                // Restarting rebuilds the table and total with the new quantity.
                                StartActivity(typeof(generalConfrimOrder));
                                Finish();
                            });

                            // Cancel only closes the dialog; the list stays as it was.
                            alert.SetNegativeButton("CANCEL", (senderAlert, args) =>
                            {
                                return;
                            });

                            //run the alert in UI thread to display in the screen
                            alert.SetTitle("EDIT ITEMS");
                            alert.SetView(viewInflated);

                            // The dialog is shown through RunOnUiThread with the title and
                            // inflated view set above.
                            RunOnUiThread(() =>
                            {

                                alert.Show();
                            });
                            #endregion
                        }

                    };







                    tr.AddView(txtEdit);
                    tr.AddView(txtRemove);
                    tr.AddView(txtRowNumber2ForDelete);
                    #endregion

                    tbl.AddView(tr);
                    tr = new TableRow(this);


                    tr.AddView(tbl);

                    //For Gray background
                    if (intRowItem % 2 == 1) tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ebf8ff"));
                    else tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));

                    tlItems.AddView(tr);

                    #region useless
                    tr = new TableRow(this);
                    tr.SetBackgroundColor(Android.Graphics.Color.ParseColor("#a9c9e9"));
                    tr.SetPadding(0, 1, 0, 0);
                    TextView txtRowNumberUseless = new TextView(this);
                    txtRowNumberUseless.Text = rowNumber3.ToString();
                    txtRowNumberUseless.Visibility = ViewStates.Gone;
                    tr.AddView(txtRowNumberUseless);
                    tlItems.AddView(tr);
                    #endregion

                    rowNumber = rowNumber + 3;
                    rowNumber2 = rowNumber2 + 3;
                    rowNumber3 = rowNumber3 + 3;
                    rowCount = rowCount + 1;
                    intRowItem = intRowItem + 1;

                }

                //Subtotal
                TextView txtSubTotal = FindViewById<TextView>(Resource.Id.txtTotalAmount);
                // Clones the en-US number format so it can be changed. The currency symbol is
                // cleared and three decimals are used, so 1234.5 prints as "1,234.500". The local
                // currency text is added separately in front.
                NumberFormatInfo currencyInfo = new CultureInfo("en-US").NumberFormat;
                currencyInfo = (NumberFormatInfo)currencyInfo.Clone();
                currencyInfo.CurrencySymbol = "";
                currencyInfo.CurrencyDecimalDigits = 3;
                currencyInfo.CurrencyNegativePattern = currencyInfo.CurrencyNegativePattern;
                currencyInfo.CurrencyPositivePattern = currencyInfo.CurrencyPositivePattern;
                // The label reads "Subtotal: " followed by splashActivity.localCurrency, a space
                // and the formatted total.
                txtSubTotal.Text = "Subtotal: " + splashActivity.localCurrency + " " + total.ToString("c", currencyInfo);

                //Booking Now
                Button btnBookNow = FindViewById<Button>(Resource.Id.btnSave);
                gradientBG grad = new gradientBG();
                // Orange-to-red curved gradient for the order button, built by gradientBG with
                // radius 5.
                btnBookNow.SetBackgroundDrawable(grad.getGradienBGCurved("#ef6103", "#dc0e28", grad.ToPBottom, 5));
                // Two order paths. A restaurant taking online orders with a reserved township gets
                // a member login. Anything else gets a delivery-method choice followed by a form
                // for customer details. Exceptions thrown while this handler sets up its dialogs
                // are caught and ignored.
                btnBookNow.Click += (a, b) =>
                {
                    try
                    {
                        // Member path: both flags must be true. The member list was requested in
                        // OnCreate for the reserved township.
                        if (generalOrderOnline.isOrderOnline && generalOrderOnline.isRestReserved)
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            // The ownerDetails layout supplies the email (txtUserName) and
                            // password fields for the login dialog.
                            View viewInflated = LayoutInflater.Inflate(Resource.Layout.ownerDetails, null);
                            EditText txtUserName = viewInflated.FindViewById<EditText>(Resource.Id.txtUserName);
                            EditText txtPassword = viewInflated.FindViewById<EditText>(Resource.Id.txtPassword);


                            alert.SetPositiveButton("SUBMIT", (senderAlert, args) =>
                            {
                                bool validUserName = false;
                                bool validPassword = false;
                                bool validLoginDetails = false;
                                string message = "";


                                // Each failed check appends a line to message. All problems are
                                // then shown together in one error dialog.
                                if (txtPassword.Text.Length > 0)
                                {
                                    validPassword = true;
                                }
                                else
                                {
                                    message = message + "Password is required\r\n";
                                }
                                if (txtUserName.Text.Length > 0)
                                {
                                    Regex rg = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    if (!rg.Match(txtUserName.Text).Success)
                                    {
                                        validUserName = false;
                                        message = message + "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validUserName = true;
                                    }
                                }
                                else
                                {
                                    message = message + "Email is required\r\n";
                                }

                                if (validUserName && validPassword)
                                {
                                    // Compares email and password as exact strings. Adding ""
                                    // turns a null field into an empty string before the
                                    // comparison. The first matching member is stored in
                                    // drTownshipMember and the search stops.
                                    if (townshipMemberList != null && townshipMemberList.Count() > 0)
                                    {
                                        foreach (t_mas_township_member_details item in townshipMemberList)
                                        {
                                            if (item.emailID + "" == txtUserName.Text && item.password + "" == txtPassword.Text)
                                            {
                                                validLoginDetails = true;
                                                drTownshipMember = item;
                                                break;
                                            }
                                            else
                                            {
                                                validLoginDetails = false;
                                                message = message + "Invalid login details\r\n";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the member list is null or empty, for
                                        // example before the request has finished or for
                                        // restaurant types that never load it.
                                        validLoginDetails = false;
                                        message = message + "Invalid login details\r\n";
                                    }



                                }
                                else
                                {
                                    validLoginDetails = false;
                                    message = message + "Invalid login details\r\n";
                                    
                                }

                                // After a successful login, the user chooses delivery or pickup.
                                // Each choice sends the order straight away using the stored
                                // member details.
                                if (validUserName && validPassword && validLoginDetails)
                                {
                                    AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                                    View viewInflated2 = LayoutInflater.Inflate(Resource.Layout.DeliveryMethod, null);
                                    RadioButton rbtnPickup = viewInflated2.FindViewById<RadioButton>(Resource.Id.rbtnPickup);
                                    RadioButton rbtnDelivery = viewInflated2.FindViewById<RadioButton>(Resource.Id.rbtnDelivery);
                                    // Both buttons start unchecked, so the user's first tap raises
                                    // CheckedChange with Checked true on the chosen button.
                                    rbtnDelivery.Checked = false;
                                    rbtnPickup.Checked = false;
                                    alert2.SetTitle("DELIVERY METHOD");
                                    alert2.SetView(viewInflated2);
                                    // The dialog is shown before the handlers are attached. That
                                    // works because the handlers only run when the user later taps
                                    // a button.
                                    alert2.Show();
                                    rbtnDelivery.CheckedChange += (senderrbtnDelivery, eventrbtnDelivery) =>
                                    {
                                        // CheckedChange also fires when a button is unchecked.
                                        // Only the button that becomes checked sends the order.
                                        if (rbtnDelivery.Checked)
                                        {
                                            //RESERVE
                                            string dtBody = "";
                                            string dtPickUp = "";
                                            // The delivery address comes from the member record:
                                            // building, flat, township and area. Nothing is typed
                                            // in this path.
                                            dtBody = "<table cellpadding='5' cellspacing='5' border='0'>" + "<tr><td align='left' style='font-weight:bold;'>Building No:&nbsp;</td><td align='left'>" + drTownshipMember.buildingNo + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Flat No:&nbsp;</td><td align='left'>" + drTownshipMember.flatNo + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Area:&nbsp;</td><td align='left'>" + drTownshipMember.townshipName + ", " + drTownshipMember.areaName + "</td></tr>" + "</table>";


                                            // HTML table of quantity, item and line price,
                                            // recomputed with the same quantity-times-price
                                            // formula as the on-screen rows.
                                            dtPickUp = "<table cellpadding='5' cellspacing='5' border='0'>";
                                            dtPickUp = dtPickUp + "<tr><td align='center'><b>Quantity</b></td><td align='center'><b>Item</b></td><td align='center'><b>Price</b></td></tr>";
                                            foreach (onlineOrderItems item in generalOrderOnline.staticOrderItemsList)
                                            {
                                                dtPickUp = dtPickUp + "<tr><td align='center'>" + item.quantity + "</td><td align='center'>" + item.name + "</td><td align='center'> " + splashActivity.localCurrency + " " + Convert.ToDecimal(Convert.ToInt16(item.quantity) * Convert.ToDecimal(item.price)).ToString() + "</td></tr>";
                                            }
                                            dtPickUp = dtPickUp + "<tr><td align='center' colspan='3'><hr/></td></tr>";
                                            // Here the subtotal uses Convert.ToString(total) with
                                            // the current culture. A total of 7.5 shows as "7.5"
                                            // in the email but "7.500" on screen.
                                            dtPickUp = dtPickUp + "<tr><td align='right' colspan='3'>Subtotal: " + splashActivity.localCurrency + " " + Convert.ToString(total) + "</td></tr>";
                                            dtPickUp = dtPickUp + "</table>";

                                            // Header addressed to the restaurant name and
                                            // location, followed by the member's names, email,
                                            // phone numbers and the word Delivery.
                                            string dtHead = "<table cellpadding='0' cellspacing='5' border='0'>" + "<tr><td colspan='2' align='left'></td></tr>" + "<tr><td colspan='2' align='left'>To " + statRestrName + "," + statRestrLocation + ",<br/><br/></td></tr>" + "<tr><td colspan='2' align='left'>I will appreciate if you could deliver the order for me as per my details below.</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + drTownshipMember.firstName + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + drTownshipMember.LastName + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + drTownshipMember.emailID + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Home:&nbsp;</td><td align='left'>" + drTownshipMember.telNo + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Mobile:&nbsp;</td><td align='left'>" + drTownshipMember.mobileNo + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Delivery Method:&nbsp;</td><td align='left'><b>Delivery</b></td></tr>" + "</table>";
                                            string body = "<br/><b><u>DELIVERY DETAILS</u></b><br/><br/>" + dtBody + "<br/><b><u>ORDER DETAILS</u></b><br/><br/>" + dtPickUp;
                                            string statRestraurantLocation = statRestrName + "," + statRestrLocation;
                                            // Hands emailReturnClassAsyncClass the restaurant
                                            // email as recipient, the subject "Order from" plus
                                            // the member's names, and the HTML head plus body. It
                                            // also passes the status texts, restaurant type, the
                                            // member's email and first name, and the restaurant
                                            // location.
                                            new emailReturnClassAsyncClass(this, statRestrEmail, "Order from " + drTownshipMember.firstName + " " + drTownshipMember.LastName, dtHead + body, "Sent!", "Sending Order..", generalOrderOnline.restrType, drTownshipMember.emailID + "", "Your Online Order", drTownshipMember.firstName + "", statRestraurantLocation, "", "");
                                            // The member path has no date, comments or time, so
                                            // those are stored as empty strings. The total is
                                            // saved as text: the currency followed by the total.
                                            insertOrders(generalOrderOnline.restrID, statRestrName, statRestrEmail, drTownshipMember.firstName, drTownshipMember.LastName, drTownshipMember.emailID, drTownshipMember.mobileNo, "", "", "", splashActivity.localCurrency + " " + Convert.ToString(total));

                                            string msg = "Hi " + drTownshipMember.firstName + ", " + "\r\n\r\n"
                                                + "Thank you for ordering online! Your order will be delivered to the address below." + "\r\n\r\n"
                                                + "Building No: " + drTownshipMember.buildingNo + ", Flat No: " + drTownshipMember.flatNo + "\r\n" + drTownshipMember.townshipName + ", " + drTownshipMember.areaName + "\r\n\r\n"
                                                + "Contact Numbers:" + "\r\n"
                                                + "Mobile: " + drTownshipMember.mobileNo + ", Home(Landline): " + drTownshipMember.telNo + "\r\n";
                                            AlertDialog.Builder alert3 = new AlertDialog.Builder(this);
                                            alert3.SetPositiveButton("CONTINUE", (senderAlert3, args3) =>
                                            {
                                                // With ClearTop, an existing main activity in the
                                                // back stack is brought forward and the activities
                                                // above it are cleared.
                                                Intent intent = new Intent(this, typeof(main));
                                                intent.AddFlags(ActivityFlags.ClearTop);
                                                StartActivity(intent);
                                            });
                                            alert3.SetTitle("THANK YOU SO MUCH!");
                                            alert3.SetMessage(msg);
                                            alert3.Show();
                                        }
                                    };

                                    // Pickup sends only the order table. The member's address is
                                    // left out and the header says Pickup.
                                    rbtnPickup.CheckedChange += (senderrbtnPickup, eventrbtnPickup) =>
                                    {
                                        if (rbtnPickup.Checked)
                                        {
                                            //PICKUP
                                            string dtPickUp = "";
                                            dtPickUp = "<table cellpadding='5' cellspacing='5' border='0'>";
                                            dtPickUp = dtPickUp + "<tr><td align='center'><b>Quantity</b></td><td align='center'><b>Item</b></td><td align='center'><b>Price</b></td></tr>";
                                            foreach (onlineOrderItems item in generalOrderOnline.staticOrderItemsList)
                                            {
                                                dtPickUp = dtPickUp + "<tr><td align='center'>" + item.quantity + "</td><td align='center'>" + item.name + "</td><td align='center'> " + splashActivity.localCurrency + " " + Convert.ToDecimal(Convert.ToInt16(item.quantity) * Convert.ToDecimal(item.price)).ToString() + "</td></tr>";
                                            }
                                            dtPickUp = dtPickUp + "<tr><td align='center' colspan='3'><hr/></td></tr>";
                                            dtPickUp = dtPickUp + "<tr><td align='right' colspan='3'>Subtotal: " + splashActivity.localCurrency + " " + Convert.ToString(total) + "</td></tr>";
                                            dtPickUp = dtPickUp + "</table>";

                                            string dtHead = "<table cellpadding='0' cellspacing='5' border='0'>" + "<tr><td colspan='2' align='left'></td></tr>" + "<tr><td colspan='2' align='left'>To " + statRestrName + "," + statRestrLocation + ",<br/><br/></td></tr>" + "<tr><td colspan='2' align='left'>I will appreciate if you could get ready my order for me as per my details below.</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + drTownshipMember.firstName + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + drTownshipMember.LastName + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + drTownshipMember.emailID + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Home:&nbsp;</td><td align='left'>" + drTownshipMember.telNo + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Mobile:&nbsp;</td><td align='left'>" + drTownshipMember.mobileNo + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Delivery Method:&nbsp;</td><td align='left'><b>Pickup</b></td></tr>" + "</table>";
                                            // Only the order details section; there is no delivery
                                            // address table.
                                            string body = "<br/><b><u>ORDER DETAILS</u></b><br/><br/>" + dtPickUp;
                                            string statRestraurantLocation = statRestrName + "," + statRestrLocation;
                                            new emailReturnClassAsyncClass(this, statRestrEmail, "Order from " + drTownshipMember.firstName + " " + drTownshipMember.LastName, dtHead + body, "Sent!", "Sending Order..", generalOrderOnline.restrType, drTownshipMember.emailID + "", "Your Online Order", drTownshipMember.firstName + "", statRestraurantLocation, "", "");
                                            insertOrders(generalOrderOnline.restrID, statRestrName, statRestrEmail, drTownshipMember.firstName, drTownshipMember.LastName, drTownshipMember.emailID, drTownshipMember.mobileNo, "", "", "", splashActivity.localCurrency + " " + Convert.ToString(total));

                                            string msg = "Hi " + drTownshipMember.firstName + ", " + "\r\n\r\n"
                                                + "Thank you for ordering online! Once your order is ready, we will call you in the below mentioned contact numbers." + "\r\n\r\n"
                                                + "Mobile: " + drTownshipMember.mobileNo + ", Home(Landline): " + drTownshipMember.telNo + "\r\n";
                                            AlertDialog.Builder alert3 = new AlertDialog.Builder(this);
                                            alert3.SetPositiveButton("CONTINUE", (senderAlert3, args3) =>
                                            {
                                                Intent intent = new Intent(this, typeof(main));
                                                intent.AddFlags(ActivityFlags.ClearTop);
                                                StartActivity(intent);
                                            });
                                            alert3.SetTitle("THANK YOU SO MUCH!");
                                            alert3.SetMessage(msg);
                                            alert3.Show();

                                        }
                                    };
                                }
                                else
                                {
                                    // Shows every collected problem followed by "Unable to login."
                                    // The OK button just closes it.
                                    AlertDialog.Builder alertError = new AlertDialog.Builder(this);
                                    alertError.SetPositiveButton("OK", (senderAlert2, args2) =>
                                    {
                                        return;
                                    });

                                    //run the alert in UI thread to display in the screen
                                    alertError.SetMessage(message + "\r\nUnable to login.").Show();
                                }





                            });

                            //run the alert in UI thread to display in the screen
                            alert.SetTitle("LOGIN DETAILS");
                            // The login dialog shows the ownerDetails view; SUBMIT runs all the
                            // checks above.
                            alert.SetView(viewInflated);

                            RunOnUiThread(() =>
                            {
                                alert.Show();

                            });


                        }

                        else
                        {
                            //Delivery Method
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            // Guest path: the same delivery-method layout, but each choice opens a
                            // form to collect the customer's details.
                            View viewInflated = LayoutInflater.Inflate(Resource.Layout.DeliveryMethod, null);
                            RadioButton rbtnPickup = viewInflated.FindViewById<RadioButton>(Resource.Id.rbtnPickup);
                            RadioButton rbtnDelivery = viewInflated.FindViewById<RadioButton>(Resource.Id.rbtnDelivery);
                            rbtnDelivery.Checked = false;
                            rbtnPickup.Checked = false;
                            alert.SetTitle("DELIVERY METHOD");
                            alert.SetView(viewInflated);
                            // The dialog is created here, not just shown, so the form handlers can
                            // hide it through this reference after an order is sent or rejected.
                            AlertDialog dialog = alert.Create();
                            rbtnDelivery.CheckedChange += (senderrbtnDelivery, eventrbtnDelivery) =>
                            {
                                if (rbtnDelivery.Checked)
                                {
                                    //Delivery
                                    AlertDialog.Builder alert2 = new AlertDialog.Builder(this);

                                    View viewInflated2 = LayoutInflater.Inflate(Resource.Layout.Delivery, null);
                                    // The form is 80 percent of the screen width: (1080/100)*80 =
                                    // 864 pixels on a 1080-pixel screen.
                                    viewInflated2.FindViewById<LinearLayout>(Resource.Id.bookNowPopUpLayout).LayoutParameters.Width = (int)((((widthInPx / 100) * 80)) + 0.5f);
                                    
                                    EditText txtFirstName = viewInflated2.FindViewById<EditText>(Resource.Id.txtFirstName);
                                    EditText txtLastName = viewInflated2.FindViewById<EditText>(Resource.Id.txtLastName);
                                    EditText txtPhone = viewInflated2.FindViewById<EditText>(Resource.Id.txtPhone);
                                    EditText txtEmail = viewInflated2.FindViewById<EditText>(Resource.Id.txtEmail);
                                    DatePicker dpReserve = viewInflated2.FindViewById<DatePicker>(Resource.Id.dpReserve);
                                    Spinner ddlTime = viewInflated2.FindViewById<Spinner>(Resource.Id.ddlTime);
                                    EditText txtComments = viewInflated2.FindViewById<EditText>(Resource.Id.txtComments);
                                    EditText txtBuildingNo = viewInflated2.FindViewById<EditText>(Resource.Id.txtBuildingNo);
                                    EditText txtWayNo = viewInflated2.FindViewById<EditText>(Resource.Id.txtWayNo);
                                    EditText txtStreet = viewInflated2.FindViewById<EditText>(Resource.Id.txtStreet);
                                    EditText txtArea = viewInflated2.FindViewById<EditText>(Resource.Id.txtArea);

                                    // 27 choices in half-hour steps from 10:00 AM to 11:00 PM. The
                                    // spinner starts on the first entry, so an untouched spinner
                                    // sends "10:00 AM".
                                    string[] lstTime2 = { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM" };
                                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, lstTime2);
                                    ddlTime.Adapter = adapter;
                                    ddlTime.Prompt = "Time";

                                    //Init date picker
                                    int dayOfMonth = DateTime.Today.Day;
                                    // Android DatePicker months count from zero, so the current
                                    // month minus one opens the picker on today.
                                    int monthOfYear = DateTime.Today.Month - 1;
                                    int year = DateTime.Today.Year;
                                    dpReserve.Init(year, monthOfYear, dayOfMonth, null);

                                    // These flags are declared outside the button lambda, so the
                                    // handler writes to them rather than to fresh copies.
                                    bool validFirstName = false;
                                    bool validLastName = false;
                                    bool validPhone = false;
                                    bool validEmail = false;
                                    bool validBuildingNo = false;
                                    bool validWayno = false;
                                    bool validArea = false;
                                    bool validStreet = false;



                                    alert2.SetPositiveButton("ORDER NOW", (senderAlert2, args2) =>
                                    {
                                        string dtBody = "";
                                        string dtPickUp = "";
                                        string message = "";

                                        #region bodyMessage
                                        // Adds one back to the zero-based month. DayOfMonth 5 with
                                        // Month 2 gives "5/3/" followed by the year.
                                        string bookDate = Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year);
                                        // Delivery address table built from the typed building
                                        // number, way number, area and street.
                                        dtBody = "<table cellpadding='5' cellspacing='5' border='0'>" + "<tr><td align='left' style='font-weight:bold;'>Building No:&nbsp;</td><td align='left'>" + txtBuildingNo.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Way No:&nbsp;</td><td align='left'>" + txtWayNo.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Area:&nbsp;</td><td align='left'>" + txtArea.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Street:&nbsp;</td><td align='left'>" + txtStreet.Text + "</td></tr>" + "</table>";




                                        dtPickUp = "<table cellpadding='5' cellspacing='5' border='0'>";
                                        dtPickUp = dtPickUp + "<tr><td align='center'><b>Quantity</b></td><td align='center'><b>Item</b></td><td align='center'><b>Price</b></td></tr>";
                                        foreach (onlineOrderItems item in generalOrderOnline.staticOrderItemsList)
                                        {
                                            dtPickUp = dtPickUp + "<tr><td align='center'>" + item.quantity + "</td><td align='center'>" + item.name + "</td><td align='center'> " + splashActivity.localCurrency + " " + Convert.ToDecimal(Convert.ToInt16(item.quantity) * Convert.ToDecimal(item.price)).ToString() + "</td></tr>";
                                        }
                                        dtPickUp = dtPickUp + "<tr><td align='center' colspan='3'><hr/></td></tr>";
                                        dtPickUp = dtPickUp + "<tr><td align='right' colspan='3'>Subtotal: " + splashActivity.localCurrency + " " + Convert.ToString(total) + "</td></tr>";
                                        dtPickUp = dtPickUp + "</table>";

                                        // Header with the typed contact details, chosen date and
                                        // time, comments and the word Delivery, addressed to the
                                        // restaurant stored in OnCreate.
                                        string dtHead = "<table cellpadding='0' cellspacing='5' border='0'>" + "<tr><td colspan='2' align='left'></td></tr>" + "<tr><td colspan='2' align='left'>To " + statRestrName + "," + statRestrLocation + ",<br/><br/></td></tr>" + "<tr><td colspan='2' align='left'>I will appreciate if you could deliver the order for me as per my details below.</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + txtLastName.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + bookDate + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + txtComments.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Delivery Method:&nbsp;</td><td align='left'><b>Delivery</b></td></tr>" + "</table>";
                                        string body = "<br/><b><u>DELIVERY DETAILS</u></b><br/><br/>" + dtBody + "<br/><b><u>ORDER DETAILS</u></b><br/><br/>" + dtPickUp;
                                        string statRestraurantLocation = statRestrName + "," + statRestrLocation;
                                        #endregion



                                        #region checkvalidations
                                        // Each required field only needs to be non-empty. Every
                                        // empty field adds its own line to message.
                                        if (txtFirstName.Text.Length > 0) { validFirstName = true; }
                                        else { message = message + "First Name is required\r\n"; }

                                        if (txtLastName.Text.Length > 0) { validLastName = true; }
                                        else { message = message + "Last Name is required\r\n"; }

                                        if (txtPhone.Text.Length > 0) { validPhone = true; }
                                        else { message = message + "Phone is required\r\n"; }


                                        if (txtEmail.Text.Length > 0)
                                        {
                                            // Same email pattern as in the member login.
                                            Regex rg = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                            if (!rg.Match(txtEmail.Text).Success)
                                            {
                                                validEmail = false;
                                                message = message + "Invalid Email Address\r\n";
                                            }
                                            else
                                            {
                                                validEmail = true;
                                            }
                                        }
                                        else { message = message + "Email is required\r\n"; }

                                        if (txtBuildingNo.Text.Length > 0) { validBuildingNo = true; }
                                        else { message = message + "Building No is required\r\n"; }

                                        if (txtWayNo.Text.Length > 0) { validWayno = true; }
                                        else { message = message + "Way No is required\r\n"; }

                                        if (txtArea.Text.Length > 0) { validArea = true; }
                                        else { message = message + "Area is required\r\n"; }

                                        if (txtStreet.Text.Length > 0) { validStreet = true; }
                                        else { message = message + "Street is required\r\n"; }


                                        // All eight fields must pass before anything is sent;
                                        // otherwise only the error dialog appears.
                                        if (validFirstName && validLastName && validPhone && validEmail && validBuildingNo && validWayno && validArea && validStreet)
                                        {
                                            // Sends the order with the typed email and first name
                                            // as the customer details.
                                            new emailReturnClassAsyncClass(this, statRestrEmail, "Order from " + txtFirstName.Text + " " + txtLastName.Text, dtHead + body, "Sent!", "Sending Order..", generalOrderOnline.restrType, txtEmail.Text, "Your Online Order", txtFirstName.Text, statRestraurantLocation, "", "");

                                            // Stores the order with the chosen date, comments and
                                            // time, unlike the member path, which stores empty
                                            // strings for these.
                                            insertOrders(generalOrderOnline.restrID, statRestrName, statRestrEmail, txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, bookDate, txtComments.Text, ddlTime.SelectedItem.ToString(), splashActivity.localCurrency + " " + Convert.ToString(total));
                                            // Hides the delivery-method dialog kept from
                                            // alert.Create.
                                            dialog.Hide();
                                        }
                                        else
                                        {
                                            // Lists every missing or invalid field followed by
                                            // "Unable to send."
                                            AlertDialog.Builder alertError = new AlertDialog.Builder(this);
                                            alertError.SetPositiveButton("OK", (senderAlert3, args3) =>
                                            {
                                                return;
                                            });

                                            //run the alert in UI thread to display in the screen
                                            alertError.SetMessage(message + "\r\nUnable to send.").Show();
                                            // The method dialog is hidden here too, so after an
                                            // error the user must press the order button again to
                                            // retry.
                                            dialog.Hide();
                                        }
                                        #endregion




                                    });

                                    // Cancel closes the form; the method dialog stays open.
                                    alert2.SetNegativeButton("CANCEL", (senderAlert2, args2) =>
                                    {
                                        return;
                                    });

                                    //run the alert in UI thread to display in the screen
                                    alert2.SetTitle("DELIVERY DETAILS");
                                    alert2.SetView(viewInflated2);

                                    RunOnUiThread(() =>
                                    {
                                        alert2.Show();
                                    });
                                }
                            };

                            rbtnPickup.CheckedChange += (senderrbtnPickup, eventrbtnPickup) =>
                            {
                                if (rbtnPickup.Checked)
                                {
                                    //Pickup
                                    AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                                    View viewInflated2 = LayoutInflater.Inflate(Resource.Layout.Delivery, null);
                                    LinearLayout bookNowPopUpLayout = viewInflated2.FindViewById<LinearLayout>(Resource.Id.bookNowPopUpLayout);
                                    // The address section, removed just below for pickup.
                                    LinearLayout delAddress = viewInflated2.FindViewById<LinearLayout>(Resource.Id.delAddress); 
                                    bookNowPopUpLayout.LayoutParameters.Width = (int)((((widthInPx / 100) * 80)) + 0.5f);
                                    EditText txtFirstName = viewInflated2.FindViewById<EditText>(Resource.Id.txtFirstName);
                                    EditText txtLastName = viewInflated2.FindViewById<EditText>(Resource.Id.txtLastName);
                                    EditText txtPhone = viewInflated2.FindViewById<EditText>(Resource.Id.txtPhone);
                                    EditText txtEmail = viewInflated2.FindViewById<EditText>(Resource.Id.txtEmail);
                                    DatePicker dpReserve = viewInflated2.FindViewById<DatePicker>(Resource.Id.dpReserve);
                                    Spinner ddlTime = viewInflated2.FindViewById<Spinner>(Resource.Id.ddlTime);
                                    EditText txtComments = viewInflated2.FindViewById<EditText>(Resource.Id.txtComments);
                                    // Removing delAddress drops the building, way, area and street
                                    // fields. Pickup checks only the name, phone and email fields.
                                    bookNowPopUpLayout.RemoveView(delAddress);
                                    string[] lstTime2 = { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM" };
                                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, lstTime2);
                                    ddlTime.Adapter = adapter;
                                    ddlTime.Prompt = "Time";

                                    //Init date picker
                                    int dayOfMonth = DateTime.Today.Day;
                                    int monthOfYear = DateTime.Today.Month - 1;
                                    int year = DateTime.Today.Year;
                                    dpReserve.Init(year, monthOfYear, dayOfMonth, null);

                                    bool validFirstName = false;
                                    bool validLastName = false;
                                    bool validPhone = false;
                                    bool validEmail = false;




                                    alert2.SetPositiveButton("ORDER NOW", (senderAlert2, args2) =>
                                    {

                                        string message = "";
                                        string dtPickUp = "";
                                        // Same zero-based month adjustment as in the delivery
                                        // form.
                                        string bookDate = Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year);
                                        dtPickUp = "<table cellpadding='5' cellspacing='5' border='0'>";
                                        dtPickUp = dtPickUp + "<tr><td align='center'><b>Quantity</b></td><td align='center'><b>Item</b></td><td align='center'><b>Price</b></td></tr>";
                                        foreach (onlineOrderItems item in generalOrderOnline.staticOrderItemsList)
                                        {
                                            dtPickUp = dtPickUp + "<tr><td align='center'>" + item.quantity + "</td><td align='center'>" + item.name + "</td><td align='center'> " + splashActivity.localCurrency + " " + Convert.ToDecimal(Convert.ToInt16(item.quantity) * Convert.ToDecimal(item.price)).ToString() + "</td></tr>";
                                        }
                                        dtPickUp = dtPickUp + "<tr><td align='center' colspan='3'><hr/></td></tr>";
                                        dtPickUp = dtPickUp + "<tr><td align='right' colspan='3'>Subtotal: " + splashActivity.localCurrency + " " + Convert.ToString(total) + "</td></tr>";
                                        dtPickUp = dtPickUp + "</table>";

                                        // Same header as the delivery form but worded for pickup,
                                        // ending in Pickup. No address table follows it.
                                        string dtHead = "<table cellpadding='0' cellspacing='5' border='0'>" + "<tr><td colspan='2' align='left'></td></tr>" + "<tr><td colspan='2' align='left'>To " + statRestrName + "," + statRestrLocation + ",<br/><br/></td></tr>" + "<tr><td colspan='2' align='left'>I will appreciate if you could get ready my order for me as per my details below.</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + txtLastName.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + bookDate + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + txtComments.Text + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Delivery Method:&nbsp;</td><td align='left'><b>Pickup</b></td></tr>" + "</table>";
                                        string body = "<br/><b><u>ORDER DETAILS</u></b><br/><br/>" + dtPickUp;
                                        string statRestraurantLocation = statRestrName + "," + statRestrLocation;


                                        #region checkvalidations
                                        if (txtFirstName.Text.Length > 0) { validFirstName = true; }
                                        else { message = message + "First Name is required\r\n"; }

                                        if (txtLastName.Text.Length > 0) { validLastName = true; }
                                        else { message = message + "Last Name is required\r\n"; }

                                        if (txtPhone.Text.Length > 0) { validPhone = true; }
                                        else { message = message + "Phone is required\r\n"; }


                                        if (txtEmail.Text.Length > 0)
                                        {
                                            Regex rg = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                            if (!rg.Match(txtEmail.Text).Success)
                                            {
                                                validEmail = false;
                                                message = message + "Invalid Email Address\r\n";
                                            }
                                            else
                                            {
                                                validEmail = true;
                                            }
                                        }
                                        else { message = message + "Email is required\r\n"; }

                                        // Pickup needs four fields: first name, last name, phone
                                        // and email.
                                        if (validFirstName && validLastName && validPhone && validEmail)
                                        {
                                            // Same email hand-off as delivery, with the body
                                            // holding only the order table.
                                            new emailReturnClassAsyncClass(this, statRestrEmail, "Order from " + txtFirstName.Text + " " + txtLastName.Text, dtHead + body, "Sent!", "Sending Order..", generalOrderOnline.restrType, txtEmail.Text, "Your Online Order", txtFirstName.Text, statRestraurantLocation, "", "");

                                            // Stores the order with the typed date, time and
                                            // comments, like the delivery form.
                                            insertOrders(generalOrderOnline.restrID, statRestrName, statRestrEmail, txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, bookDate, txtComments.Text, ddlTime.SelectedItem.ToString(), splashActivity.localCurrency + " " + Convert.ToString(total));
                                            dialog.Hide();
                                        }
                                        else
                                        {
                                            AlertDialog.Builder alertError = new AlertDialog.Builder(this);
                                            alertError.SetPositiveButton("OK", (senderAlert3, args3) =>
                                            {
                                                return;
                                            });

                                            //run the alert in UI thread to display in the screen
                                            alertError.SetMessage(message + "\r\nUnable to send.").Show();
                                            // On error the method dialog is hidden, the same as
                                            // after a successful send.
                                            dialog.Hide();
                                        }
                                        #endregion
                                    });


                                    alert2.SetNegativeButton("CANCEL", (senderAlert2, args2) =>
                                    {
                                        return;
                                    });

                                    //run the alert in UI thread to display in the screen
                                    alert2.SetTitle("DELIVERY DETAILS");
                                    alert2.SetView(viewInflated2);

                                    RunOnUiThread(() =>
                                    {
                                        alert2.Show();
                                    });
                                }
                            };
                            // Shows the delivery-method dialog. Everything after this happens in
                            // the CheckedChange handlers.
                            dialog.Show();
                        }



                    }
                    catch (Exception exc)
                    {


                    }

                };
                // Hides the progress dialog once the table, subtotal and button handler are all
                // set up.
                _progDialog.Hide();

                #endregion

            }
            else
            {

                _progDialog.Hide();
                // The offline branch only shows the connectivity message; the table stays empty.
                ch.showMsgInternet(this);
            }
        }



        //General functions
        #region generalFunctions
        private async void getTownshipMembers()
        {
            #region getTownshipMembers
            // Parameters for the townshipmembersapi custom API: restaurant id, restaurant type and
            // reserved township name. Every single quote is doubled, so a'b is sent as a''b.
            var item = new Dictionary<string, string>
            {
                { "compid", generalOrderOnline.restrID},
                { "section", generalOrderOnline.restrType.Replace("'","''")},
                { "township", generalOrderOnline.restReservedName.Replace("'","''")}
            };

            IEnumerable<t_mas_township_member_details_json> itemJson;
            try
            {
                // Calls the API with HTTP POST and reads the JSON result as a sequence of member
                // records.
                itemJson = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_township_member_details_json>>("townshipmembersapi", System.Net.Http.HttpMethod.Post, item);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // On failure the error is written to the console and the method returns.
                // townshipMemberList then keeps its previous value, which is null on a fresh
                // activity.
                return;
            }

            // A new list replaces any earlier one before the copy begins.
            townshipMemberList = new List<t_mas_township_member_details>();

            // Copies the JSON records field by field into the type used by the login check, one
            // index at a time with ElementAt.
            for (int i = 0; i < itemJson.Count(); i++)
            {
                //We are saving the township members in a list to use for loginDetails
                try
                {
                    var item2 = itemJson.ElementAt(i);
                    t_mas_township_member_details dr = new t_mas_township_member_details();
                    dr.id = item2.id;
                    dr.areaName = item2.areaName;
                    dr.buildingNo = item2.buildingNo;
                    dr.emailID = item2.emailID;
                    dr.firstName = item2.firstName;
                    dr.flatNo = item2.flatNo;
                    dr.LastName = item2.LastName;
                    dr.mobileNo = item2.mobileNo;
                    dr.password = item2.password;
                    dr.restrID = item2.restrID;
                    dr.sectionName = item2.sectionName;
                    dr.streetName = item2.streetName;
                    dr.telNo = item2.telNo;
                    dr.townshipName = item2.townshipName;
                    dr.wayNo = item2.wayNo;
                    townshipMemberList.Add(dr);
                }
                catch
                {
                    // If copying an element throws, the loop stops. The members already copied
                    // stay in the list.
                    break;
                }
            }
            #endregion
        }

        /// <summary>
        /// Saves one order row in the mobile service table for the current restrType. Any type
        /// other than the four listed stores nothing. Insert failures are written to the console
        /// and not passed back, so the caller's thank-you or hide step runs whatever the outcome.
        /// </summary>
        private async void insertOrders(string restid, string restName, string restEmail, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string resDate, string comments, string resTime, string ordertotal)
        {
            if (generalOrderOnline.restrType == "casualdining")
            {
                // Every row gets postedDate set to the device's local time and fromMobile set to
                // true. Customer, restaurant and total fields come from the parameters.
                t_trn_casual_dining_orders item = new t_trn_casual_dining_orders { restID = restid, restName = restName, restEmail = restEmail, cusFirstName = cusFirstName, cusLastName = cusLastName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, comments = comments, resTime = resTime, postedDate = DateTime.Now, fromMobile = true, ordertotal = ordertotal };
                try
                {
                    // Awaited, so an exception from the insert is caught below, not lost.
                    await splashActivity.MobileService.GetTable<t_trn_casual_dining_orders>().InsertAsync(item);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            else if (generalOrderOnline.restrType == "fastfood")
            {
                // Fast food orders go to their own table, with the same fields as casual dining.
                t_trn_fast_foods_orders item = new t_trn_fast_foods_orders { restID = restid, restName = restName, restEmail = restEmail, cusFirstName = cusFirstName, cusLastName = cusLastName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, comments = comments, resTime = resTime, postedDate = DateTime.Now, fromMobile = true, ordertotal = ordertotal };
                try
                {
                    await splashActivity.MobileService.GetTable<t_trn_fast_foods_orders>().InsertAsync(item);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            else if (generalOrderOnline.restrType == "coffeeshop")
            {
                // Coffee shop orders use the T_TRN_COFFEE_SHOPS_ORDERS table type with the same
                // fields.
                T_TRN_COFFEE_SHOPS_ORDERS item = new T_TRN_COFFEE_SHOPS_ORDERS { restID = restid, restName = restName, restEmail = restEmail, cusFirstName = cusFirstName, cusLastName = cusLastName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, comments = comments, resTime = resTime, postedDate = DateTime.Now, fromMobile = true, ordertotal = ordertotal };
                try
                {
                    await splashActivity.MobileService.GetTable<T_TRN_COFFEE_SHOPS_ORDERS>().InsertAsync(item);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            else if (generalOrderOnline.restrType == "eocommon")
            {
                // eocommon orders also store resType from eoCommonList.resType, the same value
                // used in OnCreate to choose the restaurant.
                t_trn_eo_common_orders item = new t_trn_eo_common_orders { restID = restid, restName = restName, restEmail = restEmail, cusFirstName = cusFirstName, cusLastName = cusLastName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, comments = comments, resTime = resTime, postedDate = DateTime.Now, fromMobile = true, ordertotal = ordertotal,resType=eoCommonList.resType };
                try
                {
                    await splashActivity.MobileService.GetTable<t_trn_eo_common_orders>().InsertAsync(item);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        #endregion

        //Resume// PAUSE // STOP
        #region resumePause
        protected override void OnResume()
        {
            // Each lifecycle override calls the base method first, then passes the event to a new
            // resumeService bound to this activity.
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

        public override void OnBackPressed()
        {
            // The base call handles the back navigation first, then resumeService is told about
            // it.
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
        #endregion



    }
}
