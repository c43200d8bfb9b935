namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class extends the SQL select statement with the Informix FOR clause
	/// </summary>
	public class InformixSQLSelectStatementExtender : InformixSQLSubSelectStatementExtender
	{


		public AstNode forClause;	// Node of SQLForClause class

		public InformixSQLSelectStatementExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}


		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("forClause", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLSubSelectStatement selectStatement = (SQLSubSelectStatement) n;

			builder.AddIndent(format.IndentGlobal);

			// build the WITH statements
			selectStatement.BuildWithClause(builder, format);

			selectStatement.BuildSelects(builder, format);
			selectStatement.BuildOrderByClause(builder, format);
			if (Limit != null)
				Limit.BuildSQL(builder, format);
			if (forClause != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
				forClause.BuildSQL(builder, format);
			}
			
			builder.EndIndent();
		}

	}
}
