namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLExpressionOperator class is used to represent operators that describe SQL.
	/// <para>Member properties:    OperatorObj (<see cref="CyviNix.SyveVio.SQLOperator"/>), </para>
	/// </summary>
	public class SQLExpressionOperator : SQLExpressionOperation
	{
		/// <summary>
		/// SQLOperator that holds an operator.
		/// </summary>
		public SQLOperator OperatorObj;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperator"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionOperator(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperator"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext)
		{
			LExpression = lExpression;
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperator"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="operatorName">Name of the operator.</param>
		public SQLExpressionOperator(BaseSQLContext sqlContext, string operatorName)
			: base(sqlContext)
		{
			OperatorObj = new SQLOperator(sqlContext);
			OperatorObj.OperatorName = operatorName;
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperator"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		/// <param name="operatorName">Name of the operator.</param>
		public SQLExpressionOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression, string operatorName)
			: base(sqlContext)
		{
			LExpression = lExpression;
			OperatorObj = new SQLOperator(sqlContext);
			OperatorObj.OperatorName = operatorName;
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperator"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		/// <param name="operatorObj">The operator obj.</param>
		public SQLExpressionOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext)
		{
			LExpression = lExpression;
			OperatorObj = operatorObj;
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionOperator).GetField("OperatorObj", Helpers.ReflectionBindingFlags));
		}
	}

	/// <summary>
	/// SQLExpressionOperatorBinary class is used to represent operators that describe SQL expression with two operands.
	/// <para>Member properties:    RExpression (SQLExpressionItem), </para>
	/// </summary>
	public class SQLExpressionOperatorBinary : SQLExpressionOperator
	{
		/// <summary>
		/// Expression item (see up to CyviNix.SyveVio.TExpressionType).
		/// </summary>
		public SQLExpressionItem RExpression;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorBinary"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorBinary"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorBinary"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="operatorName">Name of the operator.</param>
		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, string operatorName)
			: base(sqlContext, operatorName)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorBinary"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		/// <param name="operatorName">Name of the operator.</param>
		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression, string operatorName)
			: base(sqlContext, lExpression, operatorName)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorBinary"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		/// <param name="operatorObj">The operator obj.</param>
		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorBinary"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		/// <param name="operatorObj">The operator obj.</param>
		/// <param name="rExpression">Specifies the right expression.</param>
		public SQLExpressionOperatorBinary(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj, SQLExpressionItem rExpression)
			: base(sqlContext, lExpression, operatorObj)
		{
			RExpression = rExpression;
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionOperatorBinary).GetField("RExpression", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.Space();
			BuildASTField(OperatorObj, builder, format);
			builder.Space(2);

			BuildASTField(RExpression, builder, format);
		}

		/// <summary>
		/// Makes check is comparison (returns '<b>true</b>' for SQLExpressionOperatorBinary with '<b>=</b>'/'<b><</b>' / '<b>></b>' etc. operators).
		/// </summary>
		public override bool IsLogical()
		{
			 return (SQLContext.ComparisonOperators.IndexOf(OperatorObj.OperatorName) != -1);
		}

		/// <summary>
		/// Restore(set) LExpression sub items.
		/// </summary>
		/// <param name="expressionItem">New expression item.</param>
		public override void RestoreLExpression(SQLExpressionItem expressionItem)
		{
			base.RestoreLExpression(expressionItem);

			if (RExpression != null)
				RExpression.RestoreLExpression(expressionItem);
		}
	}

	/// <summary>
	/// SQLExpressionOperatorPostfix class is used to represent postfix operator that describes SQL expression.
	/// </summary>
	public class SQLExpressionOperatorPostfix : SQLExpressionOperator
	{
		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorPostfix"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionOperatorPostfix(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionOperatorPostfix"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionOperatorPostfix(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			if (OperatorObj != null)
				OperatorObj.BuildSQL(builder, format);
		}
	}
}
