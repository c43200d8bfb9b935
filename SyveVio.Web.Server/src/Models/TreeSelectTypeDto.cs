/*
 * Enum valued zero to two; Database is zero and the default value.
 */
namespace CyviNix.SyveVio.Web.Server.Models
{
  public enum TreeSelectTypeDto
  {
    Database = 0,
    Schema = 1,
    Type = 2,
  }
}
