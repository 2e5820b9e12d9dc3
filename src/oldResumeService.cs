/*
 * Stores and reads lifecycle markers and two notification values as strings in the app's default
 * shared preferences, under the keys ARESUME, APAUSE, ASTART, ASTOP, ABACK, GFID and GFNOTIFYDT.
 * Each instance only holds a context, and because those preferences are shared app-wide, a value
 * written through one instance is read by any other. Each writer commits before returning. Each
 * reader returns "NA" for a missing key and a fixed fallback string if reading throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

using Android.Webkit;
using Android.Preferences;

namespace mitaVo
{
    public class oldResumeService
    {
        /// <summary>
        /// Context used for every preference lookup. PreferenceManager resolves it to the
        /// application's default preferences.
        /// </summary>
        public Context _targetActivity;
        public static Activity _touchActivity;

        ///*********************************///
        /// <summary>
        /// Keeps the context used to reach the shared preferences.
        /// </summary>
        /// <param name="_activity"></param>
        ///*********************************///
        public oldResumeService(Context _activity)
        {
            try
            {
                _targetActivity=_activity; ;
            }
            catch
            { }
         } //1. START : oldResumeService

        ///*********************************///
        /// <summary>
        /// Returns the stored activityVisible value, or "FALSE" when it cannot be read.
        /// </summary>
        ///*********************************///
        public string isActivityVisible()
        {
            // Reads "activityVisible", which no method of this class writes, so the value is "NA"
            // unless other code stores that key.
            try{
              
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("activityVisible","NA");

            }catch{
                return "FALSE";
            }

        }

        ///*********************************///
        /// <summary>
        /// Stores the given value as the resumed state.
        /// </summary>
        /// <param name="inStr"></param>
        ///*********************************///
        public void activityResumed(string inStr ){
          
            // Pattern shared by every writer: Remove, then PutString on the same editor, then
            // Commit, which writes synchronously. Commit's success result is not checked. The
            // writers below differ only in their key.
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("ARESUME");
            edit.PutString("ARESUME", inStr);
            edit.Commit();
        }

        public void activityPaused(string inStr ){
           
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("APAUSE");
            edit.PutString("APAUSE", inStr);
            edit.Commit();
        }


        public void activityStart(string inStr ){
            
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("ASTART");
            edit.PutString("ASTART", inStr);
            edit.Commit();
        }

        public void activityStop(string inStr ){
            
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("ASTOP");
            edit.PutString("ASTOP", inStr);
            edit.Commit();
        }


        public void activityBack(string inStr ){
             
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("ABACK");
            edit.PutString("ABACK", inStr);
            edit.Commit();
        }



        public void GFID(string inStr ){
             
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("GFID");
            edit.PutString("GFID", inStr);
            edit.Commit();
        }

        public void GFNOTIFYDT(DateTime inDT ){
             
            var edit=PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit( );
            edit.Remove("GFNOTIFYDT");
            // DateTime.ToString() uses the current culture, so the stored text must be parsed with
            // that same culture. For example, a day-first culture puts the day before the month.
            edit.PutString("GFNOTIFYDT", inDT.ToString());
            edit.Commit();
        }

        public string _activityResumed()
        {
            try{
              
                // A missing key gives "NA". The catch value differs per reader: "FALSE" here and
                // for start, stop and back, "TRUE" for the pause reader, and "NA" for GFID and
                // GFNOTIFYDT.
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("ARESUME","NA");

            }catch{
                return "FALSE";
            }

        }

        public string _activityPaused()
        {
            try{
              
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("APAUSE","NA");

            }catch{
                // Unlike the other lifecycle readers, a read failure here reports "TRUE".
                return "TRUE";
            }

        }

        public string _activityStart()
        {
            try{
              
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("ASTART","NA");

            }catch{
                return "FALSE";
            }

        }


        public string _activityStop()
        {
            try{
              
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("ASTOP","NA");

            }catch{
                return "FALSE";
            }

        }

        public string _activityBack()
        {
            try{
              
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("ABACK","NA");

            }catch{
                return "FALSE";
            }

        }


        public string _GFID()
        {
            try{
              
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("GFID","NA");

            }catch{
                return "NA";
            }

        }

        public string _GFNOTIFYDT()
        {
            try{
              
                // Returns the stored text exactly as GFNOTIFYDT wrote it, not a DateTime.
                return PreferenceManager.GetDefaultSharedPreferences(_targetActivity).GetString("GFNOTIFYDT","NA");

            }catch{
                return "NA";
            }

        }


    }
}
