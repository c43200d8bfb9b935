namespace CyviNix.SyveVio
{
	/// <summary>
	///     Represents the overlaps operator.
	/// </summary>
	public class SQLExpressionOverlaps : SQLExpressionLogicalOperation
	{
		/// <summary>
		///     Beginning of left date/time piriod
		/// </summary>
		public SQLExpressionItem LeftBegin;
		/// <summary>
		///     Ending of left date/time piriod
		/// </summary>
		public SQLExpressionItem LeftEnd;
		/// <summary>
		///     Beginning of right date/time piriod
		/// </summary>
		public SQLExpressionItem RightBegin;
		/// <summary>
		///     Ending of right date/time piriod
		/// </summary>
		public SQLExpressionItem RightEnd;

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionOverlaps" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionOverlaps(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLExpressionOverlaps).GetField("LeftBegin", Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLExpressionOverlaps).GetField("LeftEnd", Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLExpressionOverlaps).GetField("RightBegin", Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLExpressionOverlaps).GetField("RightEnd", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol("(");
			BuildASTField(LeftBegin, builder, format);
			builder.WriteSymbol(",");
			BuildASTField(LeftEnd, builder, format);
			builder.WriteSymbol(")");
			builder.Space();
			builder.WriteKeyword("OVERLAPS");
			builder.Space();
			builder.WriteSymbol("(");
			BuildASTField(RightBegin, builder, format);
			builder.WriteSymbol(",");
			BuildASTField(RightEnd, builder, format);
			builder.WriteSymbol(")");
		}
	}
}
