namespace CyviNix.SyveVio
{
	/// <summary>
	///     Simple overlaps operator.
	/// </summary>
	public class SQLExpressionOverlapsSimple : SQLExpressionOperation
	{
		/// <summary>
		///     Right overlapping expression
		/// </summary>
		public SQLExpressionItem RExpression;

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionOverlapsSimple" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionOverlapsSimple(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionOverlapsSimple" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		/// <param name="lExpression">Left expression</param>
		public SQLExpressionOverlapsSimple(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLExpressionOverlapsSimple).GetField("RExpression", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(LExpression, builder, format);
			builder.Space();
			builder.WriteKeyword("OVERLAPS");
			builder.Space();
			BuildASTField(RExpression, builder, format);
		}

		/// <summary>
		///     Gets a value indicating whether this instance is logical expression.
		/// </summary>
		/// <returns><c>true</c> if this instance is logical expression; <c>false</c> otherwise</returns>
		public override bool IsLogical()
		{
			return true;
		}
	}
}
