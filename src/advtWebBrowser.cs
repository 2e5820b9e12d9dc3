/*
 * Opens the URL from the "url" intent extra in a full-screen WebView with JavaScript, zoom and
 * wide-viewport layout enabled. CustomWebChromeClient drives the window title and progress bar,
 * and lifecycle events are forwarded to resumeService.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Webkit;

namespace mitaVo
{
	[Activity (Label = "")]	
	public class advtWebBrowser : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{ 
			// Must be requested before content is set; it enables the window progress bar that
			// CustomWebChromeClient fills through SetProgress.
			RequestWindowFeature(WindowFeatures.Progress); 
			base.OnCreate (bundle);	

			//Resume
			resumeService x = new resumeService(this);
			x.onCreate();
			string newUrl = Intent.GetStringExtra("url");
			WebView webview = new WebView(this);
			webview.Settings.JavaScriptEnabled = true;
			webview.Settings.SetSupportZoom(true);
			webview.Settings.LoadWithOverviewMode = true;
			webview.Settings.UseWideViewPort = true;
			webview.SetWebChromeClient(new CustomWebChromeClient(this));
			webview.LoadUrl(newUrl);
			webview.SetWebViewClient(new webViewClient(this));
			
			SetContentView(webview);
		}
		
		protected override void OnPause()
		{
			base.OnPause ();
			//Pause
			resumeService x = new resumeService(this);
			x.onPause();
		}
		
		protected override void OnResume()
		{
			base.OnResume ();
			//Resume
			resumeService x = new resumeService(this);
			x.onResume();			
		}
		
		/// <summary>
		/// base runs first, which finishes the activity, before resumeService is told about the
		/// back press.
		/// </summary>
		public override void OnBackPressed(){
			base.OnBackPressed (); 
			resumeService x = new resumeService(this);
			x.onBack();
		}
		
		protected override void OnStop()
		{
			base.OnStop();
			//Stop
			resumeService x = new resumeService(this);
			x.onStop();		
		}	
		
	}
}
