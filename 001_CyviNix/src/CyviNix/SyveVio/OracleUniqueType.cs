namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle MODEL clause uniqueness options.
	/// </summary>
	public enum OracleUniqueType
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		None,
		/// <summary>
		/// UNIQUE DIMENSION.
		/// </summary>
		Dimension,
		/// <summary>
		/// UNIQUE SINGLE REFERENCE.
		/// </summary>
		SingleReference
	}
}
