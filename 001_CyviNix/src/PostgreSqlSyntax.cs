/*
 * Describes the PostgreSQL dialect: double-quote identifiers, universal expressions, and the base
 * support for cross joins, schemas and databases. Connection detection, default database, default
 * schemas, objects and relations go to the PostgreSQL routines of LoadMetadataHelpers.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class PostgreSqlSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.PostgreSQL;
    }

    public override bool IsUniversalExpressions()
    {
        return true;
    }

    public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider baseMetadataProvider)
    {
        return LoadMetadataHelpers.IsConnectedServerIsPostgreSQL(baseMetadataProvider);
    }

    public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
    {
        return LoadMetadataHelpers.GetDefaultDatabaseNamePostgreSQL(sqlContext);
    }

    /// <summary>
    /// Returns false and leaves databaseList untouched, even though IsSupportDatabases stays true
    /// from the base. So this dialect has a default database lookup but supplies no database list.
    /// </summary>
    public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
    {
        return false;
    }

    public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
    {
        return LoadMetadataHelpers.GetDefaultSchemaNamesPostgreSQL(sqlContext, defaultSchemaNames);
    }

    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataObjectsPostgreSQL(sqlContext, metadataContainer, metadataFilter, database);
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataRelationsPostgreSQL(sqlContext, metadataContainer, metadataFilter, database);
    }
}
}
