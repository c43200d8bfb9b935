namespace CyviNix.SyveVio
{
/// <summary>
/// Callback that receives a schema name and prefix and returns a bool to its caller.
/// </summary>
internal delegate bool CompactMetadataLoadCallback(string schemaName, string prefix);
}
