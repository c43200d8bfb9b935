/*
 * Bundles a ControlOwner, an AstNode and a QueryBuilder as public mutable fields.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class ParseState
{
	public ControlOwner Owner;

	public AstNode Node;

	public QueryBuilder Builder;
}
}
