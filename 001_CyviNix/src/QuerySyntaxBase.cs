/*
 * Defines the contract each SQL dialect fills in. Abstract members identify the server type and
 * carry connection detection and metadata loading, while virtual render settings give defaults
 * that subclasses override. The defaults are no forced binary ANSI joins, cross joins supported,
 * no universal expressions, databases and schemas supported, double-quote identifiers, and a field
 * query that returns no rows.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal abstract class QuerySyntaxBase
{
    public abstract UniversalSyntaxServerType GetServerType();

    public abstract SyntaxSupportsConectedServer GetConnectedServerSupport(BaseMetadataProvider baseMetadataProvider);

    public abstract SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext);

    public abstract bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames);

    public abstract bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList);

    /// <summary>
    /// Every subclass shown returns this bool either from a LoadMetadataHelpers call or as a
    /// constant false.
    /// </summary>
    public abstract bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database);

    public abstract bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database);

    #region Render functions

    public virtual bool IsForceBinaryANSIJoins()
    {
        return false;
    }

    public virtual bool IsSupportCrossJoin()
    {
        return true;
    }

    public virtual bool IsUniversalExpressions()
    {
        return false;
    }

    public virtual bool IsSupportDatabases()
    {
        return true;
    }

    public virtual bool IsSupportSchemas()
    {
        return true;
    }

    public virtual string GetQuoteBegin()
    {
        return @"""";
    }

    public virtual string GetQuoteEnd()
    {
        return @"""";
    }

    /// <summary>
    /// A null or empty fieldName becomes *. For Orders this yields SELECT * FROM Orders AS Q WHERE
    /// 1 = 0, whose always-false condition keeps the selected columns but returns no rows.
    /// </summary>
    public virtual string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
    {
        string originalFieldName = ((!string.IsNullOrEmpty(fieldName)) ? fieldName : "*");

        return string.Concat(
                    "SELECT"
                    , " "
                    , originalFieldName
                    , " "
                    , "FROM"
                    , " "
                    , objectExpression
                    , " "
                    , "AS Q WHERE 1 = 0"
                );
    }

    #endregion
}
}
