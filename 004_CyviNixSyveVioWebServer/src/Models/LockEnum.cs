/*
 * Two lock modes, ForUpdate and InShareMode, numbered from zero.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum LockEnum
    {
        ForUpdate,
        InShareMode
    }
}
