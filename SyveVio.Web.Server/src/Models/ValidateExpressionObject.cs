/*
 * Carries a session id, an expression and a condition as plain properties.
 */
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
	internal class ValidateExpressionObject
	{
		public string SessionID { get; set; }
		public string Expression { get; set; }
		public string Condition { get; set; }
	}
}
