namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//An ancestor class for
	//xref:SQLExpressionConstant,
	//xref:SQLExpressionOperation,
	//xref:SQLExpressionExpressionItem and
	//xref:SQLExpressionList.
	public class SQLExpressionItem : AstNode {
		// INITIALIZATION
		//Creates an instance of SQLExpressionItem class.
		//
		//<note type="implementnotes">For internal use only.</note>
		public SQLExpressionItem(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		// METHODS
		//Clones (duplicates) a node structure.
		public new SQLExpressionItem Clone(BaseSQLContext sqlContext) {
			return (SQLExpressionItem)base.Clone(sqlContext);
		}

		// Find-and-replace: searches for e expression and replaces it.\n
		public virtual void RemoveLExpression(SQLExpressionItem e) {
		}

		//Re-inserts e expression back.\n
		public virtual void RestoreLExpression(SQLExpressionItem e) {
		}

		//Returns a boolean value indicating whether the expression item is logical or not. Logical expression items return TRUE, while non-logical expression items return FALSE.\n
		public virtual bool IsLogical() {
			return false;
		}

		//This method (when called on the root node of an SQL expression tree) creates a new expression structure and returns its root expression item; the found expression item is returned in ei.
		//
		//The new structure includes this expression item on the left and a constant expression on the right.\n
		//<note type="note">Important!&#160;This method should only be called from the root node.</note>
		public virtual SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei) {
			SQLExpressionItem Result;

			Result = new SQLExpressionOperatorBinary(SQLContext, this, "OR");
			SQLExpressionConstant e = new SQLExpressionConstant(SQLContext);
			e.AddKeyword("1", false, 2);
			((SQLExpressionOperatorBinary)Result).RExpression = e;
			ei = this;

			return Result;
		}

		public virtual void BuildSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten) {
			BuildSQL(builder, selectFormat);
		}

		// RTL
		protected override void RemoveReferencesToDatasourceInternal(SQLFromSource fs) {
		}
	}
}
