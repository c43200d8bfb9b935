/*
 * Enum valued zero to two; All is zero and thus the default.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum SelectAllEnum
  {
    All = 0,
    First = 1,
    Top = 2
  }
}
