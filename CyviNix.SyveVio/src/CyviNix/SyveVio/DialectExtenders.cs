namespace CyviNix.SyveVio
{
	/// <summary>
	/// Firebird FOR UPDATE [OF column, ...] clause of a select statement.
	/// </summary>
	public class FirebirdSQLForUpdateClause : AstNodeWithList
	{
		/// <summary>
		/// Items are the columns listed after OF.
		/// </summary>
		public FirebirdSQLForUpdateClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FOR");
			builder.Space();
			builder.WriteKeyword("UPDATE");
			// With no columns only the bare FOR UPDATE is written.
			if (Count > 0)
			{
				builder.Space();
				builder.WriteKeyword("OF");
				builder.Space();
				// The separator node exists only for this call and is disposed afterwards.
				using (AstNodeWithList separator = new AstNodeWithList(SQLContext))
				{
					separator.AddSymbol(",");
					separator.AddSpace();
					BuildList(builder, format, separator);
				}
			}
		}
	}

	/// <summary>
	/// Firebird extensions of select statements: FOR UPDATE.
	/// </summary>
	public class FirebirdSQLSelectStatementExtender : AstExtender
	{
		public FirebirdSQLForUpdateClause ForUpdate;

		public FirebirdSQLSelectStatementExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Fields are looked up by name through reflection, so renaming a field without changing
		/// its string makes GetField return null.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("ForUpdate", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The select statement is written first, and FOR UPDATE always follows it.
			n.BuildSQLDirect(builder, format);
			if (ForUpdate != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
				ForUpdate.BuildSQL(builder, format);
			}
		}
	}

	/// <summary>
	/// Firebird extensions of sub-query select expressions: TRANSACTION, FIRST/SKIP and PLAN.
	/// </summary>
	public class FirebirdSQLSubQuerySelectExpressionExtender : AstExtender
	{
		public AstTokenIdentifier Transaction;
		public SQLSubQueryFirstSkipClause First;
		public AstNodeWithList Plan;

		public FirebirdSQLSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Transaction", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("First", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Plan", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// The whole sub-query is written here instead of through BuildSQLDirect, because
		/// TRANSACTION and FIRST must go between SELECT and the select mode, and PLAN between
		/// HAVING and ORDER BY.
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Throws InvalidCastException unless the node is a SQLSubQuerySelectExpression.
			SQLSubQuerySelectExpression item = (SQLSubQuerySelectExpression)n;
			builder.WriteKeyword("SELECT");
			// This indent covers only the head and the select list; it ends before FROM.
			builder.AddIndent(format.IndentInPart);
			if (Transaction != null)
			{
				builder.Space();
				builder.WriteKeyword("TRANSACTION");
				builder.Space();
				Transaction.BuildSQL(builder, format);
			}
			if (First != null)
			{
				builder.Space();
				First.BuildSQL(builder, format);
			}
			item.BuildSelectMode(builder, format);
			if (format.NewLineAfterPartKeywords)
				builder.NewLine();
			item.BuildSelectListItems(builder, format);
			builder.EndIndent();
			item.BuildFromClause(builder, format);
			item.BuildWhereClause(builder, format);
			item.BuildGroupByClause(builder, format);
			item.BuildHavingClause(builder, format);
			// PLAN comes after HAVING and before ORDER BY.
			if (Plan != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
				builder.WriteKeyword("PLAN");
				builder.Space();
				Plan.BuildSQL(builder, format);
			}
			item.BuildOrderByClause(builder, format);
		}
	}

	/// <summary>
	/// Informix extensions of sub-select statements: the trailing LIMIT.
	/// </summary>
	public class InformixSQLSubSelectStatementExtender : AstExtender
	{
		public SQLLimit Limit;

		public InformixSQLSubSelectStatementExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Limit", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// No space is written before LIMIT here.
			n.BuildSQLDirect(builder, format);
			if (Limit != null)
				Limit.BuildSQL(builder, format);
		}
	}

	/// <summary>
	/// Netezza extensions of sub-select statements: LIMIT and OFFSET.
	/// </summary>
	public class NetezzaSubSelectStatementExtender : AstExtender
	{
		public SQLLimit Limit;
		public SQLOffset Offset;

		public NetezzaSubSelectStatementExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Limit", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Offset", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// When both are set, LIMIT is always written before OFFSET.
			n.BuildSQLDirect(builder, format);
			if (Limit != null)
				Limit.BuildSQL(builder, format);
			if (Offset != null)
				Offset.BuildSQL(builder, format);
		}
	}

	/// <summary>
	/// PostgreSQL DISTINCT ON (expression, ...) select mode.
	/// </summary>
	public class PostgreSQLSelectModeDistinctExtender : AstExtender
	{
		public SQLExpressionList On;

		public PostgreSQLSelectModeDistinctExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("On", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The node writes DISTINCT itself, and the ON list is appended after it.
			n.BuildSQLDirect(builder, format);
			if (On != null)
			{
				builder.Space();
				builder.WriteKeyword("ON");
				builder.Space();
				builder.WriteSymbol("(");
				using (AstNodeWithList separator = new AstNodeWithList(SQLContext))
				{
					separator.AddSymbol(",");
					separator.AddSpace();
					On.BuildList(builder, format, separator);
				}
				builder.WriteSymbol(")");
			}
		}
	}

	/// <summary>
	/// Oracle extensions of WITH clause items: the SEARCH and CYCLE clauses of recursive sub-query factoring.
	/// </summary>
	public class OracleWithClauseItemExtender : AstExtender
	{
		public AstNodeWithList SearchClause;
		public AstNodeWithList CycleClause;

		public OracleWithClauseItemExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("SearchClause", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("CycleClause", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// When both are present, SEARCH is written before CYCLE.
			n.BuildSQLDirect(builder, format);
			if (SearchClause != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
				SearchClause.BuildSQL(builder, format);
			}
			if (CycleClause != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
				CycleClause.BuildSQL(builder, format);
			}
		}
	}
}
