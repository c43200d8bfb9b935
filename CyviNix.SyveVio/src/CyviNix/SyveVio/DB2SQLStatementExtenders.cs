/*
 * Defines AST nodes that each write one fixed SQL clause: FOR UPDATE with an optional OF list, FOR
 * READ ONLY, FOR FETCH ONLY, OPTIMIZE FOR with a row count, and WITH an isolation keyword with an
 * optional lock part. Each node emits its keywords straight into the SQLBuilder in BuildSQLDirect.
 * Nodes with child tokens register those fields by name in GetASTFields so the shared AST handling
 * can find them.
 */
namespace CyviNix.SyveVio
{
	public class DB2SQLForUpdateClause: AstNodeWithList
	{
		public DB2SQLForUpdateClause(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FOR");
			builder.Space();
			builder.WriteKeyword("UPDATE");
			// With no items only FOR UPDATE is written; with items a and b the output is FOR
			// UPDATE OF a, b.
			if (Count > 0)
			{
				builder.Space();
				builder.WriteKeyword("OF");
				builder.Space();
				
				for (int i = 0; i < Count; i++)
				{
					// The comma and space go before every item except the first, so none trails
					// the last item.
					if (i > 0)
					{
						builder.WriteSymbol(",");
						builder.Space();
					}
					
					Items[i].BuildSQL(builder, format);
				}
			}	
		}
	}
	
	public class DB2SQLForReadOnlyClause: AstNode
	{
		public DB2SQLForReadOnlyClause(BaseSQLContext sqlContext): base(sqlContext)
		{
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FOR");
			builder.Space();
			builder.WriteKeyword("READ");
			builder.Space();
			builder.WriteKeyword("ONLY");
		}
	}
	
	public class DB2SQLForFetchOnlyClause: AstNode
	{
		public DB2SQLForFetchOnlyClause(BaseSQLContext sqlContext): base(sqlContext)
		{
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("FOR");
			builder.Space();
			builder.WriteKeyword("FETCH");
			builder.Space();
			builder.WriteKeyword("ONLY");
		}
	}
	
	public class DB2SQLOptimizeForClause: AstNode
	{
		public AstTokenNumber Count;

		public DB2SQLOptimizeForClause(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(this.GetType().GetField("Count", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("OPTIMIZE");
			builder.Space();
			builder.WriteKeyword("FOR");
			builder.Space();
			// Without a Count token the output is OPTIMIZE FOR ROWS ONLY, with no number.
			if (Count != null)
			{
				Count.BuildSQL(builder, format);
	
				builder.Space();
				// A token equal to ALL gives OPTIMIZE FOR ALL ROWS; any other token, such as 10,
				// gives OPTIMIZE FOR 10 ROWS ONLY.
				if (Count.Token == "ALL")
					builder.WriteKeyword("ROWS");
				else
					builder.WriteKeyword("ROWS ONLY");
			}
			else
				builder.WriteKeyword("ROWS ONLY");
		}
	}

	public class DB2SQLIsolationClause: AstNode
	{
		public AstTokenKeyword IsolationType;
		public AstTokenKeyword LockType;

		public DB2SQLIsolationClause(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(this.GetType().GetField("IsolationType", Helpers.ReflectionBindingFlags));
			l.Add(this.GetType().GetField("LockType", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("WITH");
			builder.Space();
			// When both tokens are null, only WITH and a trailing space are written.
			if (IsolationType != null)
				IsolationType.BuildSQL(builder, format);

			// When LockType is set it adds WITH RS USE, the lock token and LOCKS. The RS keyword
			// is fixed here and does not depend on IsolationType.
			if (LockType != null)
			{
				builder.Space();
				builder.WriteKeyword("WITH");
				builder.Space();
				builder.WriteKeyword("RS");
				builder.Space();
				builder.WriteKeyword("USE");
				builder.Space();
				LockType.BuildSQL(builder, format);
				builder.Space();
				builder.WriteKeyword("LOCKS");
			}
		}
	}
}
