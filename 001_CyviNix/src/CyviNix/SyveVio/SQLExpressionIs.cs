namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//A common class to build an expression operation.
	public class SQLExpressionIs : SQLExpressionLogicalOperation {
		public bool HaveNot;

		// INITIALIZATION
		//Creates an instance of SQLExpressionIs class.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLExpressionIs(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		// INITIALIZATION
		//Creates an instance of SQLExpressionIs class with
		//lExpression left expression.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLExpressionIs(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression) {
		}

		// ASSIGNMENT
		// Uses for clone operation.
		public override void Assign(object source) {
			base.Assign(source);
			if (source is SQLExpressionIs) {
				HaveNot = ((SQLExpressionIs)source).HaveNot;
			}
		}

		// RTL
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			base.BuildSQLDirect(builder, format);
			builder.Space();
			builder.WriteKeyword("IS");
			if (HaveNot) {
				builder.Space();
				builder.WriteKeyword("NOT");
			}
		}
	}
}
