/*
 * Receives push messages through the Gcm.Client library and shows them as notifications.
 * MyBroadcastReceiver declares the GCM intents and the boot-completed broadcast it listens for and
 * routes them to PushHandlerService. Initialize must create the NotificationHub before GCM
 * registration completes, because OnRegistered skips hub registration while Hub is null. Register
 * starts GCM registration, and its callback registers the device with the hub under ten tags read
 * from main. For each incoming message, the msg, title and customField2 extras become a
 * notification that opens dealsview.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Util;

using Gcm.Client;
using System.Text;
using WindowsAzure.Messaging;
using System.Collections.Generic;

namespace mitaVo
{
    //You must subclass this!
    [BroadcastReceiver(Permission = Gcm.Client.Constants.PERMISSION_GCM_INTENTS)]
    [IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE },
        Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK },
        Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_LIBRARY_RETRY },
        Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new[] { Intent.ActionBootCompleted })]
    public class MyBroadcastReceiver : GcmBroadcastReceiverBase<PushHandlerService>
    {
        public static string[] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };

        // Log tag used by every log call in PushHandlerService.
        public const string LOG_CATEGORY = "NotificationHubSample-LOG";
    }


    [Service]
    public class PushHandlerService : GcmServiceBase
    {
        public static string RegistrationID { get; private set; }        
        /// <summary>
        /// Shared across the service and null until Initialize runs; OnRegistered and
        /// OnUnRegistered leave the hub alone while it stays null.
        /// </summary>
        private static NotificationHub Hub;

        public static void Initialize(Context context)
        {
            // Creates the hub client from a hub name and a connection string, bound to the given
            // context.
            Hub = new NotificationHub("YOUR_NOTIFICATION_HUB_NAME", "Endpoint=sb://notifyhub.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY", context);
        }

        public static void Register(Context context)
        {
            // Starts GCM registration; the result arrives later through OnRegistered, or through
            // OnError on failure.
            GcmClient.Register(context, new string[] { "YOUR_GCM_SENDER_ID" });
        }

        /// <summary>
        /// Errors are only logged; no retry is started here.
        /// </summary>
        protected override void OnError(Context context, string errorId)
        {
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnError");
        }

        protected override void OnRegistered(Context context, string registrationId)
        {
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnRegistered");

			string userCountry = main.userCountry;
			string userCity = main.userCity;
			string userPhoneMake = main.userPhoneMake;
			string userPhoneModel = main.userPhoneModel;
			string userPhoneName = main.userPhoneName;
			string userPhoneAndroidVersion = main.userPhoneAndroidVersion;
			string userAppVersion = main.userAppVersion;
			string userLatitude = main.userLatitude;
			string userLongitude = main.userLongitude;
			string userUID = main.userUID;

			// Tags are added in a fixed order: country, city, latitude, longitude, phone make,
			// model, name, Android version, app version and UID. The hub receives them as an array
			// together with the GCM registration id.
			List<string> tag = new List<string>();
			tag.Add(userCountry);
			tag.Add(userCity);
			tag.Add(userLatitude);
			tag.Add(userLongitude);
			tag.Add(userPhoneMake);
			tag.Add(userPhoneModel);
			tag.Add(userPhoneName);
			tag.Add(userPhoneAndroidVersion);
			tag.Add(userAppVersion);
			tag.Add(userUID);

            if (Hub != null)
            {
				Hub.Register(registrationId,tag.ToArray()); 
            }
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnUnRegistered");

            if (Hub != null)
            {
                Hub.Unregister();
            }
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnMessage");
            // A null intent is logged and dropped.
            if (intent != null)
            {
                HandleMessage(intent);
            }
            else
            {
                Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnMessage::no intent");
            }
        }

        private void HandleMessage(Intent intent)
        {
            var action = intent.Action;

            StringBuilder sb = new StringBuilder();

            String includeScreen=null;
            string title=null;
            
            // msg is appended with a trailing newline. Without extras, title and customField2 stay
            // null and the notification body is empty.
            if (intent.Extras != null)
            {

                sb.AppendLine(intent.Extras.GetString("msg"));
                title = intent.Extras.GetString("title");
                includeScreen = intent.Extras.GetString("customField2");
            }
            // openThird is true only when customField2 equals third exactly.
            BuildNotificationIntent (title, sb.ToString (),includeScreen=="third"?true:false);
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnMessage#3:{0}", sb.ToString());

        }

        private void HandleRegistration(Intent intent)
        {
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "REGISTRATION");
        }


        /// <summary>
        /// Dispatches registration and message intents by their action string, logs any other
        /// action, and always finishes by calling the base handler.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnHandleIntent");
            if (intent != null)
            {
                var action = intent.Action;

                if (action.Equals("com.google.android.c2dm.intent.REGISTRATION"))
                {
                    HandleRegistration(intent);
                }
                else if (action.Equals("com.google.android.c2dm.intent.MESSAGE"))
                {
                    HandleMessage(intent);
                }
                else
                {
                    Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnHandleIntent::{0}", action);
                }
            }
            else
            {
                Log.Info(MyBroadcastReceiver.LOG_CATEGORY, "OnHandleIntent::no intent");
            }

            base.OnHandleIntent(intent);
        }

        /// <summary>
        /// The notification uses the app icon and shows the title as ticker text, and AutoCancel
        /// removes it once tapped. With either openThird value, the intent opens dealsview with
        /// contentID todaydeals, a blank contentName and isSale, plus the title and desc.
        /// </summary>
        private void BuildNotificationIntent(string title, string desc,bool openThird=false)
        {
            var x = GetSystemService(Context.NotificationService) as NotificationManager;
            var notification = new Notification(Resource.Drawable.Icon, title);
            notification.Flags = NotificationFlags.AutoCancel;

			Intent intent=null;
			if (openThird) {
				intent = new Intent ();
				intent.SetClass (this, typeof(dealsview));
				intent.PutExtra ("contentID", "todaydeals");
				intent.PutExtra ("contentName", "");
				intent.PutExtra ("isSale", "");
			} else {
				intent = new Intent ();
				intent.SetClass (this, typeof(dealsview));
				intent.PutExtra ("contentID", "todaydeals");
				intent.PutExtra ("contentName", "");
				intent.PutExtra ("isSale", "");
			}
			intent.PutExtra("title", title);
			intent.PutExtra("desc", desc);

			// Notification id 1 is fixed, so each new message replaces the one before it; OneShot
			// lets the pending intent be used only once.
			var pendingIntent = PendingIntent.GetActivity (this, 1, intent, PendingIntentFlags.OneShot);

            notification.SetLatestEventInfo(this, title, desc, pendingIntent);
            x.Notify(1, notification);
        }
    }
}
