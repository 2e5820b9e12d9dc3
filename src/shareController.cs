/*
 * Builds Android send intents that share a place or a deal, either by email with an optional photo
 * or as plain text to one messaging package, and starts them from the calling activity. Each
 * public method works on its own: it cleans the name, fills the intent's text and opens a chooser.
 * The two email methods save the bitmap shown in the given ImageView as a JPEG on external storage
 * and attach it by file URI. Both write to the same file, so each share overwrites the image from
 * the one before.
 */
using System;
using Android.Content;
using Android.App;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Java.IO;
using Android.Net;
using Android.Provider;

namespace mitaVo
{
    class shareController
    {
        public static string checkOutName;
        public static ImageView checkOutImage;
        
        /// <summary>
        /// Shares a place by email. The recipient and CC extras each hold one empty entry, so the
        /// user types addresses in the chosen mail app. With checkOutName "Cafe X", the subject
        /// becomes "Cafe X - See Dubai".
        /// </summary>
        public void shareinEmail(Activity sender, string checkOutName, ImageView checkOutImage)
        {
            // The name passes through stripADTxt first, and only the returned string goes into the
            // subject and body.
            checkOutName = new adBannerHandler().stripADTxt(checkOutName);
            var emailIntent = new Intent(Android.Content.Intent.ActionSend);
            emailIntent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { "" });
            emailIntent.PutExtra(Android.Content.Intent.ExtraCc, new string[] { "" });
            emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, checkOutName+ " - See Dubai");
            emailIntent.PutExtra(Android.Content.Intent.ExtraText, "I am checking out " + checkOutName + " using the See Dubai App. Have you got any tips or suggestions? This app is awesome, So simple to use and FREE to download.");
            // If reading or saving the image throws, the empty catch below discards the exception
            // and the chooser still opens with a text-only intent.
            try
            {
                // Only a BitmapDrawable yields a bitmap. Any other drawable type, or a view with
                // no drawable, leaves bitmap null, so nothing is attached.
                var drawable = checkOutImage.Drawable as BitmapDrawable;
                Bitmap bitmap = null;
                if (drawable != null)
                {
                    bitmap = drawable.Bitmap; 
                }

                if (bitmap != null)
                {
                    // The folder is created on first use and left alone when it already exists.
                    string root = Android.OS.Environment.ExternalStorageDirectory.Path + "/seeDubai";
                    if (!System.IO.Directory.Exists(root))
                    {
                        System.IO.Directory.CreateDirectory(root);
                    }
                    // FileMode.Create truncates an existing file, so a photo saved by an earlier
                    // share from either email method is replaced.
                    System.IO.Stream outputFileStream = new System.IO.FileStream(root + "/shareSeeDubai.jpg", System.IO.FileMode.Create);
                    // Quality 100 is the top of the 0 to 100 JPEG scale. The stream is flushed and
                    // closed before the intent points at the file, so the receiving app reads a
                    // complete image.
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, outputFileStream);
                    outputFileStream.Flush();
                    outputFileStream.Close();
                    bitmap.Dispose();
                    // The type is set only once the file has been written, just before the
                    // attachment is added.
                    emailIntent.SetType("*/*");
                    emailIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(root + "/shareSeeDubai.jpg")));                    
                }
            }
            catch
            {
            }
            
            if (emailIntent != null)
            {
                sender.StartActivity(Intent.CreateChooser(emailIntent, "Choose an Email client :"));
            }
            else
            {
                Toast.MakeText(sender, "Email not setup", ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Shares a place as plain text with no image. SetPackage limits the intent to that one
        /// package, and the chooser wraps it.
        /// </summary>
        public void shareinWhatssApp(Activity sender, string checkOutName)
        {
            checkOutName = new adBannerHandler().stripADTxt(checkOutName);
            Intent eMailIntent = new Intent(Intent.ActionSend);
            eMailIntent.SetType("text/plain");
            eMailIntent.SetPackage("com.whatsapp");
            if (eMailIntent != null)
            {
                eMailIntent.PutExtra(Android.Content.Intent.ExtraText, "I am checking out " + checkOutName + "using the See Dubai App. Have you got any tips or suggestions? This app is awesome, So simple to use and FREE to download.");
                sender.StartActivity(Intent.CreateChooser(eMailIntent, "Share with"));
            }
            else
            {
                Toast.MakeText(sender, "WhatsApp not Installed", ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Follows the same flow as shareinEmail and writes the same file path, but uses a body
        /// built for deals.
        /// </summary>
        public void shareinEmailDeal(Activity sender, string checkOutName, ImageView checkOutImage)
        {
            checkOutName = new adBannerHandler().stripADTxt(checkOutName);
           
            var emailIntent = new Intent(Android.Content.Intent.ActionSend);
            emailIntent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { "" });
            emailIntent.PutExtra(Android.Content.Intent.ExtraCc, new string[] { "" });
            emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, checkOutName + " - See Dubai");
            // The body is a fixed line, then a newline, then the cleaned name with a trailing
            // space.
            emailIntent.PutExtra(Android.Content.Intent.ExtraText, "This Deal is shown in See Dubai App\n" + checkOutName + " ");
            try
            {
                var drawable = checkOutImage.Drawable as BitmapDrawable;
                Bitmap bitmap = null;
                if (drawable != null)
                {
                    bitmap = drawable.Bitmap;
                }

                if (bitmap != null)
                {
                    string root = Android.OS.Environment.ExternalStorageDirectory.Path + "/seeDubai";
                    if (!System.IO.Directory.Exists(root))
                    {
                        System.IO.Directory.CreateDirectory(root);
                    }
                    System.IO.Stream outputFileStream = new System.IO.FileStream(root + "/shareSeeDubai.jpg", System.IO.FileMode.Create);
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, outputFileStream);
                    outputFileStream.Flush();
                    outputFileStream.Close();
                    bitmap.Dispose();
                    emailIntent.SetType("*/*");
                    emailIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(root + "/shareSeeDubai.jpg")));
                }
            }
            catch
            {
            }

            if (emailIntent != null)
            {
                sender.StartActivity(Intent.CreateChooser(emailIntent, "Choose an Email client :"));
            }
            else
            {
                Toast.MakeText(sender, "Email not setup", ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Sends a deal as text only, to the same package as shareinWhatssApp, using the deal body.
        /// </summary>
        public void shareinWhatssAppDeal(Activity sender, string checkOutName)
        {
            checkOutName = new adBannerHandler().stripADTxt(checkOutName);
            var emailIntent = new Intent(Android.Content.Intent.ActionSend);
            emailIntent.SetType("text/plain");
            emailIntent.SetPackage("com.whatsapp");
            if (emailIntent != null)
            {
                emailIntent.PutExtra(Android.Content.Intent.ExtraText, "This Deal is shown in See Dubai App\n" + checkOutName + " ");
                sender.StartActivity(Intent.CreateChooser(emailIntent, "Share with"));
            }
            else
            {
                Toast.MakeText(sender, "WhatsApp not Installed", ToastLength.Short).Show();
            }
        }
    
    }
}
