using System;
using System.Data;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Contains helper methods for all database based scripter based metadata providers
    /// </summary>
    public static class LoadMetadataHelpers
    {
        #region MS SQL

        /// <summary>
        /// MS SQL server version 7.0
        /// </summary>
        public const int ServerVersionMSSQL7 = 7;

        /// <summary>
        /// MS SQL server version 2000
        /// </summary>
        public const int ServerVersionMSSQL2000 = 8;

        /// <summary>
        /// MS SQL server version 2005
        /// </summary>
        public const int ServerVersionMSSQL2005 = 9;

        /// <summary>
        /// MS SQL server version 2008
        /// </summary>
        public const int ServerVersionMSSQL2008 = 10;

        /// <summary>
        /// MS SQL server version 2012
        /// </summary>
        public const int ServerVersionMSSQL2012 = 11;

        /// <summary>
        /// Minimal supported server version for this provider
        /// </summary>
        public const int ServerVersionMSSQLMin = ServerVersionMSSQL7;

        /// <summary>
        /// Maximal supported server version for this provider
        /// </summary>
        public const int ServerVersionMSSQLMax = ServerVersionMSSQL2012;

        /// <summary>
        /// Default server version for this provider (should be the maximal supported server version)
        /// </summary>
        public const int ServerVersionMSSQLDefault = ServerVersionMSSQL2012;

        #endregion

        #region Oracle

        /// <summary>
        /// Oracle server version 7
        /// </summary>
        public const int ServerVersionOracle7 = 7;

        /// <summary>
        /// Oracle server version 8
        /// </summary>
        public const int ServerVersionOracle8 = 8;

        /// <summary>
        /// Oracle server version 9
        /// </summary>
        public const int ServerVersionOracle9 = 9;

        /// <summary>
        /// Oracle server version 10
        /// </summary>
        public const int ServerVersionOracle10 = 10;

        /// <summary>
        /// Oracle server version 11
        /// </summary>
        public const int ServerVersionOracle11 = 11;

        /// <summary>
        /// Minimal supported server version for this provider
        /// </summary>
        public const int ServerVersionOracleMin = ServerVersionOracle7;

        /// <summary>
        /// Maximal supported server version for this provider
        /// </summary>
        public const int ServerVersionOracleMax = ServerVersionOracle11;

        /// <summary>
        /// Default server version for this provider (should be the maximal supported server version)
        /// </summary>
        public const int ServerVersionOracleDefault = ServerVersionOracle11;

        #endregion

        #region Informix DS

        /// <summary>
        /// Informix dynamic Server (DS) version 8
        /// </summary>
        public const int ServerVersionInformixDS8 = 8;

        /// <summary>
        /// Informix dynamic Server (DS) version 9
        /// </summary>
        public const int ServerVersionInformixDS9 = 9;

        /// <summary>
        /// Informix dynamic Server (DS) version 10
        /// </summary>
        public const int ServerVersionInformixDS10 = 10;

        /// <summary>
        /// Informix dynamic Server (DS) version 11
        /// </summary>
        public const int ServerVersionInformixDS11 = 11;

        /// <summary>
        /// Minimal supported server version for this provider
        /// </summary>
        public const int ServerVersionInformixMin = ServerVersionInformixDS8;

        /// <summary>
        /// Maximal supported server version for this provider
        /// </summary>
        public const int ServerVersionInformixMax = ServerVersionInformixDS11;

        /// <summary>
        /// Default server version for this provider (should be the maximal supported server version)
        /// </summary>
        public const int ServerVersionInformixDefault = ServerVersionInformixDS11;

        #endregion

        #region SQL92 helpers

        /// <summary>
        /// Check is connected server database supports direct SQL executing
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsSQL92(BaseMetadataProvider metadataProvider)
        {
            IDataReader reader = null;
            if (metadataProvider == null)
                return SyntaxSupportsConectedServer.Unknown;

            if (!metadataProvider.CanExecSQL)
                return SyntaxSupportsConectedServer.Unknown;
            try
            {
                reader = metadataProvider.ExecSQL("SELECT 'test'", false);
                if (reader != null && reader.FieldCount > 0)
                    return SyntaxSupportsConectedServer.Yes;
                else
                    return SyntaxSupportsConectedServer.Maybe;
            }
            catch {}
            finally { if (reader != null && !reader.IsClosed) reader.Close(); }
            return SyntaxSupportsConectedServer.No;
        }

        /// <summary>
        /// This method fetches tables, views and procedures from the connected database server
        /// This method assumes that connected database supports SQL92, as part of implementation MetadataObjectFetcherFromQuery used to make conversion of database objects.
        /// </summary>
        public static bool LoadMetadataObjectsSQL92(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (sqlContext.MetadataProvider != null)
            {
                bool internalConnected = sqlContext.MetadataProvider.CanCreateInternalConnection();
                if (internalConnected)
                    sqlContext.MetadataProvider.Connect();
            }
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL && sqlContext.IsTableExists("INFORMATION_SCHEMA.TABLES"))
            {
                // load base tables and views
                SQLQualifiedName defaultDatabase = LoadMetadataHelpers.GetDefaultDatabaseNameSQL92(sqlContext);
                string database1;
                string database2;
                if (!Helpers.IsQualifiedNameEmpty(database) && !Helpers.IsQualifiedNameEmpty(defaultDatabase) && !sqlContext.IsQualifiedNamesEqual(database, defaultDatabase))
                {
                    database1 = database.SimpleSQL(sqlContext.SQLBuilderExpressionForServer) + ".";
                    database2 = " IN " + database.SimpleSQL(sqlContext.SQLBuilderExpressionForServerWithoutQuotes) + ResourceStrings.Decode("", 61198);
                }
                else
                {
                    database1 = "";
                    database2 = "";
                }
                MetadataObjectFetcherFromQuery tablesFechter = new MetadataObjectFetcherFromQuery(sqlContext);
                tablesFechter.Query = "SELECT TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE FROM " + database1 + "INFORMATION_SCHEMA.TABLES" + database2;
                tablesFechter.MetadataFilter = metadataFilter;
                tablesFechter.SchemaFieldName = "TABLE_SCHEMA";
                tablesFechter.NameFieldName = "TABLE_NAME";
                tablesFechter.TypeFieldName = "TABLE_TYPE";
                tablesFechter.TableType = new string[] { "BASE TABLE", "VIEW" };
                tablesFechter.SystemTableType = new string[] { "SYSTEM TABLE" };
                if (!tablesFechter.ValidateQuery())
                    return false; // not supported
                tablesFechter.LoadMetadata(metadataContainer, metadataFilter, database);

                // load procedures
                if (sqlContext.IsTableExists("INFORMATION_SCHEMA.ROUTINES"))
                {
                    MetadataObjectFetcherFromQuery procFetcher = new MetadataObjectFetcherFromQuery(sqlContext);
                    procFetcher.Query = "SELECT ROUTINE_SCHEMA, ROUTINE_NAME FROM " + database1 + "INFORMATION_SCHEMA.ROUTINES" + database2;
                    procFetcher.MetadataFilter = metadataFilter;
                    procFetcher.SchemaFieldName = "TABLE_SCHEMA";
                    procFetcher.NameFieldName = "TABLE_NAME";
                    procFetcher.DefaultObjectClass = typeof(MetadataView);
                    procFetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method fetches releations from the connected database server
        /// This method assumes that connected database supports SQL92, as part of implementation MetadataObjectFetcherFromQuery used to make conversion of database objects.
        /// </summary>
        public static bool LoadMetadataRelationsSQL92(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL &&
                sqlContext.IsTableExists("INFORMATION_SCHEMA.TABLE_CONSTRAINTS") &&
                sqlContext.IsTableExists("INFORMATION_SCHEMA.KEY_COLUMN_USAGE"))
            {
                SQLQualifiedName defaultDatabase = LoadMetadataHelpers.GetDefaultDatabaseNameSQL92(sqlContext);
                string database1;
                if (!Helpers.IsQualifiedNameEmpty(database) && !Helpers.IsQualifiedNameEmpty(defaultDatabase) && !sqlContext.IsQualifiedNamesEqual(database, defaultDatabase))
                    database1 = database.SimpleSQL(sqlContext.SQLBuilderExpressionForServer) + ".";
                else
                    database1 = "";
                MetadataRelationsFetcherFromQuery fetcher = new MetadataRelationsFetcherFromQuery(sqlContext);
                fetcher.Query = @"SELECT fk.TABLE_CATALOG AS FK_DATABASE,
    fk.TABLE_SCHEMA AS FK_SCHEMA,
    fk.TABLE_NAME AS FK_TABLE,
    fk.COLUMN_NAME AS FK_FIELD,
    rc.CONSTRAINT_CATALOG AS UNIQUE_DATABASE,
    rc.CONSTRAINT_SCHEMA AS UNIQUE_SCHEMA,
    rc.UNIQUE_CONSTRAINT_NAME AS UNIQUE_TABLE,
    pk.COLUMN_NAME AS UNIQUE_FIELD,
    fk.ORDINAL_POSITION AS FK_FIELD_ORDINAL_POSITION
FROM {0}INFORMATION_SCHEMA.KEY_COLUMN_USAGE fk
    INNER JOIN {0}INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS rc ON fk.CONSTRAINT_CATALOG = rc.CONSTRAINT_CATALOG
        AND fk.CONSTRAINT_NAME = rc.CONSTRAINT_NAME
    INNER JOIN {0}INFORMATION_SCHEMA.KEY_COLUMN_USAGE pk ON (pk.CONSTRAINT_CATALOG = rc.CONSTRAINT_CATALOG)
        AND (pk.CONSTRAINT_NAME = rc.UNIQUE_CONSTRAINT_NAME)
    INNER JOIN {0}INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc ON rc.CONSTRAINT_CATALOG = tc.CONSTRAINT_CATALOG
        AND rc.CONSTRAINT_NAME = tc.CONSTRAINT_NAME
WHERE tc.CONSTRAINT_TYPE = 'FOREIGN KEY'".Replace("{0}", database1);
                fetcher.PkDatabaseFieldName = "UNIQUE_DATABASE";
                fetcher.PkSchemaFieldName = "UNIQUE_SCHEMA";
                fetcher.PkNameFieldName = "UNIQUE_TABLE";
                fetcher.PkFieldName = "UNIQUE_FIELD";
                fetcher.FkDatabaseFieldName = "FK_DATABASE";
                fetcher.FkSchemaFieldName = "FK_SCHEMA";
                fetcher.FkNameFieldName = "FK_TABLE";
                fetcher.FkFieldName = "FK_FIELD";
                fetcher.OrdinalFieldName = "FK_FIELD_ORDINAL_POSITION";
                if (!fetcher.ValidateQuery())
                    return false; // not supported
                fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                return true;
            }
            return false;
        }

        public static SQLQualifiedName GetDefaultDatabaseNameSQL92(BaseSQLContext sqlContext)
        {
            IDataReader reader = null;
            SQLQualifiedName result = null;
            if ((sqlContext.MetadataProvider != null) && sqlContext.MetadataProvider.CanExecSQL && sqlContext.IsTableExists("INFORMATION_SCHEMA.TABLES"))
            {
                sqlContext.MetadataProvider.Connect();
                try
                {
                    reader = sqlContext.MetadataProvider.ExecSQL("SELECT CURRENT_USER", false);
                    if (reader.Read())
                    {
                        result = new SQLQualifiedName(sqlContext);
                        result.AddName(Convert.ToString(reader.GetValue(0)), false);
                    }
                }
                catch { }
                finally { if (reader != null && !reader.IsClosed) reader.Close(); }
            }
            return result;
        }

        #endregion
    }
}
