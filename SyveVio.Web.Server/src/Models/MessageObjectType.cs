/*
 * Public enum valued zero to two, with Information as default zero.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum MessageObjectType
  {
    Information  = 0,
    Warning = 1,
    Error = 2
  }
}
