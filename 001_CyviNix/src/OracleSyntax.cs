/*
 * Describes the Oracle dialect: schemas but no databases, with double-quote identifiers, cross
 * joins and the WHERE 1 = 0 field query kept from the base class. Connection detection, default
 * schemas, objects and relations go to the Oracle routines of LoadMetadataHelpers. The default
 * database is null, and the database list returns false without touching its argument.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class OracleSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.Oracle;
    }

    public override bool IsSupportDatabases()
    {
        return false;
    }

    public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider baseMetadataProvider)
    {
        return LoadMetadataHelpers.IsConnectedServerIsOracle(baseMetadataProvider);
    }

    public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
    {
        return null;
    }

    public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
    {
        return false;
    }

    /// <summary>
    /// Only the schema side of name resolution is delegated here. This mirrors MySqlSyntax, which
    /// has a default database but no default schemas.
    /// </summary>
    public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
    {
        return LoadMetadataHelpers.GetDefaultSchemaNamesOracle(sqlContext, defaultSchemaNames);
    }

    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataObjectsOracle(sqlContext, metadataContainer, metadataFilter, database);
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataRelationsOracle(sqlContext, metadataContainer, metadataFilter, database);
    }
}
}
