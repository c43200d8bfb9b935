/*
 * Enum of Left, Right and Both, zero to two; Left is default.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum LinkObjectDirection
  {
    Left = 0,
    Right = 1,
    Both = 2
  }
}
