/*
 * Describes the MSSQL dialect, the only one shown that delegates every metadata operation.
 * Connection detection, default database, default schemas, database list, objects and relations
 * all go to the MSSQL routines of LoadMetadataHelpers. It quotes identifiers with square brackets
 * and keeps the base support for cross joins, schemas and databases.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MssqlSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.MSSQL;
    }

    public override string GetQuoteBegin()
    {
        return @"[";
    }

    public override string GetQuoteEnd()
    {
        return @"]";
    }

    /// <summary>
    /// A null or empty fieldName becomes *. With fieldName null and objectExpression dbo.Orders it
    /// returns SELECT TOP 0 * FROM dbo.Orders AS Q. That query returns no rows, the same outcome
    /// the base class gets with WHERE 1 = 0.
    /// </summary>
    public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
    {
        string originalFieldName = ((!string.IsNullOrEmpty(fieldName)) ? fieldName : "*");

        return string.Concat(
                    "SELECT TOP 0"
                    , " "
                    , originalFieldName
                    , " "
                    , "FROM"
                    , " "
                    , objectExpression
                    , " "
                    , "AS Q"
                );
    }

    public override SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider baseMetadataProvider)
    {
        return LoadMetadataHelpers.IsConnectedServerIsMSSQL(baseMetadataProvider);
    }

    public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
    {
        return LoadMetadataHelpers.GetDefaultDatabaseNameMSSQL(sqlContext);
    }

    /// <summary>
    /// Results are written into the caller's defaultSchemaNames collection, and the bool comes
    /// straight from the helper.
    /// </summary>
    public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
    {
        return LoadMetadataHelpers.GetDefaultSchemaNamesMSSQL(sqlContext, defaultSchemaNames);
    }

    public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
    {
        return LoadMetadataHelpers.GetDatabaseListMSSQL(sqlContext, databaseList);
    }

    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataObjectsMSSQL(sqlContext, metadataContainer, metadataFilter, database);
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataRelationsMSSQL(sqlContext, metadataContainer, metadataFilter, database);
    }
}
}
