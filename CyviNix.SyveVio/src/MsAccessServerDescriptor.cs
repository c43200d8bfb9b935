/*
 * Configures a ServerDescriptor for MS Access with bracket-quoted identifiers, forced binary ANSI
 * joins, and no cross join, schema or database support.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MsAccessServerDescriptor : ServerDescriptor
{
    public MsAccessServerDescriptor()
    {
        serverType = GenericSyntaxServerType.MSAccess;
        IdQuotes = GenericSyntaxIdentifierQuotes.SquareBrackets;
        UniversalExpressions = true;
        ForceBinaryAnsiJoins = true;
        SupportCrossJoin = false;
        SupportSchemas = false;
        SupportDatabases = false;
        // Fields are loaded with query text fetched from ResourceStrings, not with a loader
        // delegate.
        QueryToLoadFieldsForObject = ResourceStrings.GetInternedString("", 62453);
        connectedServerCheck = LoadMetadataHelpers.IsConnectedServerIsMSAccess;
    }
}
}
