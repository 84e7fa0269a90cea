// Stand-in for the UnityHTTP plug-in's Request: a real request through System.Net.Http (which honours
// the http_proxy setting). Send() is yielded from a coroutine and ends when the request does; the
// answer is then in `response`, or a failure (an error status, a network error, or a TimeoutException
// on timeout) in `exception`.
using System;
using System.Collections;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace HTTP
{
	public class Response
	{
		internal byte[] bytes;

		public string Text
		{
			get { return System.Text.Encoding.UTF8.GetString(bytes); }
		}
	}

	public class Request
	{
		readonly string _method;
		readonly string _url;
		Task<Response> _task;

		/// <summary>Seconds before the request gives up with a TimeoutException.</summary>
		public float timeout;
		public bool acceptGzip;
		public Response response;
		public Exception exception;

		public Request(string method, string url)
		{
			_method = method;
			_url = url;
		}

		/// <summary>Starts the request; yield the result from a coroutine to wait until it ends.</summary>
		public IEnumerator Send()
		{
			response = null;
			exception = null;
			_task = Fetch();
			return Wait();
		}

		IEnumerator Wait()
		{
			while (!_task.IsCompleted) yield return null;
			if (_task.Status == TaskStatus.RanToCompletion) response = _task.Result;
			else exception = _task.Exception.GetBaseException();
		}

		async Task<Response> Fetch()
		{
			var handler = new HttpClientHandler
			{
				AutomaticDecompression = acceptGzip ? DecompressionMethods.GZip : DecompressionMethods.None
			};
			using (var client = new HttpClient(handler))
			using (var cancel = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource())
			{
				try
				{
					var message = await client.SendAsync(new HttpRequestMessage(new HttpMethod(_method), _url), cancel.Token);
					// The game reads no status, so an error status is a failure like a network error.
					message.EnsureSuccessStatusCode();
					return new Response { bytes = await message.Content.ReadAsByteArrayAsync(cancel.Token) };
				}
				catch (OperationCanceledException) when (cancel.IsCancellationRequested)
				{
					throw new TimeoutException("No answer from " + _url + " within " + timeout + " s");
				}
			}
		}
	}
}
