/*
 * AST node holding an operator as a plain string, which Assign copies and which is written
 * verbatim as a symbol. Any spacing inside the string, such as the trailing space in "= ", becomes
 * part of the output.
 */
namespace CyviNix.SyveVio
{
	public class SQLOperator : AstNode
	{
		public string OperatorName;
		public SQLOperator(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public SQLOperator(BaseSQLContext sqlContext, string operatorName) : base(sqlContext)
		{
			OperatorName = operatorName;
		}
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLOperator) {
				OperatorName = ((SQLOperator)source).OperatorName;
			}
		}
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol(OperatorName);
		}
	}
}
