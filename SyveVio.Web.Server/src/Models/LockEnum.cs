/*
 * Two-valued enum; ForUpdate is zero and therefore the default value.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum LockEnum
  {
    ForUpdate = 0,
    InShareMode = 1
  }
}
