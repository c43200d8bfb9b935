namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//The class represents a simple expression item list.
	public class SQLExpressionNodeList : SQLExpressionItem {
		public AstNodeWithList Items;

		// INITIALIZATION
		//Creates an instance of SQLExpressionNodeList class.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLExpressionNodeList(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		// RTL
		protected override void GetASTFields(AstFieldList l) {
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionNodeList).GetField("Items", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			BuildASTField(Items, builder, format);
		}
	}
}
