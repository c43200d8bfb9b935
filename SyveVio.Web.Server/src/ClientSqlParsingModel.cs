/*
 * Carries SQL text, an abort flag and an error message with its position, all unchecked.
 */
namespace CyviNix.SyveVio.Web.Server
{
	public class ClientSqlParsingModel
	{
		public string Sql { get; set; }
		public bool Abort { get; set; }
		public string ErrorMessage { get; set; }
		public ClientSqlParsingErrorPos ErrorPosition { get; set; }
	}
}
