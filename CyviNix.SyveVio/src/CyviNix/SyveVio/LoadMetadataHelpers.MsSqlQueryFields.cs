/*
 * Loads column metadata for an MS SQL table or view by building a catalog query and passing it to
 * a MetadataFieldsFetcherFromQuery, which reads the result columns that the mapping names here.
 * Without a server item, the server version is cached in the shared serverProps dictionary, and it
 * selects between the sys.* catalog views and the older dbo.sys* tables. With a server item, the
 * query addresses the catalog through bracketed server and, when given, database names. The method
 * returns false when the schema or database is missing or loading throws, and true otherwise.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        public static bool LoadFieldsMsSqlQuery(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // The object that owns the field list supplies the name, schema, database and server
            // used to build the query.
            MetadataObject metadataObject = fields.Parent.Object;
            string objectName = metadataObject.Name;
            MetadataNamespace schema = metadataObject.Schema;
            // Without a schema there is nothing to filter on, so the method returns false before
            // any query is built or any field is loaded.
            if (schema == null)
                return false;
            string schemaName = schema.Name;
            MetadataItem database = metadataObject.Database;
            // The database name is needed to qualify every catalog name, so a missing database
            // also ends the load with false.
            if (database == null)
                return false;
            MetadataItem server = metadataObject.Server;
            string databasePrefix;
            string query;
            MetadataFieldsFetcherFromQuery metadataFieldsFetcherFromQuery;
            if (server == null)
            {
                // serverProps is shared between calls, so the version is computed at most once per
                // dictionary. The cast below requires the stored value to be a boxed int.
                if (!serverProps.ContainsKey(MSSQLServerVersionKey))
                    serverProps.Add(MSSQLServerVersionKey, LoadMetadataHelpers.CalcServerVersionMSSQL(fields.SQLContext.MetadataProvider));
                int serverVersion = (int)serverProps[MSSQLServerVersionKey];
                // If GetNameSQL yields [Sales], the prefix is "[Sales]." and each catalog name
                // becomes, for example, [Sales].sys.columns.
                databasePrefix = database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + ".";
                // Doubling single quotes keeps a name inside its SQL string literal: O'Brien
                // becomes O''Brien. A null name stays null and concatenates as an empty string.
                string escapedObjectName = objectName == null ? null : objectName.Replace("'", "''");
                string escapedSchemaName = schemaName == null ? null : schemaName.Replace("'", "''");
                // Servers at or above the 2005 version constant are queried through the sys.*
                // views. Lower versions use the dbo.sys* tables.
                if (serverVersion >= ServerVersionMSSQL2005)
                    query = "SELECT ROW_NUMBER() OVER (ORDER BY c.column_id) AS  FROM " + databasePrefix + "sys.columns c WITH (NOLOCK)INNER JOIN " + databasePrefix + "sys.tables t  WITH (NOLOCK) ON c.object_id = t.object_id INNER JOIN " + databasePrefix + "sys.schemas s  WITH (NOLOCK) ON t.schema_id = s.schema_id INNER JOIN " + databasePrefix + "sys.types ty  WITH (NOLOCK) ON c.user_type_id = ty.user_type_id typ  WITH (NOLOCK) ON c.object_id = sc.object_id and c.column_id = sc.column_id INNER JOIN " + databasePrefix + "sys.extended_properties ep  WITH (NOLOCK) ON c.column_id = ep.minor_id AND c.object_id = ep.major_id AND ep.name = 'MS_Description' WHERE s.name = '" + escapedObjectName + "' AND t.name = '" + escapedSchemaName + "' ORDER BY c.column_id";
                else
                    query = "SELECT c.colid AS  FROM " + databasePrefix + "dbo.syscolumns c  WITH (NOLOCK) INNER JOIN " + databasePrefix + "dbo.sysusers u  WITH (NOLOCK) ON c.uid = u.uid INNER JOIN " + databasePrefix + "dbo.systypes t  WITH (NOLOCK) ON c.xtype = t.xtype LEFT OUTER JOIN " + databasePrefix + "dbo.syscomments m  WITH (NOLOCK) ON c.cdefault = m.id WHERE c.iscomputed = 0 and u.name = '" + escapedObjectName + "' and object_name(c.id) = '" + escapedSchemaName + "'";
                // Each mapping tells the fetcher which result column holds a given field property.
                metadataFieldsFetcherFromQuery = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
                metadataFieldsFetcherFromQuery.Query = query;
                metadataFieldsFetcherFromQuery.NameFieldName = "name";
                metadataFieldsFetcherFromQuery.ServerTypeFieldName = "type";
                metadataFieldsFetcherFromQuery.SizeFieldName = "length";
                metadataFieldsFetcherFromQuery.PrecisionFieldName = "prec";
                metadataFieldsFetcherFromQuery.NullableFieldName = "isnullable";
                // Flag columns are compared against 1 to decide nullable, primary key and
                // read-only.
                metadataFieldsFetcherFromQuery.NullableValue = 1;
                metadataFieldsFetcherFromQuery.PrimaryFieldName = "isprimarykey";
                metadataFieldsFetcherFromQuery.PrimaryValue = 1;
                metadataFieldsFetcherFromQuery.ReadOnlyFieldName = "isinsertable";
                metadataFieldsFetcherFromQuery.ReadOnlyValue = 1;
                metadataFieldsFetcherFromQuery.DescriptionFieldName = "description";
            }
            else
            {
                // The server branch uses the raw server and database names inside brackets, with
                // no quoting.
                string serverName = server.Name;
                string databaseName = database.Name;
                metadataFieldsFetcherFromQuery = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
                string serverQuery;
                // The template depends on which names are empty. Only when a database name is
                // given does the path include it, as [server].[database].
                if (string.IsNullOrEmpty(databaseName) && string.IsNullOrEmpty(schemaName))
                    serverQuery = string.Format("SELECT c.name AS {2}, type_name(c.xtype) AS type, c.length, c.prec, c.isnullable, s.name as TABLE_SCHEMA, o.name as TABLE_NAME, c.colorder as column_order FROM [{0}].[dbo].[syscolumns] as c join [{0}].[dbo].[sysobjects] as o on o.id = c.id join [{0}].[dbo].[sysusers] as s on o.uid = s.uid",
                        serverName, objectName);
                else if (string.IsNullOrEmpty(databaseName))
                    serverQuery = string.Format("SELECT c.name AS {2}, type_name(c.xtype) AS type, c.length, c.prec, c.isnullable, s.name as TABLE_SCHEMA, o.name as TABLE_NAME, c.colorder as column_order FROM [{0}].[dbo].[syscolumns] as c join [{0}].[dbo].[sysobjects] as o on o.id = c.id join [{0}].[dbo].[sysusers] as s on o.uid = s.uid",
                        serverName, objectName, schemaName);
                else
                    serverQuery = string.Format("SELECT c.name AS {2}, type_name(c.xtype) AS type, c.length, c.prec, c.isnullable, s.name as TABLE_SCHEMA, o.name as TABLE_NAME, c.colorder as column_order FROM [{0}].[{1}].[dbo].[syscolumns] as c join [{0}].[{1}].[dbo].[sysobjects] as o on o.id = c.id join [{0}].[{1}].[dbo].[sysusers] as s on o.uid = s.uid",
                        serverName, objectName, schemaName, databaseName);
                // Unlike the other branch, this mapping adds a default-value column and sets no
                // primary-key or read-only columns.
                metadataFieldsFetcherFromQuery.Query = serverQuery;
                metadataFieldsFetcherFromQuery.NameFieldName = "name";
                metadataFieldsFetcherFromQuery.ServerTypeFieldName = "type";
                metadataFieldsFetcherFromQuery.SizeFieldName = "length";
                metadataFieldsFetcherFromQuery.PrecisionFieldName = "prec";
                metadataFieldsFetcherFromQuery.DefaultValueFieldName = "cdefault";
                metadataFieldsFetcherFromQuery.NullableFieldName = "isnullable";
                metadataFieldsFetcherFromQuery.NullableValue = 1;
                metadataFieldsFetcherFromQuery.DescriptionFieldName = "description";
            }
            // Any exception from LoadFields is caught and reported only as false, so callers
            // cannot tell a failed query from other errors.
            try
            {
                metadataFieldsFetcherFromQuery.LoadFields(fields);
                // True means LoadFields completed without throwing.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
