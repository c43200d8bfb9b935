namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle MODEL clause rule order options.
	/// </summary>
	public enum OracleSQLModelOrderType
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		None,
		/// <summary>
		/// AUTOMATIC ORDER.
		/// </summary>
		Automatic,
		/// <summary>
		/// SEQUENTIAL ORDER.
		/// </summary>
		Sequental
	}
}
