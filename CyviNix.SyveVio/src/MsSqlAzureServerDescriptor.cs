/*
 * Configures a ServerDescriptor for MS SQL Azure with bracket-quoted identifiers, a
 * resource-supplied field query, and loaders from servers down to foreign keys.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MsSqlAzureServerDescriptor : ServerDescriptor
{
    public MsSqlAzureServerDescriptor()
    {
        serverType = GenericSyntaxServerType.MSSQLAzure;
        IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;
        QueryToLoadFieldsForObject = ResourceStrings.GetInternedString("", 58743);
        // Servers, databases and schemas use the MS SQL helpers. Objects, fields and foreign keys
        // use Azure-specific ones, and no connection check is assigned here.
        LoadServers = LoadMetadataHelpers.LoadServersMsSql;
        LoadDatabases = LoadMetadataHelpers.LoadDatabasesMSSQL;
        LoadSchemas = LoadMetadataHelpers.LoadSchemasMSSQL;
        LoadObjects = LoadMetadataHelpers.LoadObjectsMSSQLAzure;
        LoadFields = LoadMetadataHelpers.LoadFieldsMSSQLAzure;
        LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysMSSQLAzure;
    }
}
}
