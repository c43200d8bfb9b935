/*
 * Common base node for type references; it adds no behaviour of its own.
 */
namespace CyviNix.SyveVio
{
	public class SQLType : AstNode
	{		
		public SQLType(BaseSQLContext sqlContext) : base(sqlContext)
		{

		}
	}
}
