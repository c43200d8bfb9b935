namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//The SQL language supports column renaming with Column Aliases. A Column Alias can be used as an alternative name for an item in the select list of a query, or to provide a name for a computed column. It is used in the xref:SQLBuilderSelectFormat.UseAS Property.
	//
	//Column Alias expressions supply names for return columns. They are used with the SQL keyword AS to produce the comma-delimited list items for a select query.\n
	//Example: <code>column_name AS alias_name</code>.
	public class SQLAliasExpression : AstNode {
		public AstToken Alias;

		// INITIALIZATION
		//Creates an instance of the SQLAliasExpression class.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLAliasExpression(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		// RTL
		protected override void GetASTFields(AstFieldList l) {
			base.GetASTFields(l);
			l.Add(typeof(SQLAliasExpression).GetField("Alias", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			BuildASTField(Alias, builder, format);
		}
	}
}
