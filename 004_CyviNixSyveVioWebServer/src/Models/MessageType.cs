/*
 * Message severities numbered 1 to 3, so the default value 0 has no name.
 */
using System.Data.Sql;

namespace CyviNix.SyveVio.Web.Server.Models
{
    enum MessageType
    {
        Information = 1,
        Warning = 2,
        Error = 3
    }
}
