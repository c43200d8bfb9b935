/*
 * Renders a period-overlap predicate in the form (LeftBegin, LeftEnd) OVERLAPS (RightBegin,
 * RightEnd). The four bounds are registered as AST fields after the base fields, so they are
 * included wherever the field list is used.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionOverlaps : SQLExpressionLogicalOperation
	{
		public SQLExpressionItem LeftBegin;
		public SQLExpressionItem LeftEnd;
		public SQLExpressionItem RightBegin;
		public SQLExpressionItem RightEnd;

		public SQLExpressionOverlaps(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLExpressionOverlaps).GetField("LeftBegin", Helpers.BF));
			l.Add(typeof(SQLExpressionOverlaps).GetField("LeftEnd", Helpers.BF));
			l.Add(typeof(SQLExpressionOverlaps).GetField("RightBegin", Helpers.BF));
			l.Add(typeof(SQLExpressionOverlaps).GetField("RightEnd", Helpers.BF));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The base BuildSQLDirect is not called, so only the four bounds with their fixed
			// parentheses, commas and keyword appear.
			builder.WriteSymbol("(");
			BuildASTField(this.LeftBegin, builder, format);
			builder.WriteSymbol(",");
			BuildASTField(this.LeftEnd, builder, format);
			builder.WriteSymbol(")");
			builder.Space();
			builder.WriteKeyword("OVERLAPS");
			builder.Space();
			builder.WriteSymbol("(");
			BuildASTField(this.RightBegin, builder, format);
			builder.WriteSymbol(",");
			BuildASTField(this.RightEnd, builder, format);
			builder.WriteSymbol(")");
		}
	}
}
