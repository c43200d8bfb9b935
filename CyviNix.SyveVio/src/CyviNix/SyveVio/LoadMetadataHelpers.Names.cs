namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		private const string STR_DOT = ".";

		private const string STR_PERCENT = "%";

		/// <summary>
		/// Keys of the values cached in the server properties.
		/// </summary>
		private static class ServerPropName
		{
			public const string IsOracleDbaLogged = "IsOracleDbaLogged";
		}

		// Foreign keys of one Oracle table: {0} is the database link ("@name" or empty), {1} the owner, {2} the table.
		// PKCONSTRAINT gives the referenced table, POSITION the place of the column pair in the key.
		private const string OracleForeignKeysQueryFormat =
			"SELECT pk.OWNER AS PKSCHEMA, pk.TABLE_NAME AS PKCONSTRAINT, pkc.COLUMN_NAME AS PKCOLNAME, fkc.COLUMN_NAME AS FKCOLNAME, fkc.POSITION AS POSITION " +
			"FROM {3}_CONSTRAINTS{0} fk " +
			"INNER JOIN {3}_CONS_COLUMNS{0} fkc ON fkc.OWNER = fk.OWNER AND fkc.CONSTRAINT_NAME = fk.CONSTRAINT_NAME " +
			"INNER JOIN {3}_CONSTRAINTS{0} pk ON pk.OWNER = fk.R_OWNER AND pk.CONSTRAINT_NAME = fk.R_CONSTRAINT_NAME " +
			"INNER JOIN {3}_CONS_COLUMNS{0} pkc ON pkc.OWNER = pk.OWNER AND pkc.CONSTRAINT_NAME = pk.CONSTRAINT_NAME AND pkc.POSITION = fkc.POSITION " +
			"WHERE fk.CONSTRAINT_TYPE = 'R' AND fk.OWNER = '{1}' AND fk.TABLE_NAME = '{2}' " +
			"ORDER BY fk.CONSTRAINT_NAME, fkc.POSITION";

		private static readonly string OracleQueryTemplateDba = OracleForeignKeysQueryFormat.Replace("{3}", "DBA");

		private static readonly string OracleQueryTemplateFull = OracleForeignKeysQueryFormat.Replace("{3}", "ALL");

		// Objects that reference an Oracle object: {0} is the database link, {1} the object name, {2} its owner.
		private const string OracleFetchReferencingObjetcsFormatStr =
			"SELECT DISTINCT NAME, OWNER FROM ALL_DEPENDENCIES{0} " +
			"WHERE REFERENCED_NAME = '{1}' AND REFERENCED_OWNER = '{2}' ORDER BY OWNER, NAME";
	}
}
