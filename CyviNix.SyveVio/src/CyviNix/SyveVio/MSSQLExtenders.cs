namespace CyviNix.SyveVio
{
	/// <summary>
	/// MS SQL Server extensions of sub-query select expressions: TOP and INTO.
	/// </summary>
	public class MSSQLSubQuerySelectExpressionExtender : AstExtender
	{
		/// <summary>
		/// GetASTFields looks up Top and Into by name string, so renaming either field requires
		/// changing those strings too.
		/// </summary>
		public SQLSubQueryTopPart Top;
		public SQLQualifiedName Into;

		public MSSQLSubQuerySelectExpressionExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Top", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Into", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Emits the T-SQL clause order: SELECT, select mode, TOP, select list, INTO, then FROM
		/// through ORDER BY. For example: "SELECT DISTINCT TOP 10 a INTO t FROM s".
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLSubQuerySelectExpression item = (SQLSubQuerySelectExpression)n;
			builder.WriteKeyword("SELECT");
			builder.AddIndent(format.IndentInPart);
			item.BuildSelectMode(builder, format);
			if (Top != null)
			{
				builder.Space();
				Top.BuildSQL(builder, format);
			}
			if (format.NewLineAfterPartKeywords)
				builder.NewLine();
			item.BuildSelectListItems(builder, format);
			builder.EndIndent();
			if (Into != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 0);
				builder.WriteKeyword("INTO");
				builder.AddIndent(format.IndentInPart);
				builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
				Into.BuildSQL(builder, format);
				builder.EndIndent();
			}
			item.BuildFromClause(builder, format);
			item.BuildWhereClause(builder, format);
			item.BuildGroupByClause(builder, format);
			item.BuildHavingClause(builder, format);
			item.BuildWindowClause(builder, format);
			item.BuildOrderByClause(builder, format);
		}
	}

	/// <summary>
	/// MS SQL Server extensions of GROUP BY: GROUP BY ALL and WITH CUBE / WITH ROLLUP.
	/// </summary>
	public class MSSQLGroupByListExtender : AstExtender
	{
		/// <summary>
		/// These are plain values, not AST nodes, so they are copied in Assign rather than listed
		/// in GetASTFields.
		/// </summary>
		public bool All;
		public MSSQLGroupByWith GroupWith = MSSQLGroupByWith.None;

		public MSSQLGroupByListExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			MSSQLGroupByListExtender ext = source as MSSQLGroupByListExtender;
			if (ext != null)
			{
				All = ext.All;
				GroupWith = ext.GroupWith;
			}
		}

		/// <summary>
		/// With All=true and GroupWith=Rollup the list is written as "ALL a, b WITH ROLLUP". Any
		/// GroupWith other than None or Cube prints ROLLUP.
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (All)
			{
				builder.WriteKeyword("ALL");
				builder.Space();
			}
			n.BuildSQLDirect(builder, format);
			if (GroupWith != MSSQLGroupByWith.None)
			{
				builder.Space();
				builder.WriteKeyword("WITH");
				builder.Space();
				builder.WriteKeyword(GroupWith == MSSQLGroupByWith.Cube ? "CUBE" : "ROLLUP");
			}
		}
	}

	/// <summary>
	/// MS SQL Server extensions of FROM sources: the table hints WITH (...).
	/// </summary>
	public class MSSQLFromSourceExtender : AstExtender
	{
		public AstNodeWithList ObjectJoinHint;

		public MSSQLFromSourceExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("ObjectJoinHint", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// The table hint follows the alias and the column list, as in "T x WITH (...)".
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLFromSource fromSource = (SQLFromSource)n;
			fromSource.BuildExpression(builder, format);
			fromSource.BuildAlias(builder, format);
			fromSource.BuildColumnNamesList(builder, format);
			if (ObjectJoinHint != null)
			{
				builder.Space();
				ObjectJoinHint.BuildSQL(builder, format);
			}
		}
	}

	/// <summary>
	/// MS SQL Server extensions of expression items: COLLATE.
	/// </summary>
	public class MSSQLExpressionItemExtender : AstExtender
	{
		public MSSQLCollate Collate;

		public MSSQLExpressionItemExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Collate", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// COLLATE is written after the expression it qualifies.
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			n.BuildSQLDirect(builder, format);
			if (Collate != null)
			{
				builder.Space();
				Collate.BuildSQL(builder, format);
			}
		}
	}
}
