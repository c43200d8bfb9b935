/*
 * Describes the MSSQLAzure dialect: square-bracket quotes, no schemas or databases, and cross
 * joins kept from the base class. Connection detection and loading of objects and relations go to
 * the MSSQLAzure routines of LoadMetadataHelpers. The default database, default schemas and
 * database list return null or false. Its field query replaces the base WHERE 1 = 0 probe with a
 * TOP 1 select.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MssqlAzureSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.MSSQLAzure;
    }

    public override string GetQuoteBegin()
    {
        return @"[";
    }

    public override string GetQuoteEnd()
    {
        return @"]";
    }

    public override bool IsSupportDatabases()
    {
        return false;
    }

    public override bool IsSupportSchemas()
    {
        return false;
    }

    /// <summary>
    /// A null or empty fieldName becomes *, and objectExpression is inserted as is with no quoting
    /// added. For fieldName null and objectExpression Orders the result is SELECT TOP 1 * FROM
    /// Orders AS Q. That query yields at most one row, unlike the zero-row forms in the base class
    /// and MssqlSyntax.
    /// </summary>
    public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
    {
        string originalFieldName = ((!string.IsNullOrEmpty(fieldName)) ? fieldName : "*");

        return string.Concat(
                    "SELECT TOP 1"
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
        return LoadMetadataHelpers.IsConnectedServerIsMSSQLAzure(baseMetadataProvider);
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

    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataObjectsMSSQLAzure(sqlContext, metadataContainer, metadataFilter, database);
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataRelationsMSSQLAzure(sqlContext, metadataContainer, metadataFilter, database);
    }
}
}
