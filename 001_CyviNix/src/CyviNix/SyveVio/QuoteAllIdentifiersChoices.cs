namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies whether all identifiers are quoted.
	/// </summary>
	public enum QuoteAllIdentifiersChoices
	{
		/// <summary>
		/// Same as the query builder setting.
		/// </summary>
		AsInQueryBuilder,
		/// <summary>
		/// Quote all identifiers.
		/// </summary>
		Yes,
		/// <summary>
		/// Don't quote all identifiers.
		/// </summary>
		No
	}
}
