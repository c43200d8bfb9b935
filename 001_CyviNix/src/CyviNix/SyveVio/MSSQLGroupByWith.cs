namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates GROUP BY ... WITH options supported by MSSQLSyntaxProvider.
	/// </summary>
	public enum MSSQLGroupByWith
	{
		/// <summary>
		/// Not inserted.
		/// </summary>
		None,

		/// <summary>
		/// Microsoft SQL Server >= 7 GROUP BY ... WITH CUBE
		/// </summary>
		Cube,

		/// <summary>
		/// Microsoft SQL Server >= 7 GROUP BY ... WITH ROLLUP
		/// </summary>
		Rollup,

	}
}
