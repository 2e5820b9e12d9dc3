/*
 * Shows one of several fixed text pages (about, join, disclaimer or advertising), chosen by the
 * "passcontentType" string extra of the starting intent. OnCreate styles the action bar, inflates
 * the about layout and shows a spinner. It fills the layout's text views only when the
 * connectivity check passes; otherwise it hides the spinner and shows the connectivity message.
 * Every lifecycle callback calls its base implementation first and then forwards the event to a
 * new resumeService bound to this activity, so any state those calls share has to live outside the
 * per-call instance.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Locations;
using System.Linq;

using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
namespace mitaVo
{
    /// <summary>
    /// Locked to portrait; the empty Label leaves the title blank unless OnCreate assigns one.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class about : Activity
    {
        /// <summary>
        /// Indeterminate spinner created in OnCreate and hidden on both the online and offline
        /// paths before OnCreate returns.
        /// </summary>
        private ProgressDialog _progDialog;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes the Azure Mobile Services client platform support before anything else
            // in the activity runs.
            CurrentPlatform.Init();         
            // Constructing the handler restyles the action bar at once; the object itself is not
            // kept.
            actionBarHandler obj = new actionBarHandler(this);
            SetContentView(Resource.Layout.about);
            // Shown before any content is filled; the final true makes the dialog indeterminate.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // A missing extra leaves conType null, so no branch below matches and the layout keeps
            // its own texts.
            conType = Intent.GetStringExtra("passcontentType");

            // Only the about and disclaimer keys set a title; joinus and advert keep the blank
            // label from the attribute. Comparisons are exact and case-sensitive.
            if (conType == "aboutus")
            {
                Title = "About us";
            }
            else if (conType == "disclaimer")
            {
                Title = "Disclaimer";
            }

            // A fresh resumeService is created for each callback; onCreate is forwarded only after
            // the layout is set.
            resumeService rs = new resumeService(this);
            rs.onCreate();
            checkInternet iet = new checkInternet();
            // Text is filled only when this check succeeds. The ifs below are independent, but
            // because the keys differ, at most one of them runs.
            if (iet.isInetPerfect(this, "connectivity"))
            {
                if (conType == "aboutus")
                {
                    // The whole about body goes into about_text as one string, with blank lines
                    // between paragraphs.
                    var contTitle = FindViewById<TextView>(Resource.Id.about_text);
                    var contcont = FindViewById<TableRow>(Resource.Id.tableRow10);
                    contTitle.Text = "DalteRen connects consumers with local businesses, with a portal, smartphone application and push notification, that provides fast solutions to help one find what one is looking for. DalteRen portal and smartphone application are extremely user friendly and allows for instant and easy access to an in-depth database of information, covering every aspect of life and lifestyles in Dubai.\n\nDalteRen is your personal concierge service in the capital and surrounding areas of UAE. It is a comprehensive business listing with information on all the very best that the city of Dubai has to offer.\n\nAll aspects of life in Dubai are covered in detail from the latest restaurants, places to stay and visit,  shopping, entertainment and activities for every day of the year whether in sport, art & culture, cinema, beauty and spas, nightlife and so much more useful information now at your finger tips.\n\nDalteRen is for everyone. Whether you are a local resident or expatriate living in UAE, relocating and moving to the country for the first time or visiting the country on holiday it has something for everyone.";
                }
                if (conType == "joinus")
                {
                    var contTitle = FindViewById<TextView>(Resource.Id.about_text);

                    // The join page has no section headings, so only about_text is filled.
                    contTitle.Text = "Whatever type of business or field you work in DalteRen is here to help and assist your companies promotions. Make a big impact by listing your business in our smart phone applications and reach out to new customers daily.  See how we can transform your business. \n\nBy listing your business in our smart phone applications provides an exclusive single page of content for your company. This includes your company name and logo or image, contact details, your products, services and up to a 20 word description. Our features include direct dial icons, receive email and online enquiries as well as personal enhancements developed around your business. \n\nCompanies will also get a private login access to promote exclusive deals and messages that they can edit and upload themselves. These will be distributed regularly to everyone who has downloaded the DalteRen smart phone applications. \n\nThe DalteRen smart phone application is an unprecedented innovation in today’s marketing  and e-commerce business sector offering a wide range of opportunities for you to capitalize on now.\n\n";
                    
                }
                if (conType == "disclaimer")
                {
                    var contTitle = FindViewById<TextView>(Resource.Id.about_text);

                    // The disclaimer uses three heading and body pairs: tableRow1, 3 and 5 take
                    // the headings, and tableRow2, 4 and 6 take the bodies. The layout must
                    // therefore declare all six ids as TextViews.
                    var otherterms = FindViewById<TextView>(Resource.Id.tableRow2);
                    var disputing = FindViewById<TextView>(Resource.Id.tableRow4);
                    var indem = FindViewById<TextView>(Resource.Id.tableRow6);
                    var h1 = FindViewById<TextView>(Resource.Id.tableRow1);
                    var h2 = FindViewById<TextView>(Resource.Id.tableRow3);
                    var h3 = FindViewById<TextView>(Resource.Id.tableRow5);

                    // Intro paragraph of the terms; the three titled sections follow in the paired
                    // views.
                    contTitle.Text = "Thank you for visiting dalteren.example (the \"Site\").  The terms and conditions listed below are intended to make you aware of your legal rights and responsibilities with respect to your access to and use of the Site and any related applications whether existing now or in the future (collectively, the \"Properties\"). Dalteren.example does not promise that the site will be error-free or uninterrupted, or that it will provide specific results from use of the site or any content, search, or link on it. The site and its content are delivered on an \"as-is\" and \"as-available\" basis. Dalteren.example cannot ensure that files you download from the site will be free of viruses or contamination or destructive features. DalteRen disclaims all warranties, express or implied, including any implied warranties of merchantability and fitness for a particular purpose. Dalteren will not be liable for any damages of any kind arising from the use of this site, including, without limitation, direct, indirect, incidental, and punitive and consequential damages. \n\nDalteren disclaims any and all liability for the acts, omissions, and conduct of any third-party users, Dalteren users, advertisers, and/or sponsors on the Site, in connection with the Site, or otherwise related to your use of the Site. Dalteren is not responsible for the products, services, actions, or failure to act of any third party in connection with or referenced on the Site. Without limiting the foregoing, you may report the misconduct of users and/or third-party advertisers or service and/or product providers referenced on or included in the Site to Dalteren at sales@dalteren.example Dalteren may investigate the claim and take appropriate action, at its sole discretion.";
                    otherterms.Text = "Except in jurisdictions where such provisions are restricted, in no event will Dalteren be liable to you for any indirect, consequential, exemplary, incidental, special, or punitive damages, including lost profits, even if Dalteren has been advised of the possibility of such damages. ";
                    disputing.Text = "If there is any dispute about or involving the Site, you, by using the Site, agree that the dispute will be governed by the laws of the UAE without regard to its conflict -of-law provisions.";
                    indem.Text = "You agree to indemnify and hold Dalteren, its subsidiaries, affiliates, officers, agents, and other partners and employees harmless from any loss, liability, claim, or demand, including attorneys' fees, made by any third party due to or arising out of your use of the Site, including your use of the Site to provide a link to another site or to upload content or other information to the Site.\n\nI agree to the Terms of Service.";
                    
                    // h1, h2 and h3 head the bodies in tableRow2, tableRow4 and tableRow6
                    // respectively, matching the layout's row order.
                    h1.Text = "Limitation on liability";
                    h2.Text = "Disputes";
                    h3.Text = "Indemnity";
                    
                }

                if (conType == "advert")
                {
                    // Advert reuses the disclaimer's ids in different roles: about_text becomes a
                    // bold headline, tableRow2 an italic tagline, tableRow3 a bold heading and
                    // tableRow5 the rate text. tableRow1, 4 and 6 keep their layout defaults.
                    TextView contTitle = FindViewById<TextView>(Resource.Id.about_text);
                    TextView contcont = FindViewById<TextView>(Resource.Id.tableRow2);
                    TextView h1 = FindViewById<TextView>(Resource.Id.tableRow3);
                    TextView cont = FindViewById<TextView>(Resource.Id.tableRow5);

                    // The leading blank lines push the headline down inside about_text.
                    contTitle.Text = "\n\nAffordable, Targeted, and Simply Effective";
                    contcont.Text = "'Our users are your future customers and reaching them is simple'";
                    h1.Text = "Flat Fees, Quarterly or Yearly Rates.";
                    cont.Text = "Exclusive Advertising Banners in prime positions from DHS 10 to DHS 15 per day.\n\nNon-Exclusive Advertising Banners (Rotating up to 4 per spot) for DHS 5 per day.\n\nOur Free smart phone applications provide massive online audiences with the chance to access your content and information on phones and tablet devices. The platform is available to advertisers and brands through banner advertisements or sponsorships. ";
                
                    // A null typeface makes Android use the default family in the given style;
                    // Normal on cont overrides any style the layout gave it.
                    contTitle.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
                    contcont.SetTypeface(null, Android.Graphics.TypefaceStyle.Italic);
                    h1.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
                    cont.SetTypeface(null, Android.Graphics.TypefaceStyle.Normal);
                }

                // Hidden rather than dismissed, once the synchronous text assignment is done; all
                // content is static, so nothing is awaited.
                _progDialog.Hide();
            }
            else
            {
                // Offline path: no text is filled; the spinner is hidden and the connectivity
                // message is shown instead.
                _progDialog.Hide();
                iet.showMsgInternet(this);
            }
           
           
        }
        public override void OnBackPressed()
        {
            // The base handling finishes the activity; the back event is forwarded to
            // resumeService afterwards.
            base.OnBackPressed();

            resumeService rs = new resumeService(this);
            rs.onBack();

        }
        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every return to the foreground, including right after OnCreate.
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Forwarded after the base pause, including when the activity is about to finish.
            resumeService rs = new resumeService(this);
            rs.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();

            // OnStop is the last lifecycle event this class forwards.
            resumeService rs = new resumeService(this);
            rs.onStop();
        }
        /// <summary>
        /// Content key read from the intent; public, and assigned only in OnCreate.
        /// </summary>
        public string conType;
    }
}
