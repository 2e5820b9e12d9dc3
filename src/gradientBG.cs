/*
 * Builds two-color GradientDrawable backgrounds from color strings, with four properties that
 * return the orientation values callers pass back in. Every builder parses both strings with
 * Color.ParseColor, so an unparseable string throws, and each call returns a new drawable.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace mitaVo
{
    public class gradientBG
    {
        /// <summary>
        /// Each property returns the GradientDrawable orientation of the same direction; the first
        /// color sits at the start of that direction.
        /// </summary>
        public GradientDrawable.Orientation LeftRight
        {
            get
            {
                return GradientDrawable.Orientation.LeftRight;
            }
        }

        public GradientDrawable.Orientation RightLeft
        {
            get
            {
                return GradientDrawable.Orientation.RightLeft;
            }
        }

        public GradientDrawable.Orientation ToPBottom
        {
            get
            {
                return GradientDrawable.Orientation.TopBottom;
            }
        }

        public GradientDrawable.Orientation BottomToP
        {
            get
            {
                return GradientDrawable.Orientation.BottomTop;
            }
        }

        /// <summary>
        /// Square-cornered gradient with no border.
        /// </summary>
        public GradientDrawable getGradienBG(string color1, string color2, GradientDrawable.Orientation orientation)
        {
            // Set GradientDrawable
            int color_1 = (int)Color.ParseColor(color1);
            int color_2 = (int)Color.ParseColor(color2);
            int[] colors = { color_1, color_2 };
            GradientDrawable gradientDrawable = new GradientDrawable(orientation, colors);
            gradientDrawable.SetCornerRadius(0.0f);
            
            return gradientDrawable;
        }

        /// <summary>
        /// The second SetCornerRadius call overrides the first, so the corners end up at
        /// cornerRadius pixels: passing 8 gives 8 pixel corners.
        /// </summary>
        public GradientDrawable getGradienBGCurved(string color1, string color2, GradientDrawable.Orientation orientation, float cornerRadius)
        {
            // Set GradientDrawable
            int color_1 = (int)Color.ParseColor(color1);
            int color_2 = (int)Color.ParseColor(color2);
            int[] colors = { color_1, color_2 };
            GradientDrawable gradientDrawable = new GradientDrawable(orientation, colors);
            gradientDrawable.SetCornerRadius(0.0f);
            gradientDrawable.SetCornerRadius(cornerRadius);

            return gradientDrawable;
        }

        /// <summary>
        /// Rounded rectangle with a one pixel black border whose gradient length follows level.
        /// With SetUseLevel on, level runs from 0 to 10000, and the gradient ends at level/10000 of
        /// the way across. For example, level 5000 reaches color2 at the middle and fills the rest
        /// with it.
        /// </summary>
        public GradientDrawable getGradienBGLeveled(string color1, string color2, GradientDrawable.Orientation orientation, int level)
        {
            // Set GradientDrawable
            int color_1 = (int)Color.ParseColor(color1);
            int color_2 = (int)Color.ParseColor(color2);
            int[] colors = { color_1, color_2 };
            GradientDrawable gradientDrawable = new GradientDrawable(orientation, colors);
            gradientDrawable.SetShape(Android.Graphics.Drawables.ShapeType.Rectangle);
            gradientDrawable.SetStroke(1, Color.ParseColor("#000000"));
            gradientDrawable.SetCornerRadius(5.0f);
            gradientDrawable.SetGradientType(Android.Graphics.Drawables.GradientType.LinearGradient);
            gradientDrawable.SetUseLevel(true);
            gradientDrawable.SetLevel(level);

            return gradientDrawable;
        }

        /// <summary>
        /// Same as the leveled version, but without a border and with the level fixed at 6000, so
        /// color2 is reached 60 percent of the way across.
        /// </summary>
        public GradientDrawable getGradienBGWOStroke(string color1, string color2, GradientDrawable.Orientation orientation)
        {
            // Set GradientDrawable
            int color_1 = (int)Color.ParseColor(color1);
            int color_2 = (int)Color.ParseColor(color2);
            int[] colors = { color_1, color_2 };
            GradientDrawable gradientDrawable = new GradientDrawable(orientation, colors);
            gradientDrawable.SetShape(Android.Graphics.Drawables.ShapeType.Rectangle);
            gradientDrawable.SetCornerRadius(5.0f);
            gradientDrawable.SetGradientType(Android.Graphics.Drawables.GradientType.LinearGradient);
            gradientDrawable.SetUseLevel(true);
            gradientDrawable.SetLevel(6000);

            return gradientDrawable;
        }
    }
}
