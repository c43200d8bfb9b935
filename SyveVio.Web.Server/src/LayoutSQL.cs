
/*
 * Two public fields pair an SQL string with a layout subquery object, without validation.
 */
namespace CyviNix.SyveVio.Web.Server
{
	using CyviNix.SyveVio.Web.Server.Models;
	public class LayoutSQL
	{
		public string SQL;
		public LayoutSubqueryDto Layout;
	}
}
