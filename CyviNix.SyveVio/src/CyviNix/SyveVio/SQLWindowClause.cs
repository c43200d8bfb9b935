namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents the WINDOW clause of a query: WINDOW name AS (definition) [, ...]
	/// </summary>
	public class SQLWindowClause : AstNodeWithList
	{
		public SQLWindowClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("WINDOW");
			// The indent opened here is closed after the list, so the items sit one level in.
			builder.AddIndent(format.IndentInPart);
			builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
			// The separator goes between items as a comma and a space. It is disposed once the
			// list has been written.
			using (AstNodeWithList separator = new AstNodeWithList(SQLContext))
			{
				separator.AddSymbol(",");
				separator.AddSpace();
				BuildList(builder, format, separator);
			}
			builder.EndIndent();
		}
	}

	/// <summary>
	/// Represents one named window of the WINDOW clause: name AS (definition)
	/// </summary>
	public class SQLWindowItem : AstNode
	{
		public AstTokenIdentifier Name;
		public AstNodeWithList Definition;

		public SQLWindowItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Both fields are found by their name strings, so a rename has to change these strings
		/// too.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLWindowItem).GetField("Name", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLWindowItem).GetField("Definition", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(Name, builder, format);
			builder.Space();
			builder.WriteKeyword("AS");
			builder.Space();
			// The parentheses are written here. If Definition also produced its own, they would
			// appear twice.
			builder.WriteSymbol("(");
			BuildASTField(Definition, builder, format);
			builder.WriteSymbol(")");
		}
	}
}
