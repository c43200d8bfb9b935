// Stand-in for an ASP.NET web server (IIS, xsp4): hosts one web application folder with Mono's own
// System.Web (System.Web.Hosting.ApplicationHost + a worker request per HttpListener request on 127.0.0.1).
// The application reads its own web.config, bin/ and pages as under any ASP.NET server.
// usage: mono WebHost.exe <application folder> [port]   (no port: a free one is chosen)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1 || !Directory.Exists(args[0]))
			{
				Console.Error.WriteLine("usage: WebHost.exe <application folder> [port]");
				return 2;
			}
			string appDir = Path.GetFullPath(args[0]);
			int port = args.Length > 1 ? int.Parse(args[1]) : FreePort();

			// ApplicationHost loads the host type in the application's domain, from the application's bin folder.
			string bin = Path.Combine(appDir, "bin");
			string self = typeof(Program).Assembly.Location;
			string copy = Path.Combine(bin, Path.GetFileName(self));
			Directory.CreateDirectory(bin);
			if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
				File.Copy(self, copy, true);

			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", appDir);
			string prefix = host.Start(port);
			Console.WriteLine("Listening on " + prefix);
			// ASP.NET unloads the application's domain when its bin/, web.config or Global.asax change:
			// the application is then started again in a new domain, as a web server does.
			while (true)
			{
				Thread.Sleep(1000);
				try
				{
					host.IsAlive();
				}
				catch (AppDomainUnloadedException)
				{
					host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", appDir);
					host.Start(port);
				}
			}
		}

		static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}

	/// <summary>Lives in the application's domain: takes requests from the listener and hands them to HttpRuntime.</summary>
	public class Host : MarshalByRefObject
	{
		HttpListener listener;

		public override object InitializeLifetimeService() { return null; }

		public void IsAlive()
		{
		}

		public string Start(int port)
		{
			string prefix = "http://127.0.0.1:" + port + "/";
			listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			AppDomain.CurrentDomain.DomainUnload += (sender, e) => listener.Close();
			new Thread(Listen) { IsBackground = true }.Start();
			return prefix;
		}

		void Listen()
		{
			try
			{
				while (listener.IsListening)
				{
					HttpListenerContext context = listener.GetContext();
					ThreadPool.QueueUserWorkItem(_ => Process(context));
				}
			}
			catch (HttpListenerException)
			{
				// closed with the application's domain
			}
			catch (ObjectDisposedException)
			{
			}
		}

		static void Process(HttpListenerContext context)
		{
			try
			{
				HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context));
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
			}
		}
	}
}
