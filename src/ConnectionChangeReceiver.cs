using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Util;
using Android.OS;

using System.Net;
using System.IO;

namespace mitaVo
{

	/// In class declaration: ConnectionChangeReceiver
	/// Extends: BroadcastReceiver
	/// Class that runs at the specified event below.
	[BroadcastReceiver]
	public class ConnectionChangeReceiver : BroadcastReceiver
	{

        /// EVENT: OnReceive
        /// In Method: info
        /// method to which to execute when a connection change occurs
        /// Sets the variable  to the new state.
        /// Passes the current state to variable outside the class that needs it.
		public override void OnReceive (Context context,Intent intent)
		{

            var cm = (ConnectivityManager)context.GetSystemService("connectivity");
            NetworkInfo netInfo = cm.ActiveNetworkInfo;
            
            bool isConnected = netInfo != null && netInfo.IsConnectedOrConnecting;
	        // No network, or one still connecting, sets bgNetStatus false at once. Only a fully
	        // connected network leads to a web check, which sets the flag later.
	        if (netInfo == null){
                checkInternetSimple.bgNetStatus= false;
	        }else if (netInfo.IsConnectedOrConnecting){

			    if (netInfo.IsConnected){
			        // The HTTP check blocks, so it runs in a background AsyncTask. Until that task
			        // ends, bgNetStatus keeps its previous value.
			        new webCheckTask(this).Execute();
			    }else{
                    checkInternetSimple.bgNetStatus= false;
			    }
			}else{
                checkInternetSimple.bgNetStatus= false;
            }

        }/// End: OnReceive


        /// Checks if the connected to the web
        /// Sets the variable  to the new state.
        /// Called from onReceive
		public bool checkWebConnectivity(){  
            try{
                // The web counts as reachable only on a 200 OK response. Any other status, or any
                // exception such as a DNS failure or timeout, gives false.
                HttpWebRequest iReq = (HttpWebRequest)WebRequest.Create("http://www.google.com");
                    // The connection is not kept open for reuse after this single check.
                    iReq.KeepAlive = false;

                using (HttpWebResponse iResponse = (HttpWebResponse)iReq.GetResponse()){              
                    if (iResponse == null ){
                        return false;
                    }else{
                        if (iResponse.StatusCode != HttpStatusCode.OK){
                            return false;
                        }else{
                            return true;
                        }
                    }
                } 
            }catch (Exception error){
	             Console.WriteLine("////INTERNET ERROR:" + error.Message);
                return false;
            }
        }/// End: CheckConnectivity

        /// Runs the web check off the main thread, as an AsyncTask
        class webCheckTask : AsyncTask
        {
            readonly ConnectionChangeReceiver _receiver;
            public webCheckTask(ConnectionChangeReceiver receiver) { _receiver = receiver; }
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                checkInternetSimple.bgNetStatus = _receiver.checkWebConnectivity();
                return null;
            }
        }

	} /// End:Class ConnectionChangeReceiver

}
