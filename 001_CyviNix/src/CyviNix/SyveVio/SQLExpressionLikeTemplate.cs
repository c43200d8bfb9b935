/*
 * Renders a LIKE-style predicate: the left operand comes from the base class, then an optional
 * NOT, the operator word held in LikeOperator, the pattern and an optional ESCAPE clause. Like and
 * Escape are registered as AST fields together with the base fields.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionLikeTemplate : SQLExpressionLogicalOperation
	{
		/// <summary>
		/// Written verbatim as a keyword, so the output uses whatever operator word was stored
		/// here.
		/// </summary>
		public string LikeOperator;
		public bool HaveNot;

		public SQLExpressionItem Like;
		public SQLExpressionItem Escape;

		public SQLExpressionLikeTemplate(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionLikeTemplate(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLExpressionLikeTemplate).GetField("Like", Helpers.BF));
			l.Add(typeof(SQLExpressionLikeTemplate).GetField("Escape", Helpers.BF));
		}

		public override void Assign(object source)
		{
			base.Assign(source);

			// Only the scalar settings are copied here; the child expressions are handled through
			// the AST field list.
			if (source is SQLExpressionLikeTemplate)
			{
				this.LikeOperator = ((SQLExpressionLikeTemplate)source).LikeOperator;
				this.HaveNot = ((SQLExpressionLikeTemplate)source).HaveNot;
			}
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.Space(3);

			if (this.HaveNot)
			{
				builder.WriteKeyword("NOT");

				builder.Space();
			}

			builder.WriteKeyword(this.LikeOperator);

			builder.Space();

			BuildASTField(this.Like, builder, format);

			// The ESCAPE clause is written only when an escape expression is set; with HaveNot
			// true it yields, for example, x NOT LIKE 'a%' ESCAPE '!'.
			if (this.Escape != null)
			{
				builder.Space();

				builder.WriteKeyword("ESCAPE");

				builder.Space();

				this.Escape.BuildSQL(builder, format);
			}
		}
	}
}
