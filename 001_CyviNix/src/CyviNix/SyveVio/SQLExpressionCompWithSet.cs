namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//A common class for the expression comparison with a set of result action (ALL, ANY, SOME).
	public class SQLExpressionCompWithSet : SQLExpressionOperator {
		public SQLCompareWithSet CompareType;

		// INITIALIZATION
		//Creates an instance of SQLExpressionCompWithSet class.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLExpressionCompWithSet(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		public SQLExpressionCompWithSet(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj) {
		}

		// ASSIGNMENT
		public override void Assign(object source) {
			base.Assign(source);
			if (source is SQLExpressionCompWithSet) {
				CompareType = ((SQLExpressionCompWithSet)source).CompareType;
			}
		}

		// RTL
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			base.BuildSQLDirect(builder, format);
			if (OperatorObj != null) {
				builder.Space();
				OperatorObj.BuildSQL(builder, format);
				builder.Space();
			}

			switch (CompareType) {
				case SQLCompareWithSet.All:
					builder.WriteKeyword("ALL");
					break;

				case SQLCompareWithSet.Some:
					builder.WriteKeyword("SOME");
					break;

				case SQLCompareWithSet.Any:
					builder.WriteKeyword("ANY");
					break;
			}
		}

		//Returns a boolean value indicating whether the expression item is logical or not. Since, this type is a logical item, return TRUE.\n
		public override bool IsLogical() {
			return true;
		}
	}
}
