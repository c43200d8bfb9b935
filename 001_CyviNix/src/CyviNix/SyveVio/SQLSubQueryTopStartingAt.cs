/*
 * An AST node for a STARTING AT clause. GetASTFields registers the StartingAt number field, and
 * BuildSQLDirect writes the two keywords followed by that number.
 */
using System.Reflection;

namespace CyviNix.SyveVio
{
	public class SQLSubQueryTopStartingAt : AstNode
	{
		public AstTokenNumber StartingAt;

		public SQLSubQueryTopStartingAt(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// The string must match the field's declared name, or GetField finds nothing.
			l.Add(GetType().GetField("StartingAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
		}

		public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
		{
			Builder.WriteKeyword("STARTING");
			Builder.Space();
			Builder.WriteKeyword("AT");
			Builder.Space();
			BuildASTField(StartingAt, Builder, Format);
		}
	}
}
