/*
 * Replaces an activity's action bar with an inflated custom view that shows the activity's title
 * in white on a dark blue bar, with home and logo hidden.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.App;
using Android.Net;
using Android.Graphics;
using Android.Graphics.Drawables;


namespace mitaVo
{
    public class actionBarHandler
    {
        Context context;
        ActionBar actionbar;
        Activity activity;
        public actionBarHandler(Context _context)
        {
            context = _context;

            // The cast throws InvalidCastException when the context is not an Activity.
            activity = (Activity)_context;
            actionbar = activity.ActionBar;
            setActionBarStyle();
        }

        void setActionBarStyle()
        {
            // Assigning ShowCustom alone clears the other display flags, such as title and home.
            actionbar.DisplayOptions = ActionBarDisplayOptions.ShowCustom;
            ColorDrawable colordrawable_white = new ColorDrawable(new Color(37, 50, 105));
            actionbar.SetBackgroundDrawable(colordrawable_white);
            View customeActionView = activity.LayoutInflater.Inflate(Resource.Layout.actionBar, null);
            var customeActionView_relLayout = customeActionView.FindViewById<RelativeLayout>(Resource.Id.customAction_relativeLayout);
            var customeActionView_textview = customeActionView.FindViewById<TextView>(Resource.Id.customAction_textView);
            // The title is copied once here; later changes to activity.Title do not reach this
            // text view.
            customeActionView_textview.SetText(activity.Title, TextView.BufferType.Normal);
            customeActionView_textview.SetTextColor(Color.White);
            customeActionView_relLayout.SetBackgroundColor(new Color(37, 50, 105));
            actionbar.CustomView = customeActionView;
            actionbar.SetDisplayShowCustomEnabled(true);
            actionbar.SetDisplayUseLogoEnabled(false);
            // A transparent icon together with hidden home keeps the bar's left edge empty.
            actionbar.SetIcon(new ColorDrawable(Color.Transparent));
            actionbar.SetDisplayShowHomeEnabled(false);
        }



    }
}
