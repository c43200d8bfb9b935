/*
 * Configures a ServerDescriptor for Sybase ASA with bracket-quoted identifiers, its own connection
 * check, and loaders for databases, schemas, objects, fields and foreign keys.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class SybaseAsaServerDescriptor : ServerDescriptor
{
    public SybaseAsaServerDescriptor()
    {
        serverType = GenericSyntaxServerType.SybaseAsa;
        IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;
        connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsSybaseASA;
        // SupportDatabases is left unset here, and a database loader is supplied.
        LoadDatabases = LoadMetadataHelpers.LoadDatabasesSybaseASA;
        LoadSchemas = LoadMetadataHelpers.LoadSchemasSybaseASA;
        LoadObjects = LoadMetadataHelpers.LoadObjectsSybaseASA;
        LoadFields = LoadMetadataHelpers.LoadFieldsSybaseASA;
        LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysSybaseASA;
    }
}
}
