namespace CyviNix.SyveVio
{
internal delegate bool MetadataLoadCallback(string schemaName, string prefix, int serverVersion);
}
