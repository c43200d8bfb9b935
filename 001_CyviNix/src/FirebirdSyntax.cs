/*
 * Describes the Firebird dialect. It reports the Firebird server type, turns off cross joins,
 * schemas and databases, and keeps the base class's double-quote identifiers and field query.
 * Connection detection and metadata loading go to the Firebird routines of LoadMetadataHelpers.
 * The default database, default schemas and database list come back as null or false without
 * touching their arguments.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class FirebirdSyntax : QuerySyntaxBase
{
    public override UniversalSyntaxServerType GetServerType()
    {
        return UniversalSyntaxServerType.Firebird;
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
        return LoadMetadataHelpers.IsConnectedServerIsFirebird(baseMetadataProvider);
    }

    public override SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
    {
        return null;
    }

    /// <summary>
    /// Leaves defaultSchemaNames unchanged, which fits IsSupportSchemas returning false.
    /// </summary>
    public override bool GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
    {
        return false;
    }

    public override bool GetDatabaseList(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
    {
        return false;
    }

    /// <summary>
    /// The database argument is passed through as given, even though this dialect reports no
    /// database support.
    /// </summary>
    public override bool LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataObjectsFirebird(sqlContext, metadataContainer, metadataFilter, database);
    }

    public override bool LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
    {
        return LoadMetadataHelpers.LoadMetadataRelationsFirebird(sqlContext, metadataContainer, metadataFilter, database);
    }
}
}
