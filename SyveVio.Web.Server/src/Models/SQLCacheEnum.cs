/*
 * Two-valued enum; NoCache is zero, so an unset value reads as NoCache.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum SQLCacheEnum
  {
    NoCache = 0,
    Cache = 1
  }
}
