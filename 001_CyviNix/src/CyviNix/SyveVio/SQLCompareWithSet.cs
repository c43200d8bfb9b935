namespace CyviNix.SyveVio
{
	/// <summary>
	/// Quantifier of a comparison with a set.
	/// </summary>
	public enum SQLCompareWithSet
	{
		/// <summary>
		/// ALL.
		/// </summary>
		All,
		/// <summary>
		/// SOME.
		/// </summary>
		Some,
		/// <summary>
		/// ANY.
		/// </summary>
		Any
	}
}
