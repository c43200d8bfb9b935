using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
	// Server descriptors for the GenericSyntaxServerType members that had none (GenericSyntaxProvider could
	// neither detect these servers nor be set to them: GetSyntaxByType threw). Each one wires the loaders
	// and the connection check that the server's own syntax provider uses.

	internal class MySqlServerDescriptor : ServerDescriptor
	{
		/// <summary>
		/// Each descriptor pairs a server type with its connection check and with loaders for the
		/// name levels it supports. MySQL has no schema level, so it has no schema loader.
		/// </summary>
		public MySqlServerDescriptor()
		{
			serverType = GenericSyntaxServerType.MySQL;
			SupportSchemas = false;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsMySQL;
			LoadDatabases = LoadMetadataHelpers.LoadDatabasesMySql;
			LoadObjects = LoadMetadataHelpers.LoadObjectsMySQL;
			LoadFields = LoadMetadataHelpers.LoadFieldsMySQL5;
			LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysMySQL;
		}
	}

	/// <summary>
	/// PostgreSQL, DB2 and Sybase ASE keep both the database and the schema level, with a loader
	/// for each.
	/// </summary>
	internal class PostgreSqlServerDescriptor : ServerDescriptor
	{
		public PostgreSqlServerDescriptor()
		{
			serverType = GenericSyntaxServerType.PostgreSQL;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsPostgreSQL;
			LoadDatabases = LoadMetadataHelpers.LoadDatabasesPostgreSQL;
			LoadSchemas = LoadMetadataHelpers.LoadSchemasPostgreSQL;
			LoadObjects = LoadMetadataHelpers.LoadObjectsPostgreSQL;
			LoadFields = LoadMetadataHelpers.LoadFieldsPostgreSQL;
			LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysPostgreSql;
		}
	}

	internal class FirebirdServerDescriptor : ServerDescriptor
	{
		public FirebirdServerDescriptor()
		{
			serverType = GenericSyntaxServerType.Firebird;
			// Firebird has neither databases nor schemas, so only the object, field and
			// foreign-key loaders are wired.
			SupportDatabases = false;
			SupportSchemas = false;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsFirebird;
			LoadObjects = LoadMetadataHelpers.LoadObjectsFirebird;
			LoadFields = LoadMetadataHelpers.LoadFieldsFirebird;
			LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysFirebird;
		}
	}

	internal class Db2ServerDescriptor : ServerDescriptor
	{
		public Db2ServerDescriptor()
		{
			serverType = GenericSyntaxServerType.DB2;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsDB2;
			LoadDatabases = LoadMetadataHelpers.LoadDatabasesDB2;
			LoadSchemas = LoadMetadataHelpers.LoadSchemasDB2;
			LoadObjects = LoadMetadataHelpers.LoadObjectsDB2;
			LoadFields = LoadMetadataHelpers.LoadFieldsDb2Query;
			LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysDb2Query;
		}
	}

	internal class SybaseAseServerDescriptor : ServerDescriptor
	{
		public SybaseAseServerDescriptor()
		{
			serverType = GenericSyntaxServerType.Sybase;
			// Sybase ASE identifiers are quoted with square brackets here.
			IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsSybaseASE;
			LoadDatabases = LoadMetadataHelpers.LoadDatabasesSybaseASE;
			LoadSchemas = LoadMetadataHelpers.LoadSchemasSybaseASE;
			LoadObjects = LoadMetadataHelpers.LoadObjectsSybaseASE;
			LoadFields = LoadMetadataHelpers.LoadFieldsSybaseASE;
			LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysSybaseASE;
		}
	}

	internal class SqliteServerDescriptor : ServerDescriptor
	{
		public SqliteServerDescriptor()
		{
			serverType = GenericSyntaxServerType.SQLite;
			// SQLite gets the database and object loaders only, with no schema level.
			SupportSchemas = false;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsSQLite;
			LoadDatabases = LoadMetadataHelpers.LoadDatabasesSQLite;
			LoadObjects = LoadMetadataHelpers.LoadObjectsSQLite;
		}
	}

	internal class TeradataServerDescriptor : ServerDescriptor
	{
		public TeradataServerDescriptor()
		{
			serverType = GenericSyntaxServerType.Teradata;
			// Teradata is browsed by schema only, since its database level is switched off.
			SupportDatabases = false;
			connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsTeradata;
			LoadSchemas = LoadMetadataHelpers.LoadSchemasTeradata;
			LoadObjects = LoadMetadataHelpers.LoadObjectsTeradata;
			LoadFields = LoadMetadataHelpers.LoadFieldsTeradata;
			LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysTeradata;
		}
	}
}
