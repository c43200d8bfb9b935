/*
 * Plain holder for a control owner, a parent AST node and a query builder, with no behavior.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class SubQueryContext {
    public ControlOwner owner;
    public AstNode parentNode;
    public QueryBuilder queryBuilder;
}
}
