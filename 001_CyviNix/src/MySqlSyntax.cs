/*
 * Describes the MySQL dialect: backtick identifier quotes, universal expressions, and databases
 * but no schemas. It keeps the base cross-join support and field query. Connection detection,
 * default database, database list, objects and relations go to the MySQL routines of
 * LoadMetadataHelpers, while default schemas return false.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MySqlSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.MySQL;
    }

    public override string GetQuoteBegin()
    {
        // The begin and end marks are both a backtick, unlike the bracket pair used by the MSSQL
        // dialects and MSAccess.
        return @"`";
    }

    public override string GetQuoteEnd()
    {
        return @"`";
    }

    public override bool IsUniversalExpressions()
    {
        return true;
    }

    public override bool IsSupportSchemas()
    {
        return false;
    }

    public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider baseMetadataProvider)
    {
        return LoadMetadataHelpers.IsConnectedServerIsMySQL(baseMetadataProvider);
    }

    /// <summary>
    /// Unlike the schema-less MSSQL variants, this dialect asks the helper for a default database,
    /// matching IsSupportDatabases staying true from the base.
    /// </summary>
    public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
    {
        return LoadMetadataHelpers.GetDefaultDatabaseNameMySQL(sqlContext);
    }

    public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
    {
        // No schemas in MySQL.
        // Nothing to do here.
        return false;
    }

    public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
    {
        return LoadMetadataHelpers.GetDatabaseListMySQL(sqlContext, databaseList);
    }

    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataObjectsMySQL(sqlContext, metadataContainer, metadataFilter, database);
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataRelationsMySQL(sqlContext, metadataContainer, metadataFilter, database);
    }
}
}
