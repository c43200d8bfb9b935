/*
 * Plain settable container pairing a URL and session ID with an untyped data payload.
 */
namespace CyviNix.SyveVio.Web.Server
{
	public class ClientData
	{
		public string Url { get; set; }
		public string SessionID { get; set; }
		public object Data { get; set; }
	}
}
