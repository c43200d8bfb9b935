namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates versions supported by MSSQLSyntaxProvider.
	/// </summary>
	public enum MSSQLServerVersion
	{
		/// <summary>
		/// SQL syntax provider should automatically detect current version of 
		/// MS SQL Server
		/// </summary>
		Auto,
		/// <summary>
		/// Microsoft SQL Server version 7.0.
		/// </summary>
		MSSQL7,
		/// <summary>
		/// Microsoft SQL Server 2000.
		/// </summary>
		MSSQL2000,
		/// <summary>
		/// Microsoft SQL Server 2005.
		/// </summary>
		MSSQL2005,

		/// <summary>
		/// Microsoft SQl Server 2008.
		/// </summary>
		MSSQL2008,

		/// <summary>
		/// Microsoft SQl Server 2012.
		/// </summary>
		MSSQL2012,
	}
}
