// Stand-in for the outside internet: a web proxy on this machine's loopback that every plain HTTP request of the app goes through. It answers 200 while the device is online and refuses while it is offline; pages are not downloaded.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Android.StandIn
{
	public static class Internet
	{
		static TcpListener _listener;

		public static void Start ()
		{
			if (_listener != null) return;
			_listener = new TcpListener (IPAddress.Loopback, 0);
			_listener.Start ();
			var proxy = new WebProxy ("http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port);
			WebRequest.DefaultWebProxy = proxy;
			System.Net.Http.HttpClient.DefaultProxy = proxy;
			Task.Run (Accept);
		}

		static async Task Accept ()
		{
			while (true) {
				var client = await _listener.AcceptTcpClientAsync ();
				_ = Task.Run (() => Answer (client));
			}
		}

		static void Answer (TcpClient client)
		{
			using (client) {
				try {
					var stream = client.GetStream ();
					var reader = new StreamReader (stream, Encoding.ASCII);
					string line;
					while (!string.IsNullOrEmpty (line = reader.ReadLine ())) { }
					var body = Device.Online ? "ok" : "offline";
					var status = Device.Online ? "200 OK" : "503 Service Unavailable";
					// Every URL gets this same reply, while real servers answer according to the
					// requested path.
					var reply = Encoding.ASCII.GetBytes ("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
					stream.Write (reply, 0, reply.Length);
				} catch (IOException) { }
			}
		}
	}
}
