namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//Expression containing an sub expression record as an operand.
	public class SQLExpressionExpressionItem : SQLExpressionItem {
		public SQLExpressionItem LExpression;

		// INITIALIZATION
		//Creates an instance of SQLExpressionExpressionItem class.
		public SQLExpressionExpressionItem(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		// INITIALIZATION
		//Creates an instance of SQLExpressionExpressionItem class with lExpression left side expression.\n
		public SQLExpressionExpressionItem(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext) {
			LExpression = lExpression;
		}

		// RTL
		protected override void GetASTFields(AstFieldList l) {
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionExpressionItem).GetField("LExpression", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			base.BuildSQLDirect(builder, format);
			BuildASTField(LExpression, builder, format);
		}

		//Builds the left side of the expression.
		//
		//<note type="implementnotes">For internal use only.</note>
		public void BuildSQLExpression(SQLBuilder builder, SQLBuilderSelectFormat format) {
			BuildASTField(LExpression, builder, format);
		}
	}
}
