/*
 * Public enum with explicit values zero to four; Unknown is zero.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum CriteriaBuilderItemType
  {
    Unknown = 0,
    Column = 1,
    General = 2,
    Group = 3,
    Plus = 4
  }
}
