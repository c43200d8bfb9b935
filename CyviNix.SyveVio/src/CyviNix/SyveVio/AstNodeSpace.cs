namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents space between parts of AST expression
	/// </summary>
	public class AstNodeSpace : AstNode
	{
		/// <summary>
		/// AST NodeSpace constructor
		/// </summary>
		/// <param name="sqlContext">AST Node SQL context</param>
		public AstNodeSpace(BaseSQLContext sqlContext) : base(sqlContext)
		{
			NewLineIndex = 3;
		}

		/// <summary>
		/// AST NodeSpace constructor
		/// </summary>
		/// <param name="sqlContext">AST Node SQL context</param>
		/// <param name="newLineIndex">NewLineIndex</param>
		public AstNodeSpace(BaseSQLContext sqlContext, int newLineIndex) : base(sqlContext)
		{
			NewLineIndex = newLineIndex;
		}

		public int NewLineIndex;

		public override void Assign(object source)
		{
			base.Assign(source);
			var astNodeSpace = source as AstNodeSpace;
			if (astNodeSpace != null)
				NewLineIndex = astNodeSpace.NewLineIndex;
		}

		/// <summary>
		/// Clones AST NodeSpace
		/// </summary>
		/// <returns>Clone of current AST NodeSpace</returns>
		public AstNodeSpace Clone()
		{
			return (AstNodeSpace)Clone(SQLContext);
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.Space(NewLineIndex);
		}
	}
}
