/*
 * Three settable integers locating an SQL parse error, each defaulting to zero.
 */
namespace CyviNix.SyveVio.Web.Server
{
	public class ClientSqlParsingErrorPos
	{
		public int Pos { get; set; }
		public int Col { get; set; }
		public int Line { get; set; }
	}
}
