namespace CyviNix.SyveVio
{
	/// <summary>
	/// Space non terminal that specifies number of new line characters between two other non terminals (tokens).
	/// </summary>
	public class AstNodeSpace : AstNode
	{
		/// <summary>
		/// Number of new line characters that are put between two neighbors.
		/// </summary>
		public int NewLineIndex;

		/// <summary>
		/// Initializes a new instance of the <c>AstNodeSpace</c> class.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		public AstNodeSpace(BaseSQLContext sqlContext) : base(sqlContext)
		{
			NewLineIndex = 3;
		}

		/// <summary>
		/// Initializes a new instance of the <c>AstNodeSpace</c> class with the specified new line index (<see cref="P:CyviNix.SyveVio.AstNodeSpace.NewLineIndex" />).
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		/// <param name="newLineIndex">Value to initialize the <see cref="P:CyviNix.SyveVio.AstNodeSpace.NewLineIndex" /> property.</param>
		public AstNodeSpace(BaseSQLContext sqlContext, int newLineIndex) : base(sqlContext)
		{
			NewLineIndex = newLineIndex;
		}

		/// <summary>
		/// Assigns the source node to this node.
		/// </summary>
		/// <param name="source">A valid instance of <c>AstNode</c> class (or a derived one like <c>AstTokenList</c>) depending on <c>MinNodeClass</c> requirements.</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is AstNodeSpace)
			{
				NewLineIndex = ((AstNodeSpace)source).NewLineIndex;
			}
		}

		/// <summary>
		/// Creates and returns a copy of this node.
		/// </summary>
		/// <returns>The cloned copy of this node.</returns>
		public new AstNodeSpace Clone()
		{
			return (AstNodeSpace)Clone(this.SQLContext);
		}

		/// <summary>
		/// Prints this node "as is" (directly).
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.Space(NewLineIndex);
		}
	}
}
