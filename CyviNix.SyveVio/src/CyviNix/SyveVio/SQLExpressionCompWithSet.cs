namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLExpressionCompWithSet class is used to represent items for comparison while query execution.
	/// <para>Member properties:    CompareType (<see cref="CyviNix.SyveVio.SQLCompareWithSet"/>), </para>
	/// </summary>
	public class SQLExpressionCompWithSet : SQLExpressionOperator
	{
		/// <summary>
		/// Comparison option.
		/// </summary>
		public SQLCompareWithSet CompareType;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionCompWithSet"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionCompWithSet(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionCompWithSet(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		/// <summary>
		/// Assign an expression.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Assign(object source)
		{
			base.Assign(source);

			var item = source as SQLExpressionCompWithSet;
			if (item != null)
			{
				CompareType = item.CompareType;
			}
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
			{
				builder.Space();
				OperatorObj.BuildSQL(builder, format);
				builder.Space();
			}

			var comparisonType = CompareType;
			switch (comparisonType)
			{
				case SQLCompareWithSet.All:
					{
						builder.WriteKeyword("ALL");
						break;
					}

				case SQLCompareWithSet.Some:
					{
						builder.WriteKeyword("SOME");
						break;
					}

				case SQLCompareWithSet.Any:
					{
						builder.WriteKeyword("ANY");
						break;
					}
			}
		}

		/// <summary>
		/// Makes check is comparison (returns '<b>true</b>' for SQLExpressionOperatorBinary with '<b>=</b>'/'<b><</b>' / '<b>></b>' etc. operators).
		/// </summary>
		// logical when the node holds the whole comparison (left expression and operator), as the 1.x parsers build it
		public override bool IsLogical()
		{
			return LExpression != null;
		}
	}

	/// <summary>
	/// SQLExpressionCompWithSetExpression class is used to describe '<b>compare with set</b>' SQL expressions with set <see cref="RExpression"/>.
	/// <para>Member properties:    RExpression (SQLExpressionItem), </para>
	/// </summary>
	public class SQLExpressionCompWithSetExpression : SQLExpressionCompWithSet
	{
		/// <summary>
		/// Expression item used for comparison.
		/// </summary>
		public SQLExpressionItem RExpression;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionCompWithSetExpression"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionCompWithSetExpression(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionCompWithSetExpression(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionCompWithSetExpression).GetField("RExpression", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.WriteSymbol("(");
			BuildASTField(RExpression, builder, format);
			builder.WriteSymbol(")");
		}
	}

	/// <summary>
	/// SQLExpressionCompWithSubQuery class is used to describe '<b>compare with set</b>' SQL expressions with set <see cref="SubQuery"/>.
	/// <para>Member properties:    SubQuery (<see cref="CyviNix.SyveVio.SQLSubSelectStatement"/>), </para>
	/// </summary>
	public class SQLExpressionCompWithSubQuery : SQLExpressionCompWithSet
	{
		/// <summary>
		/// SQLSubSelectStatement object that holds the sub query expression.
		/// </summary>
		public SQLSubSelectStatement SubQuery;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionCompWithSubQuery"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionCompWithSubQuery(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionCompWithSubQuery(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLOperator operatorObj)
			: base(sqlContext, lExpression, operatorObj)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionCompWithSubQuery).GetField("SubQuery", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.WriteSymbol("(");
			BuildASTField(SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
