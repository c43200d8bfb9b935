/*
 * Adds an optional Lateral keyword and ContinueHandler list to an extended node, registers both by
 * field name in GetASTFields, and writes them before the base node's SQL rather than after it.
 */
namespace CyviNix.SyveVio
{
	public class DB2SQLFromQueryExtender: AstExtender
	{
		public AstTokenKeyword Lateral;
		public AstNodeWithList ContinueHandler;
		
		public DB2SQLFromQueryExtender(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(this.GetType().GetField("Lateral", Helpers.ReflectionBindingFlags));
			l.Add(this.GetType().GetField("ContinueHandler", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The order of writes is fixed: with both set, the output is Lateral, a space,
			// ContinueHandler, a space, then the base node's text, and each one that is null is
			// skipped along with its space.
			if (Lateral != null)
			{ 
				Lateral.BuildSQL(builder, format);
				builder.Space();
			}

			if (ContinueHandler != null)
			{
				ContinueHandler.BuildSQL(builder, format);
				builder.Space();
			}

			base.BuildSQLForNode (n, builder, format);
		}
	}
}
