namespace CyviNix.SyveVio
{
	/// <summary>
	/// Placement of NULL values in ORDER BY.
	/// </summary>
	public enum SQLOrderByNullOrdering
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		Default,
		/// <summary>
		/// NULLS FIRST.
		/// </summary>
		NullsFirst,
		/// <summary>
		/// NULLS LAST.
		/// </summary>
		NullsLast
	}
}
