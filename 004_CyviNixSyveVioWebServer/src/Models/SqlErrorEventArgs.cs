/*
 * Carries the SQL text, the error message, the offending token and that token's position.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public class SqlErrorEventArgs
    {
        public string SQL;
        public string Error;
        public string ErrorToken;
        public Pos ErrorTokenPos;
    }
}
