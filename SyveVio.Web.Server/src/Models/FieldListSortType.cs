/*
 * Enum with explicit values zero to two; None is zero, the default.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum FieldListSortType
  {
    None = 0,
    Name = 1,
    Description = 2
  }
}
