/*
 * A two-state cache setting in which NoCache, value zero, is the default.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
    public enum SQLCacheEnum
    {
        NoCache,
        Cache
    }
}
