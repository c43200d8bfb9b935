namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// Specifies how parentheses in the expression are highlighted.
	/// </summary>
	public enum ParenthesesHighlighting
	{
		/// <summary>
		/// No highlighting.
		/// </summary>
		NoHighlight,
		/// <summary>
		/// Highlight with color.
		/// </summary>
		HighlightWithColor,
		/// <summary>
		/// Highlight with rectangle.
		/// </summary>
		HighlightWithOutline
	}
}
