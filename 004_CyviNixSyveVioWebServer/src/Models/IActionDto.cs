/*
 * Contract for a client-requested action: DoAction runs it against the query builder and reports
 * the areas it changed through the Changes flags.
 */
using System;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public interface IActionDto
    {
        object DoAction(QueryBuilder queryBuilder, object o, out Changes changes);
        string Caption { get; set; }
        string Key { get; set; }
        Guid? Guid { get; set; }
        string Data { get; set; }
    }
}
