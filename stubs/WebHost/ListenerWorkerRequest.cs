// Part of the web server stand-in (see Program.cs): one ASP.NET worker request over one HttpListener request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
	public class ListenerWorkerRequest : SimpleWorkerRequest
	{
		readonly HttpListenerContext context;
		readonly HttpListenerRequest request;
		readonly HttpListenerResponse response;

		public ListenerWorkerRequest(HttpListenerContext context)
			: base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
		{
			this.context = context;
			request = context.Request;
			response = context.Response;
		}

		public override string GetUriPath() { return request.Url.AbsolutePath; }
		public override string GetQueryString() { return request.Url.Query.TrimStart('?'); }
		public override string GetRawUrl() { return request.RawUrl; }
		public override string GetHttpVerbName() { return request.HttpMethod; }
		public override string GetHttpVersion() { return "HTTP/" + request.ProtocolVersion; }
		public override string GetRemoteAddress() { return request.RemoteEndPoint.Address.ToString(); }
		public override int GetRemotePort() { return request.RemoteEndPoint.Port; }
		public override string GetLocalAddress() { return request.LocalEndPoint.Address.ToString(); }
		public override int GetLocalPort() { return request.LocalEndPoint.Port; }
		public override string GetServerName() { return request.Url.Host; }
		public override string GetProtocol() { return request.Url.Scheme; }

		public override string GetKnownRequestHeader(int index)
		{
			return request.Headers[GetKnownRequestHeaderName(index)];
		}

		public override string GetUnknownRequestHeader(string name)
		{
			return request.Headers[name];
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> headers = new List<string[]>();
			foreach (string name in request.Headers.AllKeys)
				if (GetKnownRequestHeaderIndex(name) < 0)
					headers.Add(new[] { name, request.Headers[name] });
			return headers.ToArray();
		}

		public override byte[] GetPreloadedEntityBody() { return null; }
		public override bool IsEntireEntityBodyIsPreloaded() { return false; }

		public override int ReadEntityBody(byte[] buffer, int size)
		{
			return request.HasEntityBody ? request.InputStream.Read(buffer, 0, size) : 0;
		}

		public override int ReadEntityBody(byte[] buffer, int offset, int size)
		{
			return request.HasEntityBody ? request.InputStream.Read(buffer, offset, size) : 0;
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			response.StatusCode = statusCode;
			response.StatusDescription = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			switch (name.ToLowerInvariant())
			{
				case "content-length": response.ContentLength64 = long.Parse(value); break;
				case "content-type": response.ContentType = value; break;
				case "transfer-encoding": case "connection": case "keep-alive": case "server": case "date": break;
				default: response.Headers.Add(name, value); break;
			}
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			response.OutputStream.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				file.Seek(offset, SeekOrigin.Begin);
				byte[] buffer = new byte[8192];
				int read;
				while (length > 0 && (read = file.Read(buffer, 0, (int)Math.Min(buffer.Length, length))) > 0)
				{
					response.OutputStream.Write(buffer, 0, read);
					length -= read;
				}
			}
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			throw new NotSupportedException();
		}

		public override void FlushResponse(bool finalFlush)
		{
			response.OutputStream.Flush();
		}

		public override void EndOfRequest()
		{
			response.Close();
		}
	}
}
