/*
 * Holds identifier tokens for owner, name, table and column, plus an integer position.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class ConstraintInfo
{
	public AstTokenIdentifier Owner;
	public AstTokenIdentifier Name;
	public AstTokenIdentifier TableName;
	public AstTokenIdentifier ColumnName;
	public int Position;
}
}
