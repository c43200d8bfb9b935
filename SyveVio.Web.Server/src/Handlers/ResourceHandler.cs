using System;
using System.IO.Compression;
using System.Text;
using System.Web;
using System.Web.SessionState;
using CyviNix.SyveVio.Web.Server;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
	/// <summary>
	/// Class SQLEditorError.
	/// </summary>
	public class SQLEditorError
	{
		/// <summary>
		/// The message
		/// </summary>
		public string Message = string.Empty;
		/// <summary>
		/// The error position
		/// </summary>
		public Pos ErrorPos;
	}

	/// <summary>
	/// Class MetadataStructureFolder.
	/// </summary>
	public class MetadataStructureFolder
	{
		/// <summary>
		/// The folders
		/// </summary>
		public System.Collections.Generic.List<MetadataStructureFolder> Folders;
		/// <summary>
		/// The caption
		/// </summary>
		public string Caption;
		/// <summary>
		/// The active
		/// </summary>
		public bool Active;
		/// <summary>
		/// The parent
		/// </summary>
		public MetadataStructureFolder Parent;
	}

	/// <summary>
	/// Class ResourceHandler.
	/// Implements the <see cref="System.Web.IHttpHandler" />
	/// Implements the <see cref="System.Web.SessionState.IRequiresSessionState" />
	/// </summary>
	/// <seealso cref="System.Web.IHttpHandler" />
	/// <seealso cref="System.Web.SessionState.IRequiresSessionState" />
	public class ResourceHandler : IHttpHandler, IRequiresSessionState
	{
		/// <summary>
		/// The request
		/// </summary>
		internal HttpRequest Request;
		/// <summary>
		/// The response
		/// </summary>
		internal HttpResponse Response;
		/// <summary>
		/// The session
		/// </summary>
		internal HttpSessionState Session;

		/// <summary>
		/// Gets a value indicating whether another request can use the <see cref="T:System.Web.IHttpHandler" /> instance.
		/// </summary>
		/// <value><c>true</c> if this instance is reusable; otherwise, <c>false</c>.</value>
		public bool IsReusable
		{
			// The handler keeps per-request state in fields (Request, Response, Session), so an
			// instance is not shared between requests.
			get { return false; }
		}

		/// <summary>
		/// Enables processing of HTTP Web requests by a custom HttpHandler that implements the <see cref="T:System.Web.IHttpHandler" /> interface.
		/// </summary>
		/// <param name="context">An <see cref="T:System.Web.HttpContext" /> object that provides references to the intrinsic server objects (for example, Request, Response, Session, and Server) used to service HTTP requests.</param>
		public void ProcessRequest(HttpContext context)
		{
			Request = context.Request;
			Response = context.Response;
			Session = context.Session;

			// The session id comes from the query string or form, and is set before anything reads
			// SessionStore.Current.
			SessionStore.SetSessionID(Request["sessionId"]);
			// Headers and the compression filter must be in place before the first Write, or the
			// body would go out uncompressed under a compressed header.
			PrepareHeaders();
			try
			{
				Response.Write(GetContent(Request));
			}
			catch (Exception)
			{
				// On any failure the client still gets the ready flag, so a page waiting on it
				// never stalls; the localized text is simply left out.
				Response.Write("ResourceReady = true;");
			}
		}

		/// <summary>
		/// Prepares the headers.
		/// </summary>
		private void PrepareHeaders()
		{
			Response.ContentType = "application/json";
			// Check for HTTP compression (GZIP)
			string acceptEncoding = Request.Headers["Accept-Encoding"];
			// GZIP is checked first, so a client that accepts both gets gzip. Matching is a plain
			// substring test, so it ignores q-values such as "gzip;q=0".
			if (!string.IsNullOrEmpty(acceptEncoding) && SessionStore.HttpCompressionEnabled)
			{
				acceptEncoding = acceptEncoding.ToUpperInvariant();
				if (acceptEncoding.Contains(@"GZIP"))
				{
					Response.AppendHeader(@"Content-encoding", @"gzip");
					Response.Filter = new GZipStream(Response.Filter, CompressionMode.Compress);
				}
				else if (acceptEncoding.Contains(@"DEFLATE"))
				{
					Response.AppendHeader(@"Content-encoding", @"deflate");
					Response.Filter = new DeflateStream(Response.Filter, CompressionMode.Compress);
				}
			}
		}

		/// <summary>
		/// Gets the content.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>System.String.</returns>
		public static string GetContent(HttpRequest request)
		{
			string resourceString = "";
			object data = null;
			string type = request.QueryString["type"];
			if (!string.IsNullOrEmpty(type))
			{
				string typeLower = type.ToLower();
				string typeSwitch = typeLower;
				// Only "lng" produces a payload; any other type yields just the ready flag.
				if (typeSwitch != null && typeSwitch == "lng")
				{
					// English from the built-in files is skipped because the client already holds
					// those strings. Custom files are always sent, even for English.
					if (((SessionStore.Current.Localizer.currentLanguage.ToLower() != @"en")) ||
						SessionStore.Current.UseCustomLanguageFiles)
					{
						// The output looks like "QB.Web.Dto.Localizer = {...};". The type name,
						// not a fixed string, picks the client object to assign.
						data = string.Format("QB.Web.Dto.{0} = {1};",
							SessionStore.Current.Localizer.GetType().Name,
							(JsonConvert.SerializeObject(SessionStore.Current.Localizer)));
					}
				}
				
				if (data != null)
				{
					// Filter nulls
					JsonSerializerSettings settings = new JsonSerializerSettings
					{
						NullValueHandling = NullValueHandling.Ignore
					};
					// The script is serialized as a JSON string and run with eval inside try, so
					// bad text cannot break the page. The namespace guards create QB.Web.Dto
					// before the assignment runs.
					resourceString += ("try{\r\n" +
						"if (typeof QB === 'undefined') QB = {};\r\n" +
						"if (typeof QB.Web === 'undefined') QB.Web = {};\r\n" +
						"if (typeof QB.Web.Dto === 'undefined') QB.Web.Dto = {};\r\n" +
						"if (typeof QB.Web.Dto.Localizer === 'undefined') QB.Web.Dto.Localizer = {};\r\n\r\n" +
							"eval(" + JsonConvert.SerializeObject(data, Formatting.None, settings) + ");} catch(e){};");
				}
			}
			// Always appended, even when nothing else was written.
			resourceString += "\nResourceReady = true;";
			return resourceString;
		}
	}
}
