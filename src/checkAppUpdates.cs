/*
 * Checks whether the installed Android version differs from the latest entry in the
 * T_MAS_APP_UPDATES table and offers a download. The constructor runs only when the connectivity
 * flag is true: it reads the package VersionName and starts getData without waiting. getData takes
 * the newest row marked isAndroid, and when its versionNo differs and showAlert is set it shows a
 * custom dialog whose Yes opens storeURL. A failed query or an empty table ends silently.
 * T_MAS_APP_UPDATES is the table model; its string getters turn null or empty into "".
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Text;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using UrlImageViewHelper;

namespace mitaVo
{
	//version tracker
	public class checkAppUpdates
	{
		//contextheader
		readonly Context context;

		//string varibales
		string currentAppVersion;

		/// <summary>
		/// The context is cast to Activity, so passing a non-Activity context throws
		/// InvalidCastException.
		/// </summary>
		public checkAppUpdates(Context _context)
		{
			context = _context;
			Activity activity = (Activity)context;

            checkInternet ci = new checkInternet();

			if (ci.isInetPerfect(context, "connectivity"))
            {
				PackageInfo pInfo = ((Activity)context).PackageManager.GetPackageInfo(context.PackageName, 0);
				currentAppVersion = pInfo.VersionName;
				// getData is async void, so the constructor returns before the query completes.
				getData();
			}
		}

		//version tracker to show alert dialog
		async void getData()
		{
			T_MAS_APP_UPDATES appupdate = new T_MAS_APP_UPDATES();
            try
            {
				var t = splashActivity.MobileService.GetTable<T_MAS_APP_UPDATES>();
				// Rows are sorted newest updatedDate first and only the first row is used.
				var list = await t.Where(x => x.isAndroid == true).OrderByDescending(x => x.updatedDate).ToListAsync();
				if (list.Count > 0)
				{
					appupdate = list[0];
				}
				else
				{
					return;
				}
			}
            catch
            {
				return;
            }

			// Braces and spaces are stripped from the installed version, for example "{1.2 }"
			// becomes "1.2".
			var currentAppversion = currentAppVersion.ToString().Replace("{", "").Replace("}", "").Replace(" ", "");

			// Plain string inequality, not ordering: a table value of 1.9 against an installed
			// 1.10 still counts as different and shows the dialog.
			if (appupdate.versionNo!=currentAppversion)
			{
				if (appupdate.showAlert)
				{
					Activity activityName = (Activity)context;
					AlertDialog.Builder alertDiag = new AlertDialog.Builder(context);
					View view = activityName.LayoutInflater.Inflate(Resource.Layout.customdialogUpdate, null);

					TextView messageText1 = view.FindViewById<TextView>(Resource.Id.txtDia1);
					TextView messageText2 = view.FindViewById<TextView>(Resource.Id.txtDia2);
					Button yesBtn = view.FindViewById<Button>(Resource.Id.btnYes);
					Button noBtn = view.FindViewById<Button>(Resource.Id.btnNo);

					messageText1.SetText("New Version of See Dubai is found!", TextView.BufferType.Normal);
					messageText2.SetText("Do you want to download it?", TextView.BufferType.Normal);

					alertDiag.SetView(view);
					var dialog = alertDiag.Create();
					// Yes launches a view intent for storeURL and leaves the dialog open; only No
					// hides it.
					yesBtn.Click += delegate
					{
						Android.Net.Uri uriUrl = Android.Net.Uri.Parse(appupdate.storeURL);
						Intent launchBrowser = new Intent(Intent.ActionView, uriUrl);
						context.StartActivity(launchBrowser);
					};
					noBtn.Click += delegate
					{
						dialog.Hide();
					};
					dialog.Show();
				}

			}
		}
	}

	//RETRIVE TABLE
	public class T_MAS_APP_UPDATES
	{
		//id
		public string id { get; set; }

		//versionNo
		public string _vno;
		/// <summary>
		/// Null or empty maps to "", so the version comparison never sees null.
		/// </summary>
		public string versionNo
		{
			get
			{
				if (string.IsNullOrEmpty(_vno))
				{
					return "";
				}
				return _vno;
			}
			set
			{
				_vno = value;
			}
		}

		//isAndroid
		public bool _isAndroid;
		public bool isAndroid
		{
			get
			{
				// A bool's text is always "True" or "False", never empty, so this getter returns
				// the stored value.
				if (string.IsNullOrEmpty(_isAndroid.ToString()))
				{
					return false;
				}
				if (_isAndroid!=true)
				{
					return false;
				}
				return _isAndroid;
			}
			set
			{
				_isAndroid = value;
			}
		}

		//isIOS
		public bool _isIOS;
		public bool isIOS
		{
			get
			{
				if (string.IsNullOrEmpty(_isIOS.ToString()))
				{
					return false;
				}
				if (_isIOS != true)
				{
					return false;
				}
				return _isIOS;
			}
			set
			{
				_isIOS = value;
			}
		}


		//updatedDate
		public DateTime _updatedDate;
		public DateTime updatedDate
		{
			get
			{
				// DateTime text is never empty, so the stored value is returned; an unset date is
				// DateTime.MinValue.
				if (string.IsNullOrEmpty(_updatedDate.ToString()))
				{
					return DateTime.Now;
				}
				return _updatedDate;
			}
			set
			{
				_updatedDate = value;
			}
		}

		//storeURL
		public string _storeURL;
		public string storeURL
		{
			get
			{
				if (string.IsNullOrEmpty(_storeURL))
				{
					return "";
				}
				return _storeURL;
			}
			set
			{
				_storeURL = value;
			}
		}


		//showAlert
		public bool _showAlert;
		public bool showAlert
		{
			get
			{
				// As with isAndroid, the empty-text branch never runs, so the stored flag is
				// returned.
				if (string.IsNullOrEmpty(_showAlert.ToString()))
				{
					return false;
				}
				return _showAlert;
			}
			set
			{
				_showAlert = value;
			}
		}
	}
}
