/*
 * Opens a zoomable web view on an image whose address the starting intent supplies under the
 * "imageurl" extra.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text.Method;
using Android.Text;
using UrlImageViewHelper;
using Android.Webkit;

namespace mitaVo
{
    [Activity(Label = "Image Viewer")]
    public class customPropertyImageView : Activity
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.customImageView);
            WebView customWeb = FindViewById<WebView>(Resource.Id.customWeb);
            // Starts zoomed out and turns on zoom support and the built-in zoom controls, so the
            // user can enlarge the image.
            customWeb.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
            customWeb.Settings.SetSupportZoom(true);
            customWeb.Settings.BuiltInZoomControls = true;
            customWeb.LoadUrl(Intent.GetStringExtra("imageurl"));
        }
    }
}
