namespace CyviNix.SyveVio
{
	/// <summary>
	/// Describes an addition made to the query.
	/// </summary>
	public class SQLBuilderElement
	{
		/// <summary>
		/// Defines the type of addition.
		/// </summary>
		public SQLBuilderElementType ElementType;
		/// <summary>
		/// Defines a preference to write space.
		/// </summary>
		/// <seealso cref="T:SQLBuilder.Space()" />
		public int NewLineIndex;
		/// <summary>
		/// Defines amount of indentation increased or decreased.
		/// </summary>
		/// <seealso cref="T:SQLBuilder.AddIndent()" />
		public double AddIndent;
		/// <summary>
		/// Defines a approximate length of the string in specific text measure units,
		/// used to estimate the eligibility of the symbols for the current position.
		/// </summary>
		public double Width;
		/// <summary>
		/// Specifies the original part of query.
		/// </summary>
		public string Val;
		/// <summary>
		/// Specifies the part of the query in the target measure.
		/// </summary>
		public string ValToWrite;
	}
}
