/*
 * Receives a client-side error report posted as form fields, logs it as one line, and may forward
 * the same form to another server. ProcessRequest stores the request and response in fields that
 * the helper methods read, and writes progress markers to the response. Forwarding is skipped when
 * the form has a non-empty "noresend" field.
 */
using System;
using System.Web;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
	public class ClientErrorCollector: IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Returns false because the handler keeps the current request and response in instance
		/// fields, so one instance must not serve two requests at once.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		HttpRequest Request;

		HttpResponse Response;

		public void ProcessRequest(HttpContext context)
		{
			this.Request = context.Request;
			this.Response = context.Response;

			Response.Write("-------- START -----------\n");
			Response.Flush();

			var logfile = System.Configuration.ConfigurationManager.AppSettings["ClientErrorLogFile"];
			System.Web.Hosting.HostingEnvironment.MapPath(logfile);
			var connectionString = ConfigurationManager.AppSettings["ClientErrorConnectionString"];
			
			var serverAddress = ConfigurationManager.AppSettings["ClientErrorLogServer"];
			
			if (WriteToFile())
				Response.Write("Writeed to file\n");

			if (WriteToDB(connectionString))
				Response.Write("Writed to DB\n");

			// Forwarded posts carry noresend=true, so a report arriving with that field is not
			// sent on again.
			if (string.IsNullOrEmpty(Request.Form["noresend"]))
			{
				if (SendToServer(serverAddress))
					Response.Write("Sended to Server\n");
			}
				

			Response.Write("-------- END -----------\n");
		}

		bool SendToServer(string address)
		{
			// A missing or empty configured address means no forwarding, and false is returned.
			if (string.IsNullOrEmpty(address))
				return false;

			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address + "/handlers/clientError.axd");
				var encoding = new UTF8Encoding();
				// The form's string form is URL-encoded, so "msg=x&line=3" becomes
				// "msg=x&line=3&noresend=true".
				var post = Request.Form + "&noresend=true";
				byte[] postBytes = encoding.GetBytes(post);


				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				// The length is taken from the UTF-8 byte count rather than the character count,
				// since they differ for non-ASCII text.
				request.ContentLength = postBytes.Length;
				Stream requestStream = request.GetRequestStream();
				requestStream.Write(postBytes, 0, postBytes.Length);
				requestStream.Close();

				using (WebResponse response = request.GetResponse())
				using (Stream responseStream = response.GetResponseStream())
				using (StreamReader reader = new StreamReader(responseStream))
				{
					var responseStr = reader.ReadToEnd();
					Response.Write("-------- Server response --------\n" + responseStr +  "-------- End server response --------\n");
				}
			} catch (System.Exception)
			{
			}

			return true;
		}

		bool WriteToDB(string connectionString)
		{
			if (string.IsNullOrEmpty(connectionString))
				return false;

			return true;
		}

		bool WriteToFile()
		{
			try
			{
				DateTime now = System.DateTime.Now;
				string date = now.ToString("G");
				string userHostAddress = Request.UserHostAddress;
				string url = SingleLine(Request.Form["url"]);
				string msg = SingleLine(Request.Form["msg"]);
				string line = SingleLine(Request.Form["line"]);
				string userAgent = SingleLine(Request.Form["userAgent"]);
				string browserUserAgent = SingleLine(Request.UserAgent);
				// UserLanguages is null when the browser sends no language header, so an empty
				// string is logged instead.
				var browserLanguages = Request.UserLanguages == null ? "" : SingleLine(String.Join(";", Request.UserLanguages));

				var forwardedFor = SingleLine(Request.ServerVariables["HTTP_X_FORWARDED_FOR"]);

				Logger.Error(String.Format("ClientError {0};\t{1};\t{2};\t{3};\t{4};\t{5};\t{6};\t{7};\t{8};", date, userHostAddress, url, msg, line, userAgent, browserUserAgent, browserLanguages, forwardedFor));
			} catch (System.Exception)
			{
			}

			return true;
		}

		/// <summary>
		/// Escapes CR and LF as the two-character text \r and \n, so a posted "a\nb" stays on one
		/// log line as a\nb. Null passes through, and String.Format writes it as empty.
		/// </summary>
		private static string SingleLine(string value)
		{
			if (value == null)
				return null;

			return value.Replace("\r", "\\r").Replace("\n", "\\n");
		}
	}
}
