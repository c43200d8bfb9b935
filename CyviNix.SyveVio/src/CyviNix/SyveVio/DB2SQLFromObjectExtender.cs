/*
 * Attaches an optional TableSample child list to an extended node: GetASTFields registers it by
 * field name, and BuildSQLForNode writes it after the base node's SQL, preceded by a space.
 */
namespace CyviNix.SyveVio
{
	public class DB2SQLFromObjectExtender: AstExtender
	{
		public AstNodeWithList TableSample;

		public DB2SQLFromObjectExtender(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields (l);
			l.Add(this.GetType().GetField("TableSample", Helpers.ReflectionBindingFlags));
		}
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLForNode (n, builder, format);
			if (TableSample != null)
			{
				builder.Space();
				TableSample.BuildSQL(builder, format);
			}
		}
	}
}
