// Test helper: the game's content host answered from this machine. Requests go to it through the
// proxy setting; it answers the config file's path with the given body and every other path with 404.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace LogoMania.Tests
{
	public sealed class ContentHost : IDisposable
	{
		readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
		readonly IWebProxy _previousProxy = HttpClient.DefaultProxy;

		public ContentHost(string configBody)
		{
			_listener.Start();
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port);
			Task.Run(() => Serve(configBody));
		}

		async Task Serve(string configBody)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = await _listener.AcceptTcpClientAsync();
				}
				catch (Exception)
				{
					return;
				}
				using (client)
				{
					var stream = client.GetStream();
					var buffer = new byte[8192];
					var request = Encoding.ASCII.GetString(buffer, 0, await stream.ReadAsync(buffer, 0, buffer.Length));
					bool config = request.StartsWith("GET http://content.example/logomania/logomania.json");
					var body = Encoding.UTF8.GetBytes(config ? configBody : "");
					var head = (config ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
					await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
					await stream.WriteAsync(body);
				}
			}
		}

		public void Dispose()
		{
			_listener.Stop();
			HttpClient.DefaultProxy = _previousProxy;
		}
	}
}
