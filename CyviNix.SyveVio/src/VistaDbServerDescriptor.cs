/*
 * Configures a ServerDescriptor for VistaDB with bracket-quoted identifiers and no database or
 * schema support. It assigns a connection check but no metadata loaders.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class VistaDbServerDescriptor : ServerDescriptor
{
    public VistaDbServerDescriptor()
    {
        serverType = GenericSyntaxServerType.VistaDB;
        IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;
        SupportDatabases = false;
        SupportSchemas = false;
        connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsVistaDB;
    }
}
}
