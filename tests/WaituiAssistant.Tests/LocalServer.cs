using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Tests that change WebRequest.DefaultWebProxy must not run beside the others.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WaituiAssistant.Tests
{
	/// <summary>
	/// An HttpListener on a free port of 127.0.0.1 that answers each request with the given handler.
	/// </summary>
	sealed class LocalServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		public readonly string Prefix;

		public LocalServer(Action<HttpListenerContext> handle)
		{
			Prefix = "http://127.0.0.1:" + FreePort() + "/";
			listener.Prefixes.Add(Prefix);
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					try
					{
						var context = listener.GetContext();
						handle(context);
						context.Response.Close();
					}
					catch (Exception) { }
				}
			}) { IsBackground = true }.Start();
		}

		public static int FreePort()
		{
			var tcp = new TcpListener(IPAddress.Loopback, 0);
			tcp.Start();
			var port = ((IPEndPoint)tcp.LocalEndpoint).Port;
			tcp.Stop();
			return port;
		}

		/// <summary>Runs the action with the web stand-in started as the default proxy.</summary>
		public static void ThroughStandIn(Action action)
		{
			var port = FreePort();
			var proxy = WebRequest.DefaultWebProxy;
			var standIn = WebStandIn.Program.Start(port);
			try
			{
				WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
				action();
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				standIn.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
