/*
 * Base for IN tests: it writes the base output, then " NOT" when HaveNot is set, then " IN". The
 * set and subquery subclasses call this first and append their operand after it.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionIn : SQLExpressionLogicalOperation
	{
		public bool HaveNot;
 
		public SQLExpressionIn(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionIn(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
 
		/// <summary>
		/// HaveNot is copied only when the source is also an IN expression; any other source leaves
		/// it unchanged.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign (source);
			
			if (source is SQLExpressionIn)
			    HaveNot = ((SQLExpressionIn)source).HaveNot;
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			
			if (HaveNot)
			{
				builder.Space();
				builder.WriteKeyword("NOT");
			}
			
			builder.Space();		
			builder.WriteKeyword("IN");
		}
	}
}
