/*
 * Android service that, each time it is started, creates a ConnectionChangeReceiver and registers
 * it for the connectivity-change broadcast; any failure during registration is swallowed.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Util;

namespace mitaVo
{
	[Service]
	class ccrService : Service
	{
		public override 
			Android.OS.IBinder OnBind (Intent intent)
		{
			// Returning null means no client can bind to this service, so it only runs when
			// started.
			return null;
		}
		
		public override void OnCreate ()
		{
			base.OnCreate ();
		}
		
		public override void OnStart (Intent intent, int startId)
		{
			base.OnStart (intent, startId);
			
			try {
				ConnectionChangeReceiver ccr = new ConnectionChangeReceiver ();
				
				RegisterReceiver (ccr, new IntentFilter ("android.net.conn.CONNECTIVITY_CHANGE"));
			} catch {}
		}
		
		public override void OnDestroy ()
		{
			base.OnDestroy ();
		}
		

	}
}
