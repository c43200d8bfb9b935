namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLExpressionIn class is used to represent SQL expressions 'IN' predicate.
	/// <para>Member properties:    HaveNot (bool), </para>
	/// </summary>
	public class SQLExpressionIn : SQLExpressionLogicalOperation
	{
		/// <summary>
		/// Optional 'not' option. 
		/// </summary>
		public bool HaveNot;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIn"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionIn(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIn"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionIn(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		/// <summary>
		/// Assign an expression.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Assign(object source)
		{
			base.Assign(source);

			if (source is SQLExpressionIn)
			{
				HaveNot = ((SQLExpressionIn)source).HaveNot;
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

			if (HaveNot)
			{
				builder.Space();
				builder.WriteKeyword("NOT");
			}

			builder.Space();
			builder.WriteKeyword("IN");
		}
	}

	/// <summary>
	/// SQLExpressionInSet class is used to represent SQL expressions predicate '<b>IN</b>' with set (list of comma separated constants, parameters or other expressions.
	/// <para>Member properties:    HaveNot (bool), SetItems (SQLExpressionList), </para>
	/// </summary>
	public class SQLExpressionInSet : SQLExpressionIn
	{
		/// <summary>
		/// List of comma separated parameters, constants or expressions.
		/// </summary>
		public SQLExpressionList SetItems;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionInSet"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionInSet(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionInSet"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionInSet(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLExpressionInSet).GetField("SetItems", Helpers.ReflectionBindingFlags));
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
			builder.WriteSymbol("(");
			BuildASTField(SetItems, builder, format);
			builder.WriteSymbol(")");
		}
	}

	/// <summary>
	/// SQLExpressionInSubQuery class is used to represent SQL expressions predicate '<b>IN</b>' with set returned by sub-query.
	/// <para>Member properties:    HaveNot (bool), SubQuery (<see cref="CyviNix.SyveVio.SQLSubSelectStatement"/>), </para>
	/// </summary>
	public class SQLExpressionInSubQuery : SQLExpressionIn
	{
		/// <summary>
		/// <see cref="CyviNix.SyveVio.SQLSubSelectStatement"/> object that holds the sub query expression.
		/// </summary>
		public SQLSubSelectStatement SubQuery;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionInSubQuery"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionInSubQuery(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionInSubQuery"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionInSubQuery(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLExpressionInSubQuery).GetField("SubQuery", Helpers.ReflectionBindingFlags));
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
			builder.WriteSymbol("(");
			BuildASTField(SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
