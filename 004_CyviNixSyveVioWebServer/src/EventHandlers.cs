/*
 * Delegate signatures for callbacks raised when a criteria item changes or when query parameter
 * values change.
 */
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server
{
    public delegate void QueryColumnListItemChangedHandler(QueryBuilder qb, CriteriaItem criteriaItem);

    public delegate void QueryParamValuesChangedHandler(QueryBuilder qb, QueryParamValuesChangedHandlerEventArgs e);
}
