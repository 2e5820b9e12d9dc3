/*
 * Background task started by the splash screen. After a delay it registers
 * ConnectionChangeReceiver for connectivity broadcasts and starts locationService, then opens
 * main.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Net.Http;
namespace mitaVo
{
	public class splashActivityAsync : AsyncTask
	{
		Context context;
		int waitTimeInSeconds;
		

		public splashActivityAsync(Context _context,  int _waitTimeInSeconds)
		{
			context = _context;
			// Stored in milliseconds for Thread.Sleep, so 4 seconds becomes 4000.
			waitTimeInSeconds = _waitTimeInSeconds * 1000;
		}

		protected override void OnPreExecute()
		{
			base.OnPreExecute();
		}

		protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
		{
			// The sleep runs on the task's worker thread, so the splash UI stays responsive.
			System.Threading.Thread.Sleep (waitTimeInSeconds);
			/***20141204-START-Implement Geo fencing  Self Iniciated ***/
			ConnectionChangeReceiver ccr=new ConnectionChangeReceiver();

			context.RegisterReceiver(ccr,
				new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE"));

			context.StartService(new Intent(context,typeof(locationService)));


			/***20141204-END-Implement Geo fencing  Self Iniciated ***/
			return true;
		}

		/// <summary>
		/// Runs on the UI thread after DoInBackground returns, so main opens only after the
		/// receiver and the service have been started.
		/// </summary>
		protected override void OnPostExecute(Java.Lang.Object result)
		{
			base.OnPostExecute(result);
			context.StartActivity(typeof(main));
		}
	}
}
