namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies a part of a query.
	/// </summary>
	public enum QueryPart
	{
		/// <summary>
		/// The whole query.
		/// </summary>
		Query,
		/// <summary>
		/// A sub-query.
		/// </summary>
		SubQuery,
		/// <summary>
		/// A union sub-query.
		/// </summary>
		UnionSubQuery
	}
}
