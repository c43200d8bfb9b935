namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLExpressionBetween class is used to represent SQL expressions 'BETWEEN' predicate.
	/// <para>Member properties:    HaveNot (bool), Min (SQLExpressionItem), Max (SQLExpressionItem), </para>
	/// </summary>
	public class SQLExpressionBetween : SQLExpressionLogicalOperation
	{
		/// <summary>
		/// Optional 'not' option. 
		/// </summary>
		public bool HaveNot;

		/// <summary>
		/// Expression item that defines lower bound.
		/// </summary>
		public SQLExpressionItem Min;

		/// <summary>
		/// Expression item that defines upper bound.
		/// </summary>
		public SQLExpressionItem Max;

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionBetween"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionBetween(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SQLExpressionBetween"/> class.</summary>
		/// <param name="sqContext">Owner SQL context for this expression.</param>
		/// <param name="lExpression">Specifies the left expression.</param>
		public SQLExpressionBetween(BaseSQLContext sqContext, SQLExpressionItem lExpression)
			: base(sqContext, lExpression)
		{
		}

		/// <summary>
		/// Returns ast fields.
		/// </summary>
		/// <param name="l">AstFieldList class (i.e. field list)</param>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionBetween).GetField("Min", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionBetween).GetField("Max", Helpers.ReflectionBindingFlags));
		}
		
		/// <summary>
		/// Assign an expression.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Assign(object source)
		{
			base.Assign(source);

			if (source is SQLExpressionBetween)
			{
				HaveNot = ((SQLExpressionBetween)source).HaveNot;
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
			builder.WriteKeyword("BETWEEN");
			builder.Space();

			BuildASTField(Min, builder, format, false);

			builder.Space();
			builder.WriteKeyword("AND");
			builder.Space();

			BuildASTField(Max, builder, format, false);
		}

		/// <summary>
		/// Makes check is comparison (returns '<b>true</b>' for SQLExpressionOperatorBinary with '<b>=</b>'/'<b><</b>' / '<b>></b>' etc. operators).
		/// </summary>
		public override bool IsLogical()
		{
			return true;
		}
	}
}
