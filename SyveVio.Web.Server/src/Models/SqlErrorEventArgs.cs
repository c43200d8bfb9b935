/*
 * Carries an SQL text with its error message, failing token and position.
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
