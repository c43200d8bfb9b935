/*
 * Represents a BETWEEN test in the expression tree and writes it as SQL: whatever the base class
 * emits, then an optional NOT, the BETWEEN keyword, the Min bound, AND, and the Max bound, with a
 * single space before each keyword and each bound.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionBetween : SQLExpressionLogicalOperation
	{
		public bool HaveNot;
 
	    public SQLExpressionItem Min;
		public SQLExpressionItem Max;
		
		public SQLExpressionBetween(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionBetween(BaseSQLContext sqContext, SQLExpressionItem lExpression) : base(sqContext, lExpression)
		{
		}

		
		/// <summary>
		/// Adds Min and Max to the base fields by looking them up by name through reflection;
		/// GetField returns null for a name that matches no public field, so these strings must
		/// follow any rename.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLExpressionBetween).GetField("Min"));
			l.Add(typeof(SQLExpressionBetween).GetField("Max"));
		}
		
		public override void Assign(object source)
		{
			base.Assign (source);
			
			if (source is SQLExpressionBetween)
			{
				HaveNot = ((SQLExpressionBetween)source).HaveNot;
			}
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

			builder.WriteKeyword("BETWEEN");
			builder.Space();
			
			this.BuildASTField(Min, builder, format, false);
		
			builder.Space();

			builder.WriteKeyword("AND");
			builder.Space();
			
			this.BuildASTField(Max, builder, format, false);
		}
		
		public override bool IsLogical()
		{
			return true;
		}
	}
}
