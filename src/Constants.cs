/*
 * Holds values shared by the screens: notification hub settings, RGB colours for list and title
 * backgrounds, a map-unavailable message, and image URLs built on the file server address.
 */
using Android.Graphics;
namespace mitaVo
{
		/// Description:
		/// Class with values to use in other screens.
	  public class Constants
	  {
		/// GCM
        /// <summary>
        /// ID of the GCM project
        /// </summary>
        public const string SenderID = "<gcm-sender-id>";
        /// <summary>
        /// Notification Hub connection string (DefaultListenAccessSignature)
        /// </summary>
        public const string ConnectionString = "Endpoint=sb://<notification-hub-namespace>.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<shared-access-key>";
        /// <summary>
        /// Notification Hub name
        /// </summary>
        public const string NotificationHubPath = "<notification-hub-name>";


		  public static Color cuisineNameBackColor =Color.Rgb(37, 74, 119);
		  public static Color cuisineBackColor =Color.Rgb(164, 234, 232);

		  public static Color callBackColor =Color.Rgb(194, 215, 98);

		  public static Color telNoBackColor =Color.Rgb(37, 74, 119);

		  public static Color samenutypetitleBackColor =Color.Rgb( 194, 215, 98);
		  public static Color samenutypetitletextColor =Color.Rgb( 37, 74, 119);

		  public const string mapNotAvail = "Sorry! Map currently not available.";
		  /// <summary>
		  /// Both image URLs are rebuilt from splashActivity.fileServerURL on each read, so they
		  /// follow that value once it is set.
		  /// </summary>
		  public static string noImageEQ { get { return splashActivity.fileServerURL + "/images/noCarImage.png"; } }
		  public static string noAdvertisementEQ { get { return splashActivity.fileServerURL + "/images/applisticon.png"; } }
		  public static class activitySpinner
		  {
			  /// <summary>
			  /// The name is fully qualified because, inside Constants, a bare activitySpinner
			  /// means this nested class, and the property would then read itself.
			  /// </summary>
			  public static string _loadingText { get { return mitaVo.activitySpinner._loadingText; } }
		  }

      }
}
