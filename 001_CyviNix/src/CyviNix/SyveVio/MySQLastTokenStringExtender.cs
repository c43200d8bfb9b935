/*
 * Writes a string token's SQL, with an optional charset identifier before it and an optional
 * COLLATE clause after it. GetASTFields registers both identifiers as AST fields, found by
 * reflection.
 */
namespace CyviNix.SyveVio
{
	public class MySQLastTokenStringExtender : AstExtender
	{
		public MySQLastTokenStringExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// The names passed to GetField must match the declared field names, because a renamed
			// field makes GetField return null.
			l.Add(typeof(MySQLastTokenStringExtender).GetField("Charset", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLastTokenStringExtender).GetField("Collation", Helpers.ReflectionBindingFlags));
		}

		public AstTokenIdentifier Charset;
		
		public AstTokenIdentifier Collation;
		
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(this.Charset, builder, format, false);
			
			n.BuildSQLDirect(builder, format);
			// Without a Collation, only the charset and the node's own SQL are written.
			if (Collation != null)
			{
				builder.Space();
				builder.WriteKeyword("COLLATE");
				builder.Space();
				Collation.BuildSQL(builder, format);
			}
		}
	}
}
