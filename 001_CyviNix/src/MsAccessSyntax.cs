/*
 * Describes the MSAccess dialect: square-bracket identifier quotes, universal expressions, forced
 * binary ANSI joins, and no cross joins, schemas or databases. Only connection detection is
 * delegated to LoadMetadataHelpers. Every metadata method returns null or false without using its
 * arguments, so this class loads no objects or relations itself. The field query stays the base
 * class's WHERE 1 = 0 form.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MsAccessSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.MSAccess;
    }

    public override string GetQuoteBegin()
    {
        return @"[";
    }

    public override string GetQuoteEnd()
    {
        return @"]";
    }

    public override bool IsUniversalExpressions()
    {
        return true;
    }

    public override bool IsForceBinaryANSIJoins()
    {
        return true;
    }

    public override bool IsSupportCrossJoin()
    {
        return false;
    }

    public override bool IsSupportSchemas()
    {
        return false;
    }

    public override bool IsSupportDatabases()
    {
        return false;
    }

    public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider baseMetadataProvider)
    {
        return LoadMetadataHelpers.IsConnectedServerIsMSAccess(baseMetadataProvider);
    }

    public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
    {
        return null;
    }

    public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
    {
        return false;
    }

    public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
    {
        return false;
    }

    /// <summary>
    /// Unlike the other dialects shown, both metadata loaders here return false without reading the
    /// container, filter or database.
    /// </summary>
    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return false;
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return false;
    }
}
}
