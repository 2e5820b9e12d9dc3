using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;

namespace mitaVo
{
    [Activity(Label = "")]
    public class streetViewBrowser : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Window features must be requested before any content is set, so this stays ahead of
            // SetContentView or Android throws.
            RequestWindowFeature(WindowFeatures.Progress);
            base.OnCreate(bundle);
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            // Each lifecycle method builds its own resumeService, so no state on the instance
            // carries from one callback to the next.
            _resumeWork.onCreate();
            /*End*/

            string strURL = Intent.GetStringExtra("url");

            WebView wv;

            wv = new WebView(this);
            wv.Settings.JavaScriptEnabled = true;
            wv.Settings.SetSupportZoom(true);
            // Together with UseWideViewPort, this opens wide pages zoomed out to fit the screen
            // width.
            wv.Settings.LoadWithOverviewMode = true;
            wv.Settings.UseWideViewPort = true;
            wv.SetWebChromeClient(new CustomWebChromeClient(this));
            wv.LoadUrl(strURL);
            wv.SetWebViewClient(new webViewClient(this));
            SetContentView(wv);
        }        
        protected override void OnPause()
        {
            base.OnPause();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onPause();
            /*End*/
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onResume();
            /*End*/
        }
        public override void OnBackPressed()
        {
            // The base call finishes the activity first; onBack still runs afterwards.
            base.OnBackPressed();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onBack();
            /*End*/
        }
        protected override void OnStop()
        {
            base.OnStop();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onStop();
            /*End*/
        }
    }
}
