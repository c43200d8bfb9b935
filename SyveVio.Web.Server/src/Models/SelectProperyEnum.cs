/*
 * Enum valued zero to four; Default is zero and thus the unset value.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum SelectProperyEnum
  {
    Default = 0,
    Distinct = 1,
    DistinctRow = 2,
    All = 3,
    Unique = 4
  }
}
