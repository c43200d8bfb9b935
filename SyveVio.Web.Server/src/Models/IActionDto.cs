/*
 * DoAction runs against a QueryBuilder, returns an object and reports Changes flags through out.
 */
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
  public interface IActionDto
  {
    object DoAction(QueryBuilder queryBuilder, object o, out Changes changes);
    string Caption { get; set; }
    string Key { get; set; }
    System.Guid? Guid { get; set; }
    string Data { get; set; }
  }
}
