// Stand-in for the Azure Mobile Services client: calls go to the in-process backend (MobileServices.Backend), not the network.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MobileServices.Backend;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
	public class MobileServiceClient
	{
		/// <summary>
		/// The application key is ignored.
		/// </summary>
		public MobileServiceClient(string applicationUrl, string applicationKey)
		{
			ApplicationUri = new Uri(applicationUrl);
		}

		public Uri ApplicationUri { get; private set; }

		public IMobileServiceTable<T> GetTable<T>()
		{
			return new MobileServiceTable<T>();
		}

		public Task<T> InvokeApiAsync<T>(string apiName)
		{
			return InvokeApiAsync<T>(apiName, HttpMethod.Post, null);
		}

		public async Task<T> InvokeApiAsync<T>(string apiName, HttpMethod method, IDictionary<string, string> parameters)
		{
			JToken result = await InvokeApiAsync(apiName, method, parameters);
			return result.ToObject<T>(Store.Serializer);
		}

		/// <summary>
		/// The HTTP method is ignored, and the named API runs in process through ApiRegistry with
		/// no request sent.
		/// </summary>
		public async Task<JToken> InvokeApiAsync(string apiName, HttpMethod method, IDictionary<string, string> parameters)
		{
			await Task.Yield();
			return ApiRegistry.Invoke(apiName, parameters);
		}
	}

	public static class CurrentPlatform
	{
		public static void Init()
		{
		}
	}

	public class MobileServiceInvalidOperationException : InvalidOperationException
	{
		public MobileServiceInvalidOperationException(string message, HttpRequestMessage request, HttpResponseMessage response)
			: base(message)
		{
			Request = request;
			Response = response;
		}

		public HttpRequestMessage Request { get; private set; }
		public HttpResponseMessage Response { get; private set; }
	}
}
