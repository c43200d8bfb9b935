/*
 * Enum with explicit values zero to three; All is zero, the default.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum JunctionItemType
  {
    All = 0,
    NotAll = 1,
    Any = 2,
    None = 3
  }
}
