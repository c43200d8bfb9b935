/*
 * Severity levels from Information to Error, numbered from zero.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum MessageObjectType
    {
        Information,
        Warning,
        Error
    }
}
