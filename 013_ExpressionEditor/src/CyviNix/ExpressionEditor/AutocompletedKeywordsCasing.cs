namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// Specifies the text casing of autocompleted keywords.
	/// </summary>
	public enum AutocompletedKeywordsCasing
	{
		/// <summary>
		/// autocompleted keyword to lower case.
		/// </summary>
		Lowercase = 0,
		/// <summary>
		/// autocompleted keyword to upper case.
		/// </summary>
		Uppercase = 1,
		/// <summary>
		/// autocompleted keyword to capitalized.
		/// </summary>
		Capitalized = 2
	}
}
