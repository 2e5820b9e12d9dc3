/*
 * Persists two lifecycle flags in a private preferences file so that an activity coming back from
 * the background is replaced by splashActivity. The host activity calls onCreate, onPause,
 * onResume and onBack from its own lifecycle. onCreate clears both flags, onPause sets the resume
 * flag, and onBack sets the back-press flag. onResume restarts at the splash only when the resume
 * flag is set and the back-press flag is not. GFID and GFNOTIFYDT store strings in the app's
 * default preferences, and _GFID and _GFNOTIFYDT read them back with "NA" as the fallback.
 */
namespace mitaVo
{
	using System; 
	using System.Text; 
	using System.Collections.Generic; 
	using System.Security.Cryptography;
	using Android.App;
	using Android.Content;
	using Android.OS; 
	using Android.Util;
	using Android.Widget;
	using Android.Views;
	using Android.Provider;
	using Android.Telephony;
	using Android.Net;
	using Android.Graphics; 
	using Android.Graphics.Drawables; 
	using Android.Views.InputMethods;
	using Android.Preferences;
	using Android.Runtime;
	using System.Net.Http; 


	public class resumeService
	{
		
		/// <summary>
		/// Private preferences file that holds APPRESUME and APPBACKPRESS; it is assigned only in
		/// the constructor, so every flag method depends on that assignment having succeeded.
		/// </summary>
		readonly ISharedPreferences mPrefs; 
		const string SHARED_PREFERENCES = "seeSharedPrefrences";  
		public static object backClass;
		public static viewActivites viewActivity; 


		public Context _targetActivity;
		public static Activity _touchActivity;
		private ConnectionChangeReceiver CCR;
		public static bool _resumeValue = false;
		public static bool _backValue = false;
		public enum viewActivites {EOALLREST,EOFINEDINE};

		public resumeService(Context _activity)
		{  
			try
			{     				
				_targetActivity = _activity;		
				mPrefs = _targetActivity.GetSharedPreferences(SHARED_PREFERENCES, FileCreationMode.Private);  			
			}
			catch {}
		}
		
		//save back
		public void onBack()
		{
			activityResumed ("FALSE");
			activityPaused ("FALSE");
			activityBack ("TRUE");						
			// While this flag is set, onResume skips the splash restart until onCreate clears it
			// again.
			setBackPress (true); 
		}	
		
		public void onStop()
		{	         	

		}
		
		public void onResume()
		{
			// Example: onCreate, then onPause, then onResume gives true and not false, so the app
			// restarts at the splash; an onBack before onResume sets the back flag and blocks the
			// restart.
			if (getResume () && !getBackPress ()) {
				((Activity)_targetActivity).Finish();
				// Clearing the flag here means the next onResume does not restart again unless
				// another onPause sets it first.
				setResume (false);
				Intent intent = new Intent();   
				intent.SetClass (_targetActivity  , typeof (splashActivity));
				intent.AddFlags (ActivityFlags.ClearTop);
				intent.AddFlags (ActivityFlags.NewTask); 
				_targetActivity.StartActivity (intent);
			}
		}

		public void onPause()
		{
			setResume (true);
		}


		public void onCreate()
		{
			setResume (false);
			setBackPress (false);
		}

		//resume methods 
		private void setResume(bool _value)  
		{ 
			ISharedPreferencesEditor editor = mPrefs.Edit();  
			editor.PutBoolean("APPRESUME",_value);  
			editor.Commit();
		}

		//resume methods 
		bool getResume()  
		{
			return mPrefs.GetBoolean("APPRESUME",false);  
		} 

		private void setBackPress(bool _value)  
		{ 
			ISharedPreferencesEditor editor = mPrefs.Edit();  
			editor.PutBoolean("APPBACKPRESS",_value);  
			editor.Commit();
		}

		//resume methods 
		bool getBackPress()  
		{
			return mPrefs.GetBoolean("APPBACKPRESS",false);  
		} 


		//methods
		public string isActivityVisible() 
		{
			return "FALSE";
		}
		public void activityResumed(string inStr)
		{
		}
		public void activityPaused(string inStr)
		{
		}
		public void activityStart(string inStr)
		{
		}
		public void activityStop(string inStr)
		{
		}
		public void activityBack(string inStr)
		{
		}
		public void GFID(string inStr)
		{
			ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit(); 
			editor.Remove ("GFID");
			editor.PutString ("GFID", inStr);   
			editor.Commit();
		}
		public void GFNOTIFYDT(DateTime inDT)
		{
			ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(_targetActivity).Edit(); 
			editor.Remove ("GFNOTIFYDT");
			// DateTime.ToString() formats the value in the current culture, and _GFNOTIFYDT
			// returns that text rather than a DateTime.
			editor.PutString ("GFNOTIFYDT", inDT.ToString());   
			editor.Commit();
		}
		public void resumeActivity(){}

		//functions 
		public string _activityResumed()
		{
			return "FALSE"; 
		}
		public string _activityPaused()
		{
			return "FALSE";
		}
		public string _activityStart()
		{
			return "FALSE";
		}
		public string _activityStop()
		{
			return "FALSE";
		}
		public string _activityBack()
		{
			return "FALSE";
		}
		public string _GFID()
		{
			try
			{
				ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(_targetActivity); 
				return	prefs.GetString("GFID","NA");
			}
			catch
			{
				return "NA";
			}
		}
		public string _GFNOTIFYDT()
		{
			try
			{
				ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(_targetActivity); 
				return	prefs.GetString("GFNOTIFYDT","NA");

			}
			catch
			{
				return "NA";
			}
		}




	}
}
