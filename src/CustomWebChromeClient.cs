/*
 * Mirrors a WebView's page title and load progress onto the hosting activity's title bar, showing
 * "Maps" instead of any title that contains a Google Maps address.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;

namespace mitaVo
{
	public class CustomWebChromeClient: WebChromeClient
	{
		private Activity _context;
		public CustomWebChromeClient(Activity context)
		{
			_context = context;
		}
		public override void OnProgressChanged(WebView view, int newProgress)
		{
			
        	base.OnProgressChanged(view, newProgress);
			
			if(view.Title == null)
			{
				_context.Title = "";
				
			}
			else if (view.Title.Contains("maps.google.com") || view.Title.Contains("google.com/maps/") )
			{
				_context.Title = "Maps";
				
			}
			else
			{
				_context.Title = view.Title;
				
			}
			
			// newProgress runs from 0 to 100 while the window progress bar expects 0 to 10000, so
			// 50% becomes 5000.
			_context.SetProgress(newProgress * 100);
			
			
			
			actionBarHandler z=new actionBarHandler(_context);
		}
		
		
	}
}
