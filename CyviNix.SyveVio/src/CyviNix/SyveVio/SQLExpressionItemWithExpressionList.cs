/*
 * Narrows the list's indexer, Add and Extract to SQLExpressionItem. The casts in the getter and in
 * Extract throw InvalidCastException if a non-expression AstNode was stored through the base
 * members.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionItemWithExpressionList : SQLExpressionItemWithList
	{
		public SQLExpressionItemWithExpressionList(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public SQLExpressionItem this[int index] {
			get {
				return (SQLExpressionItem)Items[index];
			}
			set {
				Items[index] = value;
			}
		}
		public int Add(SQLExpressionItem item)
		{
			return Add((AstNode)item);
		}
		public SQLExpressionItem Extract(AstNode item)
		{
			return (SQLExpressionItem)base.Extract(item);
		}
		public SQLExpressionItem Extract(int i)
		{
			return (SQLExpressionItem)base.Extract(i);
		}
	}
}
