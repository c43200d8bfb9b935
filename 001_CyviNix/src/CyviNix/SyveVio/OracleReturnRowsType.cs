namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates Oracle MODEL clause RETURN ROWS options.
	/// </summary>
	public enum OracleReturnRowsType
	{
		/// <summary>
		/// RETURN ALL ROWS.
		/// </summary>
		All,
		/// <summary>
		/// RETURN UPDATED ROWS.
		/// </summary>
		Updated
	}
}
