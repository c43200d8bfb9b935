/*
 * Configures a ServerDescriptor for Informix. It sets the server type, turns off database support,
 * and assigns Informix helpers as the connection check and the metadata loaders.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class InformixServerDescriptor : ServerDescriptor
{
    public InformixServerDescriptor()
    {
        serverType = GenericSyntaxServerType.Informix;
        SupportDatabases = false;
        // Each helper is assigned as a delegate and is not called here.
        connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsInformix;
        LoadSchemas = LoadMetadataHelpers.LoadSchemasInformix;
        LoadObjects = LoadMetadataHelpers.LoadObjectsInformix;
        LoadFields = LoadMetadataHelpers.LoadFieldsInformix;
        LoadForeignKeys = LoadMetadataHelpers.LoadForeignKeysInformix;
    }
}
}
