namespace CyviNix.SyveVio
{
	/// <summary>
	/// Builds SQL-92 literals and identifiers for the metadata queries.
	/// </summary>
	internal static class SQLUtils
	{
		/// <summary>
		/// Returns the name as a double-quoted identifier.
		/// </summary>
		public static string MakeIdentifier(string name)
		{
			return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Returns the value as a single-quoted string literal.
		/// </summary>
		public static string MakeString(string value)
		{
			return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
		}
	}
}
