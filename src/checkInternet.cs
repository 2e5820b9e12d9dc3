/*
 * Connectivity helpers and alerts. isInternet, isConnectionAvailable and isInetPerfect all
 * delegate to checkInternetSimple, which returns the static bgNetStatus flag and makes no network
 * request. bgCheckInternet classifies Wi-Fi against mobile state and confirms with an HTTP
 * request, writing returnValue. isInternetAvailable probes only while the static serviceValue is
 * true. checkInternetSimpleAT is an AsyncTask that resolves a host name in the background. showMsg
 * and showMsgInternet show non-cancelable one-button alerts.
 */
using System;
using Android.Graphics;
using Android.Content;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Views;
using System.IO;
using System.Net;
using Android.Preferences;
using Android.OS;
using Android.Net;
using Android.Net.Wifi;
using Android.App;
using Android.Telephony;
using Android.Runtime;
using Java.Lang;

namespace mitaVo
{
	class checkInternet
	{
		/// <summary>
		/// Written only by bgCheckInternet and false until then.
		/// </summary>
		public bool returnValue = false;

		//using model app service
		public static bool serviceValue;
		
		//using class
		public bool isInternet(Context pgName, string connectService)
		{
			return isInetPerfect(pgName, connectService);
		}

		//using class
		public bool isConnectionAvailable(Context pgName, string connectService)
		{
			return isInetPerfect(pgName, connectService);
		}

		//perfect function
		public bool isInetPerfect(Context pgName, string connectService)
		{				
			// A new checkInternetSimple is built on each call; its stored context and service name
			// do not affect the returned flag.
			return new checkInternetSimple (pgName, connectService).checkConnectivtiy();
		}

		//perfect functions = non blocking working
		async void bgCheckInternet(Context _pgName, string _connectService) {
			// Marked async but contains no await, so it runs synchronously on the caller's thread,
			// including the blocking GetResponse; any exception, such as a missing NetworkInfo,
			// yields false.
			try
			{
				var connectivityManager = (ConnectivityManager)_pgName.GetSystemService(_connectService);


				var networkInfoMobile = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile).GetState();
				var networkInfoWifi = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();

				// This branch handles Wi-Fi connected with mobile not connected.
				if (networkInfoMobile != NetworkInfo.State.Connected && networkInfoWifi == NetworkInfo.State.Connected)
				{

					// Signal test: (RSSI + 100) * 2 must exceed 10, that is RSSI above -95 dBm;
					// -60 gives 80 and passes, -97 gives 6 and fails.
					if ((((Android.Net.Wifi.WifiManager)_pgName.GetSystemService("wifi")).ConnectionInfo.Rssi + 100) * 2 > 10)
					{
						NetworkInfo ni = connectivityManager.ActiveNetworkInfo;
						if (ni != null && ni.IsConnected)
						{
							// Only a 200 response counts as online; other statuses, or a
							// GetResponse exception caught below, give false.
							HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri("http://www.google.com"));
							request.KeepAlive = false;
							using (var response = (HttpWebResponse)request.GetResponse())
							{
								if (response == null || response.StatusCode != HttpStatusCode.OK)
								{
									returnValue = false;
								}
								else
								{
									returnValue = true;
								}
							}
						}
						else
						{
							returnValue = false;
						}
					}
					else
					{
						returnValue = false;
					}
				}
				else if (networkInfoMobile == NetworkInfo.State.Connected && networkInfoWifi != NetworkInfo.State.Connected)
				{

					// A dormant mobile data link is treated as offline without any request.
					if (((TelephonyManager)_pgName.GetSystemService("phone")).DataActivity == DataActivity.Dormant)
					{
						//Dormant

						returnValue = false;
					}
					else
					{
						//Other Types of Connections = power
						HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri("http://www.google.com"));
						request.KeepAlive = false;
						using (var response = (HttpWebResponse)request.GetResponse())
						{
							if (response == null || response.StatusCode != HttpStatusCode.OK)
							{

								returnValue = false;
							}
							else
							{
								returnValue = true;
							}
						}

					}

				}
				else {
					// Reached when both networks are connected at once or neither is.
					returnValue = false;
				}
			}
			catch
			{
				returnValue = false;
			}
			
		}


		

		/// <summary>
		/// When serviceValue is false this returns false with no probe; when true, the active
		/// network must be connected and a request must return 200.
		/// </summary>
		public bool isInternetAvailable(Context pgName, string connectService)//isInternetAvailable Function
		{
			bool isAvailable = false;

			//using model app service
			if (serviceValue)
			{
				try
				{
					NetworkInfo ni = ((ConnectivityManager)pgName.GetSystemService(connectService)).ActiveNetworkInfo;

					if (ni != null && ni.IsConnected)
					{
						HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri("http://www.google.com"));
						request.KeepAlive = false;
						using (var response = (HttpWebResponse)request.GetResponse())
						{
							Android.Util.Log.Info("iMsg", response.StatusCode.ToString());
							if (response == null || response.StatusCode != HttpStatusCode.OK)
							{
								isAvailable = false;
							}
							else
							{
								isAvailable = true;
							}
						}
					}
					else
					{
						isAvailable = false;
					}
				}
				catch (System.Exception ee)
				{
					// The exception is logged and isAvailable stays false.
					Android.Util.Log.Info("iMsg", ee.Message);
					
				}
			}

			else {
				isAvailable = serviceValue;
			}
			return isAvailable;
		}
		
		public void showMsg(Context pgName, string alertMessage)
		{
			AlertDialog.Builder alert = new AlertDialog.Builder(pgName);
			alert.SetMessage(alertMessage);

			// The alert cannot be dismissed by tapping outside; the OK handler does nothing beyond
			// closing it.
			alert.SetCancelable(false);

			alert.SetPositiveButton("OK", delegate
			{
			});

			alert.Show();
		}

		public void showMsgInternet(Context pgName)
		{
			Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(pgName);
			// The same text is shown whatever actually caused the failed check.
			alert.SetTitle("Cellular Data is Turned Off");
			alert.SetMessage("Turn on cellular data or use Wi-Fi to access data");

			alert.SetCancelable(false);

			alert.SetPositiveButton("OK", delegate
			{
			});

			alert.Show();
		}

	}

	//using seperate class
	public class checkInternetSimple
	{
		public Context _pgName;
		public string _connectService;
		
		/// <summary>
		/// Static, so one value is shared by every instance and every caller of checkConnectivtiy;
		/// it is false until assigned.
		/// </summary>
		public static bool bgNetStatus;

		public checkInternetSimple(Context pgName, string connectService)
		{
			_pgName = pgName;
			_connectService = connectService;
		}
		public bool checkConnectivtiy()
		{

			return bgNetStatus;
		}
	}

	//async on internet checking
	public class checkInternetSimpleAT : AsyncTask
	{
		public Context _pgName;
		public string _connectService;

		public checkInternetSimpleAT(Context pgName, string connectService)
		{
			_pgName = pgName;
			_connectService = connectService;

		}
		protected override void OnPreExecute()
		{

			base.OnPreExecute();
		}
		protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
		{
			try
			{

				// True when the name resolves to at least one address; a resolution failure is
				// caught and gives false.
				if (System.Net.Dns.GetHostEntry("www.google.com").AddressList.Length != 0)
                {
					return true;
                }
                else
                {
					return false;
                }
			}
			catch (System.Exception e)
			{
				return false;
			}
		}


		/// <summary>
		/// The result goes only to the base implementation and is not stored in any field here.
		/// </summary>
		protected override void OnPostExecute(Java.Lang.Object result)
		{
			base.OnPostExecute(result);
		}
	}




}
