/*
 * Renders an object alias in generated SQL, deciding whether to put AS before it, and copies the
 * AS flag when one node is assigned from another. BuildAliasName writes the bare identifier for
 * callers that need the alias without the keyword.
 */
namespace CyviNix.SyveVio
{
	public class SQLAliasObjectAlias : AstNode
	{
		/// <summary>
		/// Records whether the source text had AS; it only matters when the builder mode is
		/// WriteKeywordWhenUnmatched.
		/// </summary>
		public bool AsKeyword;
		public AstTokenIdentifier Alias;

		public SQLAliasObjectAlias(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public override void Assign(object source)
		{
			base.Assign(source);

			if (source is SQLAliasObjectAlias)
			{
				this.AsKeyword = ((SQLAliasObjectAlias)source).AsKeyword;
			}
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLAliasObjectAlias).GetField("Alias", Helpers.BF));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			bool keyMandatory = this.SQLContext.SyntaxProvider.IsAsKeywordInObjectAliasMandatory();

			// AS is written if the syntax provider requires it, if the builder always writes it,
			// or if the builder writes it when unmatched and the source had it; e.g. that last
			// mode with AsKeyword false gives only the alias.
			if (keyMandatory || builder.AsKeywordInObjectAlias == SkipKeywordMode.WriteKeyword || ((builder.AsKeywordInObjectAlias == SkipKeywordMode.WriteKeywordWhenUnmatched) && this.AsKeyword))
			{
				builder.WriteKeyword("AS");
				builder.Space();
			}

			BuildASTField(this.Alias, builder, format);
		}

		public void BuildAliasName(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(this.Alias, builder, format);
		}
	}
}
