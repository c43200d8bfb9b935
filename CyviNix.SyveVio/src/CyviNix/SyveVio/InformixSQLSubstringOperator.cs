/*
 * Appends a bracketed substring suffix to an SQL expression. The base expression is written first,
 * then "[First,Last]", with both bounds emitted as numbers. Assign copies the two bounds along
 * with the base state.
 */
namespace CyviNix.SyveVio
{
		public class InformixSQLSubstringOperator : SQLExpressionOperation
		{
			public string First;
			public string Last;

			public InformixSQLSubstringOperator(BaseSQLContext sqlContext) 
				: base(sqlContext)
			{
			}

			public InformixSQLSubstringOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression) 
				: base(sqlContext, lExpression)
			{
			}

			public override void Assign(object source)
			{
				base.Assign(source);
				// A source of another type still goes through the base copy but leaves First and
				// Last unchanged.
				if (source is InformixSQLSubstringOperator)
				{
					First = ((InformixSQLSubstringOperator)source).First;
					Last = ((InformixSQLSubstringOperator)source).Last;
				}
			}

			public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
			{
				base.BuildSQLDirect(builder, format);
				builder.WriteSymbol("[");
				builder.WriteNumber(First);
				builder.WriteSymbol(",");
				builder.WriteNumber(Last);
				builder.WriteSymbol("]");
			}
		}
}
