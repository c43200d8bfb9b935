/*
 * Two operator kinds differ only in where the operator text goes relative to the inherited
 * SQLExpressionOperator output. The postfix kind writes the inherited output and then the
 * operator. The prefix kind writes a space, then the operator, then the inherited output. When
 * OperatorObj is null, both write only the inherited output.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents an expression operator that follows the expression.
	/// </summary>
	/// <example>operand IS NULL</example>
	public class SQLExpressionOperatorPostfix : SQLExpressionOperator
	{

		public SQLExpressionOperatorPostfix(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionOperatorPostfix(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The inherited output must be written first so that the operator lands after it, as
			// in operand IS NULL.
			base.BuildSQLDirect(builder, format);
            if (OperatorObj != null)
                OperatorObj.BuildSQL(builder, format); // IS NULL		
		}

	}


	/// <summary>
	/// Represents an expression operator that preceeds the expression.
	/// </summary>
	/// <example>UNIQUE operand</example>
	public class SQLExpressionOperatorPrefix : SQLExpressionOperator
	{

		public SQLExpressionOperatorPrefix(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionOperatorPrefix(BaseSQLContext sqlContext, string operatorName)
			: base(sqlContext, operatorName)
		{
		}

		public SQLExpressionOperatorPrefix(BaseSQLContext sqlContext, SQLExpressionItem lExpression,
			SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
            if (OperatorObj != null)
            {
                // This space keeps the operator apart from text already in the builder. It is
                // added only when an operator is written.
                builder.Space();
                OperatorObj.BuildSQL(builder, format); // UNIQUE
            }
			// This call comes after the operator so that the inherited output follows it, as in
			// UNIQUE operand.
			base.BuildSQLDirect(builder, format);
		}
	}
    
}
