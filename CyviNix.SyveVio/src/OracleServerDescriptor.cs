/*
 * Configures a ServerDescriptor for Oracle. It disables database support and assigns Oracle
 * helpers as the connection check and the loaders for schemas, objects, fields and foreign keys.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class OracleServerDescriptor : ServerDescriptor
{
    public OracleServerDescriptor()
    {
        serverType = GenericSyntaxServerType.Oracle;
        SupportDatabases = false;
        connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsOracle;
        LoadSchemas = LoadMetadataHelpers.LoadSchemasOracle;
        LoadObjects = LoadMetadataHelpers.LoadObjectsOracle;
        LoadFields = LoadMetadataHelpers.LoadFieldsOracleQuery;
        LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysOracleQuery;
    }
}
}
