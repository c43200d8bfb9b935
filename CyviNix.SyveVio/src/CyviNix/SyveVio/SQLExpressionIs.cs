namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLExpressionIs class is used to represent SQL expressions <b>IS [NOT] [TRUE|FALSE|UNKNOWN|NULL]</b> predicate.
	/// <para>Member properties:    HaveNot (bool), </para>
	/// </summary>
	public class SQLExpressionIs : SQLExpressionLogicalOperation
	{
		/// <summary>
		/// Optional 'not' option. 
		/// </summary>
		public bool HaveNot;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIs"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionIs(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIs"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionIs(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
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

			if (source is SQLExpressionIs)
			{
				HaveNot = ((SQLExpressionIs)source).HaveNot;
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

			builder.Space();
			builder.WriteKeyword("IS");
			if(HaveNot)
			{
				builder.Space();
				builder.WriteKeyword("NOT");
			}
		}
	}

	/// <summary>
	/// SQLExpressionIsNull class is used to represent SQL expressions<b>IS [NOT] NULL</b> predicate.
	/// </summary>
	public class SQLExpressionIsNull : SQLExpressionIs
	{
		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIsNull"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionIsNull(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIsNull"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionIsNull(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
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

			builder.Space();
			builder.WriteKeyword("NULL");
		}
	}

	/// <summary>
	/// SQLExpressionIsNullOp class is used to represent SQL expressions <b>Expression ISNULL</b> operator.
	/// </summary>
	public class SQLExpressionIsNullOp : SQLExpressionOperation
	{
		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIsNullOp"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionIsNullOp(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIsNullOp"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionIsNullOp(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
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

			builder.Space();
			builder.WriteKeyword("ISNULL");
		}
	}

	/// <summary>
	/// SQLExpressionIsTrue class is used to represent SQL expressions<b>IS [NOT] TRUE|FALSE|UNKNOWN</b> predicate.
	/// </summary>
	public class SQLExpressionIsTrue : SQLExpressionIs
	{
		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIsTrue"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionIsTrue(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionIsTrue"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionIsTrue(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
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

			builder.Space();
			builder.WriteKeyword("TRUE");
		}
	}

	/// <summary>
	/// SQLExpressionNotNull class is used to represent SQL expressions <b>Expression NOTNULL</b> operator.
	/// </summary>
	public class SQLExpressionNotNull : SQLExpressionOperation
	{
		/// <summary>Initializes a new instance of the <see cref="SQLExpressionNotNull"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionNotNull(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionNotNull"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionNotNull(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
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

			builder.Space();
			builder.WriteKeyword("NOTNULL");
		}
	}
}
