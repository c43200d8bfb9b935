using System;
using System.Windows.Forms;
using System.Data;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Utility class with helper methods used while loading metadata.
    /// </summary>
    public static partial class LoadMetadataHelpers
    {
        #region MYSQL

        /// <summary>
        /// Gets the default database name of the MySQL server
        /// </summary>
        /// <param name="sqlContext">The reference to SQLContext instance</param>
        /// <returns>The default database name. Null if it can not be defined.</returns>
        public static SQLQualifiedName GetDefaultDatabaseNameMySQL(BaseSQLContext sqlContext)
        {
            IDataReader dr = null;
            SQLQualifiedName result = null;
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
            {
                sqlContext.MetadataProvider.Connect();
                try
                {
                    dr = sqlContext.MetadataProvider.ExecSQL("SELECT DATABASE()", false);

                    if (dr.Read() && dr.FieldCount > 0 && !dr.IsDBNull(0))
                    {
                        string db = Convert.ToString(dr.GetValue(0));
                        if (!String.IsNullOrEmpty(db))
                        {
                            result = new SQLQualifiedName(sqlContext);
                            result.AddName(db, false);
                        }
                    }
                }
                catch
                {
                    if(result != null)
                    {
                        result.Dispose();
                        result = null;
                    }
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                            dr.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the database names list of the MySQL server
        /// </summary>
        /// <param name="sqlContext">The reference to SQLContext instance</param>
        /// <param name="databaseList">A list of qualified names used to get select result</param>
        /// <returns>If the database names list successfully loaded - true, otherwise - false.</returns>
        public static bool GetDatabaseListMySQL(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
        {
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
            {
                MetadataDatabasesFetcherFromQuery databasesFetcher = new MetadataDatabasesFetcherFromQuery(sqlContext);

                databasesFetcher.Query = "SHOW DATABASES";
                databasesFetcher.NameFieldName = "Database";

                if (!databasesFetcher.ValidateQuery())
                    return false;

                databasesFetcher.LoadDatabases(databaseList);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads metadata objects of MySQL server
        /// </summary>
        /// <param name="sqlContext">The reference to SQLContext instance</param>
        /// <param name="metadataContainer">Metadata container, in which loaded objects will be placed.</param>
        /// <param name="metadataFilter">The filter that will be applied to load objects.</param>
        /// <param name="database">The database name.</param>
        /// <returns>True if metadata successfully loaded. False - otherwise.</returns>
        public static bool LoadMetadataObjectsMySQL(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanCreateInternalConnection())
                sqlContext.MetadataProvider.Connect();

            #region MySQL v. 5 uses 'information_schema.tables'
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
            {
                int serverVersion = CalcServerVersionMySQL(sqlContext.MetadataProvider);
                string quotedDatabaseStr = "";
                if (serverVersion >= 50000 && sqlContext.IsTableExists(SystemTableNames.INFORMATION_SCHEMA_TABLES))
                {
                    if (Helpers.IsQualifiedNameEmpty(database))
                    {
                        SQLQualifiedName defaultDBName = sqlContext.SyntaxProvider.GetDefaultDatabaseName(sqlContext);
                        if (!Helpers.IsQualifiedNameEmpty(defaultDBName))
                            quotedDatabaseStr = "\"" + EscapeMySQLString(defaultDBName.QualifiedNameWithoutQuotes) + "\"";
                        else
                            quotedDatabaseStr = "\"\"";
                    }
                    else
                        quotedDatabaseStr = "\"" + EscapeMySQLString(database.QualifiedNameWithoutQuotes) + "\"";

                    MetadataObjectFetcherFromQuery mdobjectFetcher = new MetadataObjectFetcherFromQuery(sqlContext);
                    
                    mdobjectFetcher.Query = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = " + quotedDatabaseStr;
                    mdobjectFetcher.MetadataFilter = metadataFilter;
                    mdobjectFetcher.NameFieldName = "TABLE_NAME";
                    mdobjectFetcher.TypeFieldName = "TABLE_TYPE";
                    mdobjectFetcher.TableType = "BASE TABLE";
                    mdobjectFetcher.SystemTableType = "SYSTEM TABLE";
                    mdobjectFetcher.ViewType = "VIEW";
                    mdobjectFetcher.SystemViewType = "SYSTEM VIEW";

                    try
                    {
                        mdobjectFetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }
                else //Server version is 4.1 or less
                {
                    if (Helpers.IsQualifiedNameEmpty(database))
                        quotedDatabaseStr = "";
                    else
                        quotedDatabaseStr = " FROM " + database.QualifiedName;

                    MetadataObjectFetcherFromQuery mdobjectFetcher = new DefaultMetadataObjectFetcher(sqlContext);
                    mdobjectFetcher.Query = "SHOW TABLE STATUS" + quotedDatabaseStr;

                    mdobjectFetcher.MetadataFilter = metadataFilter;

                    mdobjectFetcher.DefaultObjectClass = typeof(MetadataTable);

                    try
                    {
                        mdobjectFetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }
            }
            #endregion

            return false;
        }

        /// <summary>
        /// Loads metadata references(relations) for MySQL server
        /// </summary>
        /// <param name="sqlContext">The reference to SQLContext instance</param>
        /// <param name="metadataContainer">Metadata container, in which loaded references(relations) will be placed.</param>
        /// <param name="metadataFilter">The filter that will be applied to load references(relations).</param>
        /// <param name="database">The database name.</param>
        /// <returns>True if metadata successfully loaded, false - otherwise.</returns>
        public static bool LoadMetadataRelationsMySQL(
            BaseSQLContext sqlContext, 
            MetadataContainer metadataContainer,
            MetadataFilter metadataFilter,
            SQLQualifiedName database)
        {
            #region MySQL v. 5 uses 'information_schema.key_column_usage'

            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL && sqlContext.IsTableExists(SystemTableNames.INFORMATION_SCHEMA_KEYCOLUMNUSAGE))
            {
                string defaultDBName;
                if (Helpers.IsQualifiedNameEmpty(database))
                {
                    SQLQualifiedName defaultName = GetDefaultDatabaseNameMySQL(sqlContext);
                    if (!Helpers.IsQualifiedNameEmpty(defaultName))
                        defaultDBName = "\"" + EscapeMySQLString(defaultName.QualifiedNameWithoutQuotes) + "\"";
                    else
                        defaultDBName = "\"\"";
                }
                else
                    defaultDBName = "\"" + EscapeMySQLString(database.QualifiedNameWithoutQuotes) + "\"";

                MetadataRelationsFetcherFromQuery mdrelationFetcher = new MetadataRelationsFetcherFromQuery(sqlContext);
                string fmt = @"SELECT * 
                               FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE k1
                               LEFT JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k2
                                    ON(k1.CONSTRAINT_NAME = k2.CONSTRAINT_NAME)
                               WHERE(k1.TABLE_SCHEMA = {0}) AND (k1.REFERENCED_TABLE_NAME IS NOT NULL) AND (k2.REFERENCED_TABLE_NAME IS NULL)";
                mdrelationFetcher.Query = String.Format(fmt, defaultDBName);
                mdrelationFetcher.PkDatabaseFieldName = "k1.REFERENCED_TABLE_SCHEMA";
                mdrelationFetcher.PkNameFieldName = "k1.REFERENCED_TABLE_NAME";
                mdrelationFetcher.PkFieldName = "k1.REFERENCED_COLUMN_NAME";
                mdrelationFetcher.FkDatabaseFieldName = "k1.TABLE_SCHEMA";
                mdrelationFetcher.FkNameFieldName = "k1.TABLE_NAME";
                mdrelationFetcher.FkFieldName = "k1.COLUMN_NAME";
                mdrelationFetcher.OrdinalFieldName = "k1.ORDINAL_POSITION";

                try
                {
                    mdrelationFetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                }
                catch
                {
                    return false;
                }
                return true;
            }

            #endregion

            return false;
        }

        private static string EscapeMySQLString(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("\"", "\"\"");
        }
        #endregion

        /// <summary>
        /// Determines whether the MetadataProvider's connection is Oracle
        /// </summary>
        /// <param name="metadataProvider"></param>
        /// <returns>True if detected an Oracle server; Esle - false.</returns>
        public static SyntaxSupportsConectedServer IsConnectedServerIsOracle(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider.CanExecSQL)
            {
                IDataReader dr = null;
                try
                {
                    dr = metadataProvider.ExecSQL("SELECT * FROM V$VERSION", false);
                    if (dr != null && dr.Read())
                    {
                        if (dr.FieldCount > 0 && Convert.ToString(dr.GetValue(0)).Contains("Oracle"))
                            return SyntaxSupportsConectedServer.Yes;
                    }
                    return SyntaxSupportsConectedServer.Maybe;
                }
                catch
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                            dr.Close();
                    }
                }
            }
            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Get default schema names(just one!).
        /// Reads a schema name which is marked for you in view "USER_USERS"
        /// </summary>
        /// <param name="sqlContext">The reference to SQLContext instance</param>
        /// <param name="defaultSchemaNames">The collection of schemas. That's not actually collection, because only one schema may be returned.</param>
        /// <returns>True if there are one schema in collection; False - otherwise.</returns>
        public static bool GetDefaultSchemaNamesOracle(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
        {
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
            {
                IDataReader dr = null;
                bool result = false;
                try
                {
                    dr = sqlContext.MetadataProvider.ExecSQL("SELECT username FROM user_users", false);
                    if (dr.Read())
                    {
                        defaultSchemaNames.AddIdentifier(Convert.ToString(dr.GetValue(0)));
                        result = true;
                    }
                }
                catch
                {
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                            dr.Close();
                    }
                }
                return result;
            }
            return false;
        }
    }
}
