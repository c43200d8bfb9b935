namespace CyviNix.SyveVio
{
	/// <summary>
	/// Prefix of an aggregate function parameter.
	/// </summary>
	public enum SQLAggregateParamPrefix
	{
		/// <summary>
		/// ALL.
		/// </summary>
		All,
		/// <summary>
		/// DISTINCT.
		/// </summary>
		Distinct,
		/// <summary>
		/// UNIQUE.
		/// </summary>
		Unique
	}
}
