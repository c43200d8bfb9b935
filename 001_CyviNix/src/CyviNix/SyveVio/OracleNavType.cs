namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle MODEL clause NAV options.
	/// </summary>
	public enum OracleNavType
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		None,
		/// <summary>
		/// IGNORE NAV.
		/// </summary>
		Ignore,
		/// <summary>
		/// KEEP NAV.
		/// </summary>
		Keep
	}
}
