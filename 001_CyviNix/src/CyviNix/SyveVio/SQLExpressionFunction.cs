/*
 * Writes an SQL function call as its name followed by a parenthesized argument list separated by
 * ", ". Names the context reports as built-in are normalized on a disposable clone and written
 * from that, while other names are written as stored.
 */
namespace CyviNix.SyveVio {
	// RECORD DESCRIPTION
	//An expression item function. Supplies the information about the SQL aggregate and scalar functions, their names and arguments.
	public class SQLExpressionFunction : SQLExpressionItem {
		public SQLQualifiedName Name;
		public AstNodeWithList Params;

		// INITIALIZATION
		public SQLExpressionFunction(BaseSQLContext sqlContext)
			: base(sqlContext) {
		}

		// RTL
		protected override void GetASTFields(AstFieldList l) {
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionFunction).GetField("Name", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionFunction).GetField("Params", Helpers.ReflectionBindingFlags));
		}

		// Character cases when names of functions are rewritten
		private void builtinFunctionNormalize(SQLBuilder builder, SQLBuilderSelectFormat format, SQLQualifiedName fName) {
			// Only the clone is normalized, so Name in the tree stays unchanged; the finally block
			// disposes it even if writing fails.
			SQLQualifiedName name = fName.Clone(SQLContext) as SQLQualifiedName;
			try {
				SQLContext.BuiltinFunctionNormalize(name);
				name.BuildSQL(builder, format);
			} finally {
				name.Dispose();
			}
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
			if (Name != null) {
				if (SQLContext.IsNameOfBuiltinFunction(Name)) {
					builtinFunctionNormalize(builder, format, Name);
				} else {
					Name.BuildSQL(builder, format);
				}
			}
			// The parentheses are written even when Params is null, so a call without arguments
			// renders as name().
			builder.WriteSymbol("(");
			if (Params != null) {
				// This temporary node only carries the ", " separator that BuildList puts between
				// arguments.
				AstNodeWithList parent = new AstNodeWithList(SQLContext);
				try {
					parent.AddSymbol(",");
					parent.AddSpace();
					Params.BuildList(builder, format, parent);
				} finally {
					parent.Dispose();
				}
			}
			builder.WriteSymbol(")");
		}
	}
}
