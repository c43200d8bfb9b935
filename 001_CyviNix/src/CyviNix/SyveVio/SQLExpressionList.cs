namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//The class represents an expression items list.
	public class SQLExpressionList : AstNodeWithList {
		// INITIALIZATION
		//Creates an instance of SQLExpressionList class.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLExpressionList(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		public new SQLExpressionItem this[int index] {
			get {
				return (SQLExpressionItem)Items[index];
			}
			set {
				Items[index] = value;
			}
		}

		// RTL
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			using (AstNodeWithList parent = new AstNodeWithList(SQLContext)) {
				parent.AddSymbol(",");
				parent.AddSpace();
				BuildList(builder, format, parent);
			}
		}
	}
}
