/*
 * Holds banner data models and a helper that points WebViews at server-side banner pages and
 * cleans HTML text. Each show method enables JavaScript and zoom, disables wide viewport and loads
 * a page URL built for it. It then attaches a webViewClient built from the activity; some show
 * methods first resize the view through resizeBanner. The string helpers use regular expressions
 * to decode a few HTML entities and tags, and stripTags also removes all tags first.
 */
using Android.App;
using Android.Webkit;
using Android.OS;
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using System.Text.RegularExpressions;





namespace mitaVo
{
    /// <summary>
    /// Banner record whose string getters return an empty string instead of null, so callers can
    /// concatenate or compare without null checks.
    /// </summary>
    public class T_TRN_MOBILE_ADBANNERS
    {
        public string ID { get; set; }
        string _bannerLinkURL;
        public string bannerLinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerLinkURL))
                {
                    return "";
                }
                return _bannerLinkURL;

            }
            set { _bannerLinkURL = value; }
        }
        string _bannerimageurl;
        public string bannerImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerimageurl))
                {
                    return "";
                }
                return _bannerimageurl;

            }
            set { _bannerimageurl = value; }
        }
        string _bannerid;
        public string bannerID
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerid))
                {
                    return "";
                }
                return _bannerid;

            }
            set { _bannerid = value; }
        }
    }

    /// <summary>
    /// The data-contract attributes map each property to a serialized field with the name given;
    /// the contract itself is named mobilebannersapi.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "mobilebannersapi")]
    public class mobile_banners
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="id")]
        public string id { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bannerId")]
        public string bannerId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bannerImageURL")]
        public string bannerImageURL { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bannerImageDescription")]
        public string bannerImageDescription { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "bannerLinkURL")]
        public string bannerLinkURL { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "postedOn")]
        public DateTime postedOn { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "noSeen")]
        public float noSeen { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "lastseenon")]
        public DateTime lastseenon { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "category")]
        public string category { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name = "subCategory")]
        public string subCategory { get; set; }
    }
    class adBannerHandler
    {
        /// <summary>
        /// Static, so a single value is shared by every handler instance; getAdbannerlink resets it
        /// to an empty string.
        /// </summary>
        public static string bannerLinkURL;
        public void showAdBanner(Activity context, WebView adBannerWebView, string bannerID)
        {
            // Any exception during setup is caught and discarded, so callers get no signal and the
            // view may be left partly configured.
            try
            {

                // resizeBanner writes into LayoutParameters, so the view must already have layout
                // parameters; otherwise the exception lands in the catch below.
                resizeBanner(context, adBannerWebView);

                adBannerWebView.Settings.JavaScriptEnabled = true;
                adBannerWebView.Settings.SetSupportZoom(true);
                adBannerWebView.Settings.LoadWithOverviewMode = true;
                adBannerWebView.Settings.UseWideViewPort = false;


                // The id is appended unencoded, so it must already be URL-safe.
                adBannerWebView.LoadUrl("https://www.dalteren.example/adbanners/mobilebanner.asp?id=" + bannerID);
                adBannerWebView.SetWebViewClient(new webViewClient(context));
            }
            catch
            {

            }
        }
         /// <summary>
         /// Same setup as showAdBanner but without resizing; it loads a fixed page URL with no
         /// query string.
         /// </summary>
         public void showAdBannerOther(Activity context, WebView adBannerWebView, string bannerID)
        {
            try
            {
                adBannerWebView.Settings.JavaScriptEnabled = true;
                adBannerWebView.Settings.SetSupportZoom(true);
                adBannerWebView.Settings.LoadWithOverviewMode = true;
                adBannerWebView.Settings.UseWideViewPort = false;


                adBannerWebView.LoadUrl("https://www.dalteren.example/adbanners/adbannerother.asp");
                adBannerWebView.SetWebViewClient(new webViewClient(context));
            }
            catch
            {

            }
        }



        /// <summary>
        /// Tab variant: resizes like showAdBanner, then loads the tab banner page for the id.
        /// </summary>
        public void showTabAdBanner(Activity context, WebView adBannerWebView, string bannerID)
        {
            try
            {

                resizeBanner(context, adBannerWebView);

                adBannerWebView.Settings.JavaScriptEnabled = true;
                adBannerWebView.Settings.SetSupportZoom(true);
                adBannerWebView.Settings.LoadWithOverviewMode = true;
                adBannerWebView.Settings.UseWideViewPort = false;


                adBannerWebView.LoadUrl("https://www.dalteren.example/adbanners/tabbanner.asp?id=" + bannerID);
                adBannerWebView.SetWebViewClient(new webViewClient(context));
            }
            catch
            {

            }
        }


		/// <summary>
		/// Main banner: no resize, so the view keeps its layout height.
		/// </summary>
		public void showmainAdBanner(Activity context,WebView adBannerWebView,string bannerID){
			try{

                adBannerWebView.Settings.JavaScriptEnabled = true;
                adBannerWebView.Settings.SetSupportZoom(true);
                adBannerWebView.Settings.LoadWithOverviewMode = true;
                adBannerWebView.Settings.UseWideViewPort = false;


				adBannerWebView.LoadUrl ("https://www.dalteren.example/adbanners/mainmobilebanner.asp?id=" + bannerID);
				adBannerWebView.SetWebViewClient (new webViewClient(context));
			}catch{

			}
		}

        /// <summary>
        /// Unlike the other show methods this one has no try/catch, so a failure in settings or
        /// loading reaches the caller. isTab only switches the tab query value between true and
        /// false.
        /// </summary>
        public void showmainAdBannerNew(Activity context, WebView adBannerWebView, string bannerID, bool isTab)
        {
            adBannerWebView.Settings.JavaScriptEnabled = true;
            adBannerWebView.Settings.SetSupportZoom(true);
            adBannerWebView.Settings.LoadWithOverviewMode = true;
            adBannerWebView.Settings.UseWideViewPort = false;
            
            if (isTab)
            {
                adBannerWebView.LoadUrl("https://www.dalteren.example/adbanners/newmainmobileBanner.asp?id=" + bannerID + "&tab=true");
            }
            else
            {
                adBannerWebView.LoadUrl("https://www.dalteren.example/adbanners/newmainmobileBanner.asp?id=" + bannerID + "&tab=false");
            }
            adBannerWebView.SetWebViewClient(new webViewClient(context));
        }
		/// <summary>
		/// Heights are in pixels. Large low-density screens get a fixed 160, and all others get 100
		/// dp converted with rounding. Example: density 1.0 at 800x1280 gives 160, density 2.0
		/// gives (int)(200 + 0.5) = 200, and density 1.0 at 480x800 gives 100.
		/// </summary>
		public void resizeBanner(Activity context,WebView adBannerWebView){
            DisplayMetrics dm = context.Resources.DisplayMetrics;
            int width = dm.WidthPixels;
            int height = dm.HeightPixels;

            float dpScale = context.Resources.DisplayMetrics.Density;

            adBannerWebView.LayoutParameters.Height = (int)(90 * dpScale + 0.5f);

            // WidthPixels and HeightPixels follow the current orientation, so a landscape 1280x800
            // screen fails the height test.
            if (dpScale < 1.5f && width >= 700 && height >= 950)
            {
                adBannerWebView.LayoutParameters.Height = 160;
            }
            else
            {
                adBannerWebView.LayoutParameters.Height = (int)(100 * dpScale + 0.5f);
            }

		}
		/// <summary>
		/// Clears the shared static link.
		/// </summary>
		public void getAdbannerlink(string bannerID){
			bannerLinkURL = "";

		}
		/// <summary>
		/// Regex.Replace throws on null input, so a null comes back as an empty string through the
		/// catch.
		/// </summary>
		public string stripTags(string desc)
		{
			try
			{
				// The non-greedy match removes each tag separately:
				// "<b>Tea</b>&nbsp;&amp;&nbsp;Cake" becomes "Tea&nbsp;&amp;&nbsp;Cake" and then,
				// after the entity steps, "Tea & Cake". '.' does not match newlines, so a tag
				// broken across lines is kept.
				desc = Regex.Replace (desc, "<.*?>", "");	

				desc = Regex.Replace (desc, "&amp;", "&");
				desc = Regex.Replace (desc, "<br/>", "\r\n");
				desc = Regex.Replace (desc, "</div>", "");	
				desc = Regex.Replace (desc, "<div>", "\r\n");	
				desc = Regex.Replace (desc, "&nbsp;", " ");
				return desc;
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// The "(Ad) " form is removed before the bare "(Ad)" so the space after the marker goes
		/// with it: "(Ad) Cafe" gives "Cafe".
		/// </summary>
		public string stripADTxt(string contentName)
		{		
			return stripTags (contentName).Replace("(Ad) ","").Replace("(Ad)","");
		}
		/// <summary>
		/// Same entity and tag handling as stripTags but without the blanket tag removal, so other
		/// tags survive: "A&lt;div&gt;B&lt;/div&gt;" becomes "A\r\nB".
		/// </summary>
		public string castconvert(string desc)
		{
			try
			{
				desc = Regex.Replace (desc, "&amp;", "&");
				desc = Regex.Replace (desc, "<br/>", "\r\n");
				desc = Regex.Replace (desc, "</div>", "");	
				desc = Regex.Replace (desc, "<div>", "\r\n");	
				desc = Regex.Replace (desc, "&nbsp;", " ");
				return desc;
			}
			catch
			{
				return "";
			}
		}

    }
}
