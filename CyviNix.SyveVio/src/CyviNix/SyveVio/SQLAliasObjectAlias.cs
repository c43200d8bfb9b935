namespace CyviNix.SyveVio
{
	/// <summary>
	///     Database object alias.
	/// </summary>
	public class SQLAliasObjectAlias : AstNode
	{
		/// <summary>
		///     Indicating if the AS keyword has been used or not (only for T-SQL syntax)
		/// </summary>
		public bool AsKeyword;
		/// <summary>
		///     Alias value
		/// </summary>
		public AstTokenIdentifier Alias;

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLAliasObjectAlias" /> class.
		/// </summary>
		/// <param name="sqlContext">Sql context</param>
		public SQLAliasObjectAlias(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Assigns the specified node to this node.
		/// </summary>
		/// <param name="source">Source node</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is SQLAliasObjectAlias)
			{
				AsKeyword = ((SQLAliasObjectAlias) source).AsKeyword;
			}
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLAliasObjectAlias).GetField("Alias", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			bool isAsKeywordMandatory = SQLContext.SyntaxProvider.IsAsKeywordInObjectAliasMandatory();
			if (isAsKeywordMandatory || (builder.AsKeywordInObjectAlias == SkipKeywordMode.PrintAlways) ||
			    (builder.AsKeywordInObjectAlias != SkipKeywordMode.SkipIfPossible && AsKeyword))
			{
				builder.WriteKeyword("AS");
				builder.Space();
			}
			BuildASTField(Alias, builder, format);
		}

		/// <summary>
		///     Builds an SQL expression for the alias name.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public void BuildAliasName(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(Alias, builder, format);
		}
	}
}
