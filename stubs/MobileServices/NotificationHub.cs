// Stand-in for the Azure Notification Hubs client: registration only records the registration id and tags in memory.
using Android.Content;

namespace WindowsAzure.Messaging
{
	public class NotificationHub
	{
		public NotificationHub(string notificationHubPath, string connectionString, Context context)
		{
		}

		// The last registration made by any hub; null after Unregister.
		public static string RegistrationId { get; private set; }
		public static string[] Tags { get; private set; }

		public void Register(string registrationId, params string[] tags)
		{
			RegistrationId = registrationId;
			Tags = tags;
		}

		public void Unregister()
		{
			RegistrationId = null;
			Tags = null;
		}
	}
}
