namespace CyviNix.SyveVio
{
	/// <summary>
	///     LIKE template expression.
	/// </summary>
	public class SQLExpressionLikeTemplate : SQLExpressionLogicalOperation
	{
		/// <summary>
		///     LIKE operator
		/// </summary>
		public string LikeOperator;
		/// <summary>
		///     NOT operator after LIKE
		/// </summary>
		public bool HaveNot;
		/// <summary>
		///     LIKE expression
		/// </summary>
		public SQLExpressionItem Like;
		/// <summary>
		///     ESCAPE keyword expression
		/// </summary>
		public SQLExpressionItem Escape;

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionLikeTemplate" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionLikeTemplate(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionLikeTemplate" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		/// <param name="lExpression">The left lExpression</param>
		public SQLExpressionLikeTemplate(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLExpressionLikeTemplate).GetField("Like", Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLExpressionLikeTemplate).GetField("Escape", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		///     Assigns the specified node to this node.
		/// </summary>
		/// <param name="source">Source node</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLExpressionLikeTemplate)
			{
				LikeOperator = ((SQLExpressionLikeTemplate) source).LikeOperator;
				HaveNot = ((SQLExpressionLikeTemplate) source).HaveNot;
			}
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			builder.Space(3);
			if (HaveNot)
			{
				builder.WriteKeyword("NOT");
				builder.Space();
			}
			builder.WriteKeyword(LikeOperator);
			builder.Space();
			BuildASTField(Like, builder, format);
			if (Escape != null)
			{
				builder.Space();
				builder.WriteKeyword("ESCAPE");
				builder.Space();
				Escape.BuildSQL(builder, format);
			}
		}
	}
}
