using System;

using Android.App;
using Android.Webkit;

namespace mitaVo
{
    // mapView's WebView client: the map and street view pages (and their links) stay inside the map screen
    public class mapWebViewClient : WebViewClient
    {
        // mapView passes itself; the title and progress are its CustomWebChromeClient's
        public mapWebViewClient(Activity context) : base()
        {
        }

        /// <summary>
        /// Every link is reloaded in this WebView and true is returned, so no external browser
        /// opens.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            view.LoadUrl(url);
            return true;
        }
    }
}
