namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//Class to create a common (ancestor) expression operator tree.
	public class SQLExpressionOperator : SQLExpressionOperation {
		public SQLOperator OperatorObj;

		// INITIALIZATION
		//Creates an instance of SQLExpressionOperator class.
		public SQLExpressionOperator(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		//Initializes class instance with a specified left expression.
		public SQLExpressionOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext) {
			LExpression = lExpression;
		}

		//Initializes class instance with a specified operator name.
		public SQLExpressionOperator(BaseSQLContext sqlContext, string operatorName)
			: base(sqlContext) {
			OperatorObj = new SQLOperator(sqlContext);
			OperatorObj.OperatorName = operatorName;
		}

		//Initializes class instance with a specified left expression and operator name.
		public SQLExpressionOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression, string operatorName)
			: base(sqlContext) {
			LExpression = lExpression;
			OperatorObj = new SQLOperator(sqlContext);
			OperatorObj.OperatorName = operatorName;
		}

		//Initializes class instance with a specified left expression and operatorObj operator.
		public SQLExpressionOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext) {
			LExpression = lExpression;
			OperatorObj = operatorObj;
		}

		// RTL
		protected override void GetASTFields(AstFieldList l) {
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionOperator).GetField("OperatorObj", Helpers.ReflectionBindingFlags));
		}
	}
}
