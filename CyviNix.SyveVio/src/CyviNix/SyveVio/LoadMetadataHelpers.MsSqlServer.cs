/*
 * Server-level SQL Server helpers: probing the connected server, mapping its version to a
 * constant, and loading foreign keys, aggregate functions, linked servers and database lists.
 * CalcServerVersionMSSQL runs a query on each call, and the loaders use its result to choose a
 * query form. Most loaders build a fetcher, name its columns and turn exceptions into false.
 * LoadForeignKeysSQL92 and LoadAggregatesMSSQL let exceptions propagate. LoadDatabases is the
 * shared worker behind LoadDatabasesMSSQL.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Reads keys from sysforeignkeys joined to sysobjects and syscolumns, filtered by table
        /// name, key database and schema qualifier. It returns true once LoadMetadata returns; any
        /// exception reaches the caller.
        /// </summary>
        public static bool LoadForeignKeysSQL92(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions,
                                                IDictionary<string, object> serverProps)
        {
            string tableName = foreignKeys.Parent.Name;
            MetadataNamespace schema = foreignKeys.Parent.Schema;
            string schemaName = (schema != null) ? schema.Name : "";
            MetadataNamespace database = foreignKeys.Parent.Database;
            string catalogName = (database != null) ? database.Name : "";
            string catalogNameSQL = (database != null) ? database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + "." : "";
            MetadataForeignKeysFetcherFromQuery fetch = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
            // {0} is the quoted catalog plus a dot, {1} the schema, {2} the table and {3} the
            // catalog name; every literal is quote-doubled.
            fetch.Query = string.Format(@"
SELECT c.name AS FK_NAME,
       r.pkeydb AS PK_DATABASE, 
       r.pkey_qualifier AS SCHEMA, 
       pk.name AS PK_NAME, 
       pkc.name AS PK_FIELD, 
       c.name AS FKEY_FIELD,
       fk.name AS TABLE_NAME,
       r.keyno AS ORDINAL
FROM {0}sysforeignkeys r 
    INNER JOIN {0}sysobjects fk ON r.constrid = fk.id 
    INNER JOIN {0}syscolumns c ON r.constrid = c.cdefault AND r.fkeyid = c.id
    INNER JOIN {0}sysobjects pk ON r.rkeyid = pk.id
    INNER JOIN {0}syscolumns pkc ON r.rkeyid = pkc.id AND r.rkey1 = pkc.colid
WHERE fk.name = '{2}' AND pk.name = pkc.name AND fk.xtype = 'F' --AND pk.xtype = 'U'
	AND pk.name = pkc.name AND r.pkeydb = '{3}' AND r.pkey_qualifier = '{1}'

-- Param: {1} = schema
          ", catalogNameSQL, EscapeSqlLiteral(schemaName), EscapeSqlLiteral(tableName), EscapeSqlLiteral(catalogName)); 
            fetch.FkFieldName = "SchemaName";
            fetch.PkDatabaseFieldName = "PK_DATABASE";

            fetch.PkSchemaFieldName = "SCHEMA";
            fetch.PkNameFieldName = "PK_NAME";
            fetch.PkFieldName = "PK_FIELD";
            fetch.OrdinalFieldName = "ORDINAL";
            fetch.LoadMetadata(); 
            return true;
        }

        /// <summary>
        /// Returns Unknown when the provider cannot run SQL. It returns No on any error or when no
        /// row comes back, Yes when the parsed major number is 0, and Maybe for any other number.
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsMSSQL(BaseMetadataProvider metadataProvider)
        {
            IDataReader reader = null;
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    // Because @ver is nvarchar(20), only the last 20 characters of @@VERSION
                    // survive the reversal. The script takes the last space-separated token, then
                    // the part before its first dot. For example, text ending in "X 12.3" yields
                    // 12, giving Maybe; text ending in "Foo Bar" yields the non-numeric "Bar",
                    // which becomes 0 and gives Yes.
                    reader = metadataProvider.ExecSQL(@"
DECLARE @ver nvarchar(20);
DECLARE @vermajor nvarchar(15);
SET @ver = REVERSE(@@VERSION);
IF CHARINDEX(' ', @ver) > 0 
    SET @ver = SUBSTRING(@ver, 0, CHARINDEX(' ', @ver)) 
ELSE
    SET @ver = SUBSTRING(@ver, 0, 15);
SET @ver = REVERSE(@ver);
IF CHARINDEX('.', @ver) > 0 
    SET @vermajor = LEFT(@ver, CHARINDEX('.', @ver) - 1) 
ELSE
    SET @vermajor = @ver;
DECLARE @num INT;
IF ISNUMERIC(@vermajor) = 1
    SET @num = CAST (@vermajor AS int) ELSE SET @num = 0;
SELECT @num AS 'Version';
", false);

                    // The outer loop runs at most once because it always ends in break; the first
                    // row decides the answer.
                    while (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (reader.GetOrdinal("Version") < 0)
                                break;

                            if (Convert.ToString(reader.GetValue(reader.GetOrdinal("Version"))) == "0")
                                return SyntaxSupportsConectedServer.Yes;
                            else
                                return SyntaxSupportsConectedServer.Maybe;
                        }

                        break;
                    }
                }
                catch
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    // The reader is closed on every exit path, including the early returns inside
                    // the loop.
                    if (reader != null && !reader.IsClosed)
                        reader.Close();
                }
                
                return SyntaxSupportsConectedServer.No;
            }
            else
                return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Reads SERVERPROPERTY('ProductVersion') as an Int32. A value equal to a known constant is
        /// returned as is; any other value above ServerVersionMSSQL2008 maps to
        /// ServerVersionMSSQLMax, and everything else to ServerVersionMSSQLMin. A null provider, a
        /// provider that cannot run SQL, or any exception gives ServerVersionMSSQLDefault.
        /// </summary>
        public static int CalcServerVersionMSSQL(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider != null && metadataProvider.CanExecSQL)
            {                             
                try
                {
                    IDataReader readerVer = metadataProvider.ExecSQL("SELECT SERVERPROPERTY('ProductVersion')", false);
                    try
                    {
                        readerVer.Read();

                        int ver = readerVer.GetInt32(0);
                        switch (ver)
                        {
                            case ServerVersionMSSQL7: return ServerVersionMSSQL7;
                            case ServerVersionMSSQL2000: return ServerVersionMSSQL2000;
                            case ServerVersionMSSQL2005: return ServerVersionMSSQL2005;
                            case ServerVersionMSSQL2008: return ServerVersionMSSQL2008;
                            case ServerVersionMSSQL2012: return ServerVersionMSSQL2012;
                            case ServerVersionMSSQL2014: return ServerVersionMSSQL2014;
                            default: if (ver > ServerVersionMSSQL2008) return ServerVersionMSSQLMax; else return ServerVersionMSSQLMin;
                        }
                    }
                    finally
                    {
                        // Closes the reader even when GetInt32 throws; the outer catch then
                        // supplies the default.
                        readerVer.Close();
                    }
                }
                catch 
                {
                    return ServerVersionMSSQLDefault;
                }
            }

            return ServerVersionMSSQLDefault;
        }

        /// <summary>
        /// Only runs on the local server with both a database and a schema; otherwise it returns
        /// false. It lists AGGREGATE_FUNCTION objects of that schema and adds only names not
        /// already in the list, so reloading creates no duplicates. It returns true even when no
        /// rows come back.
        /// </summary>
        public static bool LoadAggregatesMSSQL(MetadataList aggregates, MetadataLoadingOptions loadingOptions, 
                                               IDictionary<string, object> serverProps)
        {
            var item = aggregates.Parent;
            var database = item.Database;
            var schema = item.Schema;
            var server = item.Server;
            
            if (server == null)
                if (database != null)
                    if (schema != null)
                    {
                        // The database name is qualified with a null argument and then followed by
                        // a dot, to prefix sys.objects and sys.schemas.
                        string catalogNameSQL = database.GetQualifiedNameSQL(null, aggregates.SQLContext.SQLBuilderExpressionForServer) + ".";
                        string schemaName = schema.Name;
                        string query = 
string.Format(@"
SELECT o.name AS 'RoutineName' FROM {0}sys.objects o 
INNER JOIN {0}sys.schemas s ON o.schema_id = s.schema_id 
WHERE o.type_desc = N'AGGREGATE_FUNCTION' 
AND s.name = '{1}'
-- Param: {1} = schema", 
                        catalogNameSQL, EscapeSqlLiteral(schemaName));

                        using (IDataReader reader = aggregates.SQLContext.MetadataProvider.ExecSQL(query, false))
                        {
                            int ordinalName = reader.GetOrdinal("RoutineName");
                            while (reader.Read())
                            {
                                string routineName = reader.GetString(ordinalName);
                                MetadataAggregate agg = aggregates.FindItem<MetadataAggregate>(routineName, MetadataType.Aggregate);
                                if (agg == null)
                                {
                                    agg = new MetadataAggregate(aggregates);
                                    agg.Name = routineName;
                                    aggregates.Add(agg);
                                }
                            }

                            return true;
                        }
                    }

            return false;
        }

        public static bool LoadServersMsSql(MetadataList servers, MetadataLoadingOptions loadingOptions,  
                                          IDictionary<string, object> serverProps)
        {
            // Linked servers are listed only for 2005 and later; older versions get false without
            // a query.
            if (LoadMetadataHelpers.CalcServerVersionMSSQL(servers.Parent.SQLContext.MetadataProvider) >= ServerVersionMSSQL2005)
            {
                using (MetadataNamespacesFetcherFromQuery fetch = new MetadataNamespacesFetcherFromQuery(servers, MetadataType.Server, loadingOptions))
                {
                    fetch.Query = @"SELECT name AS [SERVER_NAME] FROM master.sys.sysservers";
                    fetch.NameFieldName = "SERVER_NAME";
                    try
                    {
                        fetch.LoadMetadata();
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Loads the list of databases using the given query, name field and default field.
        /// </summary>
        private static bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions, string query, string nameFieldName, string defaultFieldName)
        {
            // Shared by LoadDatabasesMSSQL; the fetcher is disposed on every exit path, and a load
            // error becomes false so the caller can try its next variant.
            using (MetadataNamespacesFetcherFromQuery fetch =
              new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
            {
                fetch.Query = query;
                fetch.NameFieldName = nameFieldName;
                fetch.DefaultFieldName = defaultFieldName;

                fetch.SystemNamespaces.Add("ReportServer");                // SQL Reporting Services
                fetch.SystemNamespaces.Add("ReportServerTempDB");          // SQL Reporting Services
                fetch.SystemNamespaces.Add("tempdb");                      // SQL Server Temporary Tables
                fetch.SystemNamespaces.Add("SSISDB");

                try
                {
                    fetch.LoadMetadata();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

    }
}
