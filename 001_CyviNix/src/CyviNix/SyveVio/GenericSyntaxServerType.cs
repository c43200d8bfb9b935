namespace CyviNix.SyveVio
{
	/// <summary>
	/// Enumerates server types supported by the universal syntax.
	/// </summary>
	public enum GenericSyntaxServerType
	{
		/// <summary>
		/// Microsoft SQL Server.
		/// </summary>
		MSSQL,
		/// <summary>
		/// Microsoft SQL Server Compact.
		/// </summary>
		MSSQLCE,
		/// <summary>
		/// Microsoft SQL Azure.
		/// </summary>
		MSSQLAzure,
		/// <summary>
		/// Microsoft Access.
		/// </summary>
		MSAccess,
		/// <summary>
		/// MySQL.
		/// </summary>
		MySQL,
		/// <summary>
		/// Oracle.
		/// </summary>
		Oracle,
		/// <summary>
		/// PostgreSQL.
		/// </summary>
		PostgreSQL,
		/// <summary>
		/// Firebird.
		/// </summary>
		Firebird,
		/// <summary>
		/// IBM DB2.
		/// </summary>
		DB2,
		/// <summary>
		/// Sybase.
		/// </summary>
		Sybase,
		/// <summary>
		/// Sybase SQL Anywhere.
		/// </summary>
		SybaseAsa,
		/// <summary>
		/// Informix.
		/// </summary>
		Informix,
		/// <summary>
		/// SQLite.
		/// </summary>
		SQLite,
		/// <summary>
		/// VistaDB.
		/// </summary>
		VistaDB,
		/// <summary>
		/// Teradata.
		/// </summary>
		Teradata,
		/// <summary>
		/// Unknown server.
		/// </summary>
		Unknown
	}

	/// <summary>
	/// Enumerates the identifier quotes of a server described by a ServerDescriptor.
	/// </summary>
	public enum GenericSyntaxIdentifierQuotes
	{
		/// <summary>
		/// "identifier" (ANSI).
		/// </summary>
		DoubleQuotes,
		/// <summary>
		/// [identifier].
		/// </summary>
		SquareBrackets
	}
}
