/*
 * Internal enum starting at one, so default zero matches no member.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  enum MessageType
  {
    Information = 1,
    Warning = 2,
    Error = 3
  }
}
