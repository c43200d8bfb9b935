namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates server versions supported by Oracle syntax.
	/// </summary>
	public enum OracleServerVersion
	{
		/// <summary>
		/// Oracle 7.
		/// </summary>
		Oracle7,
		/// <summary>
		/// Oracle 8.
		/// </summary>
		Oracle8,
		/// <summary>
		/// Oracle 9.
		/// </summary>
		Oracle9,
		/// <summary>
		/// Oracle 10.
		/// </summary>
		Oracle10,
		/// <summary>
		/// Oracle 11.
		/// </summary>
		Oracle11
	}
}
