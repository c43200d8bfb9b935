/*
 * Extends a group-by list node's SQL output: it writes the node's own SQL, then appends WITH
 * ROLLUP when WithRollup is set. Assign copies that flag along with the base state.
 */
namespace CyviNix.SyveVio
{
	public class MySQLGroupByListExtender : AstExtender
	{
		public MySQLGroupByListExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		public bool WithRollup;
		
		public override void Assign(object source)
		{
			base.Assign(source);
			
			// If the source is another extender type, only the base state is copied and WithRollup
			// keeps its current value.
			if (source is MySQLGroupByListExtender)
				this.WithRollup = ((CyviNix.SyveVio.MySQLGroupByListExtender)(source)).WithRollup;
		}
		
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			n.BuildSQLDirect(builder, format);
			
			if (this.WithRollup)
			{
				builder.Space();
				builder.WriteKeyword("WITH");
				builder.Space();
				builder.WriteKeyword("ROLLUP");
			}
		}
	}
}
