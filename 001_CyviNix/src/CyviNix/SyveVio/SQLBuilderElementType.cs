namespace CyviNix.SyveVio
{
	/// <summary>
	/// Type of an element produced by the SQL builder.
	/// </summary>
	public enum SQLBuilderElementType
	{
		/// <summary>
		/// Text.
		/// </summary>
		String,
		/// <summary>
		/// Space.
		/// </summary>
		Space,
		/// <summary>
		/// Possible new line point.
		/// </summary>
		NewLinePoint,
		/// <summary>
		/// Indent start.
		/// </summary>
		AddIndent,
		/// <summary>
		/// Indent end.
		/// </summary>
		EndIndent
	}
}
