namespace CyviNix.SyveVio
{
	/// <summary>
	///     Prefix operator
	/// </summary>
	public class SQLExpressionOperatorPrefix : SQLExpressionOperator
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionOperatorPrefix" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionOperatorPrefix(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionOperatorPrefix" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		/// <param name="operatorName">Operator name</param>
		public SQLExpressionOperatorPrefix(BaseSQLContext sqlContext, string operatorName)
			: base(sqlContext, operatorName)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionOperatorPrefix" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		/// <param name="lExpression">Left part of expression</param>
		/// <param name="operatorObj">Operator object</param>
		public SQLExpressionOperatorPrefix(
			BaseSQLContext sqlContext,
			SQLExpressionItem lExpression,
			SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (OperatorObj != null)
			{
				builder.Space();
				OperatorObj.BuildSQL(builder, format);
			}
			base.BuildSQLDirect(builder, format);
		}
	}
}
