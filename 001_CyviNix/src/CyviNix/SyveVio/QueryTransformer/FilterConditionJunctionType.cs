namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Junction type of filter conditions.
	/// </summary>
	public enum FilterConditionJunctionType
	{
		/// <summary>
		/// Conditions joined with OR.
		/// </summary>
		Or = 1,
		/// <summary>
		/// Conditions joined with AND.
		/// </summary>
		And = 3,
		/// <summary>
		/// Same as Or.
		/// </summary>
		Any = 1,
		/// <summary>
		/// Same as And.
		/// </summary>
		All = 3
	}
}
