/*
 * Loads Teradata and Advantage catalog metadata by building SQL against each server's system views
 * and handing it to query-driven fetchers, which map result columns onto metadata lists. Most
 * loaders return false when the namespace levels do not fit, so a caller can try another loading
 * path; they return true once they have handled the list. For example, Teradata rejects a server
 * or database level, and Advantage foreign keys reject a schema. Names from the metadata model are
 * inserted into quoted literals through EscapeSqlLiteral. The Advantage and Netezza probes run a
 * small query and report Yes, No or Unknown.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Lists the tables and views of one Teradata database, which this model holds as a schema.
        /// It needs a schema and declines when a server or database level is set.
        /// </summary>
        public static bool LoadObjectsTeradata(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var tableNamespace = objects.Parent.Schema;
            if (tableNamespace == null) return false;

            var serverNamespace = objects.Parent.Server;
            if (serverNamespace != null || objects.Parent.Database != null)
                return false;

            var loadContext = new ObjectsLoadContext { Context = objects.SQLContext };

            // The boolean comes from serverProps under the key TERADATA_DBSCHEMA2TABLES, which
            // LoadFieldsTeradata also reads, with a factory supplying the value through
            // GetOrAddCached. When it is true, the query gets an extra filter that excludes a
            // table named 'All'; otherwise the suffix is empty.
            var isDbNamespace = GetOrAddCached<bool>(serverProps, "TERADATA_DBSCHEMA2TABLES", new ResultFactory<bool>(loadContext.HasSynonymsTable)) ? " and tablename <> 'All'" : string.Empty;

            new MetadataObjectFetcherFromQuery(objects, loadingOptions)
            {
                // For schema SALES the filter reads DatabaseName = 'SALES', followed by the
                // optional 'All' clause. TableKind 'V' becomes VIEW and every other kind becomes
                // TABLE, matching ViewType and TableType below.
                Query = @"SELECT TableName Name, 
                CASE TableKind
                  WHEN 'V' THEN 'VIEW'
                  ELSE 'TABLE'
                END Type,
                TableComment Description
                FROM DBC.TablesV 
                where DatabaseName = '"+EscapeSqlLiteral(tableNamespace.Name) + @"' " + isDbNamespace,
                TrimSpaces = true,
                NameFieldName = "NAME",
                TypeFieldName = "TYPE",
                TableType = "TABLE",
                ViewType = "VIEW",
                DescriptionFieldName = "DESCRIPTION"
            }.LoadMetadata();

            return true;
        }        

        /// <summary>
        /// Reads the column definitions of one table. The schema is taken from the parent object,
        /// not from the list's parent.
        /// </summary>
        public static bool LoadFieldsTeradata(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var metadataObject = fields.Parent.Object;
            
            var tableNamespace = metadataObject.Schema;
            if (tableNamespace == null)
                return false;

            if (fields.Parent.Server != null || fields.Parent.Database != null)
                return false;

            var loadContext = new FieldsLoadContext { Context = fields.SQLContext };
            var isDbNamespace = GetOrAddCached<bool>(serverProps, "TERADATA_DBSCHEMA2TABLES", new ResultFactory<bool>(loadContext.HasRoutinesTable)) ? " and tablename <> 'All'" : string.Empty;


            new MetadataFieldsFetcherFromQuery(fields.SQLContext)
            {
                // Rows are ordered by columnid, so fields keep the table's column order. isnull
                // maps a missing UDT name to '' so that ordinary columns pass the not in test, and
                // only ST_GEOMETRY columns are dropped. Nullable columns carry 'Y', which is
                // matched by NullableValue.
                Query = @"SELECT ColumnName Name, ColumnType ServerType, ColumnLength SIZE, DecimalTotalDigits PRECISION, DecimalFractionalDigits SCALE,
                DefaultValue DefaultValue, Nullable Nullable, ColumnComment Description
  FROM DBC.ColumnsV 
where DatabaseName = '" + EscapeSqlLiteral(tableNamespace.Name) + @"' and TableName = '" + EscapeSqlLiteral(metadataObject.Name) + @"' and isnull(ColumnUDTName,'') not in ('SYSUDTLIB.ST_GEOMETRY') order by columnid
",
                TrimSpaces = true,
                NameFieldName = "NAME",
                ServerTypeFieldName = "SERVERTYPE",
                SizeFieldName = "SIZE",
                PrecisionFieldName = "PRECISION",
                ScaleFieldName = "SCALE",
                DefaultValueFieldName = "DEFAULTVALUE",
                NullableFieldName = "NULLABLE",
                NullableValue = "Y",
                DescriptionFieldName = "DESCRIPTION"

            }.LoadFields(fields);

            
            return true;

        }

        /// <summary>
        /// Reads the foreign-key columns of one child table: the referenced schema, table and
        /// column, plus each column's position in the key. Rows whose child column is PARTITION are
        /// excluded. Both the parent schema and the parent object must be set, and the method
        /// returns true.
        /// </summary>
        public static bool LoadForeignKeysTeradata(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataObject metadataObject = foreignKeys.Parent.Object;
            var tableNamespace = foreignKeys.Parent.Schema;

            new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
            {
                Query = @"SELECT idxparent.ParentDB PkSchema,
                idxparent.ParentTable PkName,
                idxparent.ParentKeyColumn PkField,
                idxparent.ChildKeyColumn FkField,
                idxparent.ChildKeyColumnPosition Ordinal
FROM   dbc.All_RI_ChildrenV idxparent
WHERE 	idxparent.ChildDB = '" + EscapeSqlLiteral(tableNamespace.Name) + @"'
and idxparent.ChildTable = '" + EscapeSqlLiteral(metadataObject.Name) + @"'
and idxparent.ChildKeyColumn <> 'PARTITION'",
                TrimSpaces = true,
                PkSchemaFieldName = "PKSCHEMA",
                PkNameFieldName = "PKNAME",
                PkFieldName = "PKFIELD",
                FkFieldName = "FKFIELD",
                OrdinalFieldName = "ORDINAL"
            }.LoadMetadata();
            
            return true;
        }

        /// <summary>
        /// Loads referencing objects fromserver
        /// </summary>
        /// <param name="serverProps">Any additional properties that the caller is able to give to ActiveQB</param>
        /// <returns>True if were able to load the list from the server</returns>
        public static bool LoadReferencingObjectNamesTeradata(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Uses the same referential view in the opposite direction: rows where this object is
            // the parent name the child tables that reference it.
            var tableNamespace = forObject.Schema;

            var sql = @"Select ChildTable Name, ChildDB Schema From DBC.All_RI_ChildrenV
Where ParentTable = '" + EscapeSqlLiteral(forObject.Name) + @"'
AND ParentDB = '" + EscapeSqlLiteral(tableNamespace.Name) + @"'";

            // The reader is disposed by the using block, and the column ordinals are resolved once
            // by alias before the loop.
            using (var reader = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false))
            {
                int SCHEMA = reader.GetOrdinal("SCHEMA");
                int NAME = reader.GetOrdinal("NAME");

                while (reader.Read())
                {
                    var colObject = reader.GetString(NAME);
                    var colSchema = reader.GetString(SCHEMA);

                    // Each row becomes one qualified name, with the object part added first and
                    // the schema part second.
                    var objectFullName = new MetadataQualifiedName();
                    objectFullName.Add(colObject, SyveVio.MetadataType.Objects);
                    objectFullName.Add(colSchema, SyveVio.MetadataType.Schema);

                    list.Add(objectFullName);
                }
            }
            return true;
        }

        /// <summary>
        /// Probes for Advantage by selecting from system.indexes. If SQL cannot be executed the
        /// result is Unknown, and a thrown error means No. Any non-null reader means Yes, even one
        /// that returns no rows.
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsAdvantage(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    using (IDataReader reader = metadataProvider.ExecSQL(@"select top 1 database_name from system.indexes", false))
                    {
                        return reader == null ? SyntaxSupportsConectedServer.No : SyntaxSupportsConectedServer.Yes;
                    }
                }
                catch
                {
                    return SyntaxSupportsConectedServer.No;
                }
            }
            return SyntaxSupportsConectedServer.Unknown;
        }

        public static bool LoadDatabasesAdvantage(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Declines when a server level is set. A failure in the first pass returns false,
            // while the second pass can only report success.
            if (databases.Parent.Server != null)
                return false;

            // Try loading from system tables first
            using (var fetcher = new MetadataNamespacesFetcherFromQuery(databases, SyveVio.MetadataType.Database, loadingOptions))
            {
                fetcher.Query = @"select Name from SYSTEM.CATALOGS";
                fetcher.TrimSpaces = true;
                fetcher.NameFieldName = "NAME";
                try
                {

                    fetcher.LoadMetadata();
                }
                catch
                {
                    return false;
                }
            }

            // Then from interface tables and mark the "all" database
            using (var fetcher = new MetadataNamespacesFetcherFromQuery(databases, SyveVio.MetadataType.Database, loadingOptions))
            {
                fetcher.Query = @"select DatabaseName Name from system.data_dictionaries";
                fetcher.TrimSpaces = true;
                fetcher.NameFieldName = "NAME";

                fetcher.AllDefault = true;
                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }

                catch
                {
                    return true;
                    // Database interface tables are not enabled, but that doesn't matter at all - they may be enabled.
                    // Anyway this is not an error since we have loaded the napespaces from the system tables.
                }
            }
        }

        /// <summary>
        /// Without a database it reports success and loads nothing; with a server level it
        /// declines. The database name prefixes the table as name:system.tables, so objects are
        /// read from that database's dictionary.
        /// </summary>
        public static bool LoadObjectsAdvantage(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            if (objects.Parent.Server != null)
                return false;

            var metadataNamespace = objects.Parent.Database;
            if (metadataNamespace == null)
                return true;

            // Use interface tables for database
            var fetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions)
                              {
                                  Query = @"select t.table_name Name, 
                CASE OBJECT_ID
                  WHEN 1130 THEN 'VIEW'
                  ELSE 'TABLE'
                END Type
                from " + metadataNamespace.Name + @":system.tables t
    where table_type in ('BASE TABLE', 'VIEW')",
                                  TrimSpaces = true,
                                  NameFieldName = "NAME",
                                  TypeFieldName = "TYPE",
                                  TableType = "TABLE",
                                  ViewType = "VIEW"
                              };
            // Any error while running the query makes the method return false.
            try
            {
                fetcher.LoadMetadata();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Works in two steps on the same field list: column definitions come from
        /// name:system.columns, then primary-key marks from name:system.primary_keys. A missing
        /// object or database counts as done, and a server level declines. NullableValue 1 marks
        /// nullable columns here.
        /// </summary>
        public static bool LoadFieldsAdvantage(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var metadataObject = fields.Parent.Object;
            if (metadataObject == null)
                return true;
            MetadataNamespace metadataNamespace = metadataObject.Database;
            if (metadataNamespace == null)
                return true;
            if (metadataNamespace.Server != null)
                return false;

            // Load regular fields
            var fieldsFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext)
                                    {
                                        Query = @"SELECT column_name Name, type_name ServerType, column_size SIZE, numeric_precision PRECISION, numeric_scale SCALE, NULLS Nullable
FROM " + metadataNamespace.Name + ":system.columns where table_name = '" + EscapeSqlLiteral(metadataObject.Name) + "'",

                                        TrimSpaces = true,
                                        NameFieldName = "NAME",
                                        ServerTypeFieldName = "SERVERTYPE",
                                        SizeFieldName = "SIZE",
                                        PrecisionFieldName = "PRECISION",
                                        ScaleFieldName = "SCALE",
                                        NullableFieldName = "NULLABLE",
                                        NullableValue = 1
                                    };

            // A failure while loading the columns returns false before the key step runs.
            try
            {
                fieldsFetcher.LoadFields(fields);
            }
            catch
            {
              return false;
            }

            // Load primary keys
            var primaryKeysFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext)
                                         {
                                             Query = @"SELECT column_name Name
FROM " + metadataNamespace.Name + ":system.primary_keys where table_name = '" + EscapeSqlLiteral(metadataObject.Name) + "'",
                                             TrimSpaces = true,
                                             NameFieldName = "NAME",
                                             PrimaryFieldName = "NAME",
                                             NonPrimaryValue = DBNull.Value
                                         };

            // The key fetcher maps the returned column name to both the name and the primary
            // field, over fields that are already loaded. Its errors are swallowed and the method
            // still returns true, so the column load stands.
            try
            {
                primaryKeysFetcher.LoadFields(fields);
                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// The list's parent itself serves as the table, and its Name is the table name. A null
        /// parent raises ArgumentException. A schema or server level declines, and the database
        /// name is read before the server check, so a database must be present.
        /// </summary>
        public static bool LoadForeignKeysAdvantage(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var metadataObject = foreignKeys.Parent;
            if (metadataObject == null)
                throw new ArgumentException("");

            var tableName = metadataObject.Name;
            if (metadataObject.Schema != null)
                return false;
            var databaseName = metadataObject.Database.Name;
            if (metadataObject.Server != null)
                return false;

            // Keys are joined across the foreign_keys and primary_keys tables of one database by
            // column, table, creator and index name. PkField and FkField are quoted index, table
            // and column names joined by dots, e.g. "PK1"."ORDERS"."ID".
            var fetcher = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
                              {
                                  Query = @"select
primary_keys.table_name PkName,
primary_keys.creator PkSchema,
'""' + INDEX_NAME(primary_keys.file_id,primary_keys.index_id) + '"".""' + primary_keys.Table_Name + '"".""' + primary_keys.column_name + '""' PkField,
foreign_keys.creator FkSchema,
'""' + INDEX_NAME(foreign_keys.file_id,foreign_keys.index_id) + '"".""' + foreign_keys.Table_Name + '"".""' + foreign_keys.column_name + '""' FkField
from " + databaseName + @":system.foreign_keys
	join " + databaseName + @":system.primary_keys on (
	primary_keys.column_name = foreign_keys.primary_column_name
	and primary_keys.table_name = foreign_keys.primary_table_name
	and primary_keys.creator = foreign_keys.primary_creator
	and INDEX_NAME(primary_keys.file_id,primary_keys.index_id) = foreign_keys.primary_index_name
)
where foreign_keys.table_name = '" + EscapeSqlLiteral(tableName) + @"'",
                                  TrimSpaces = true,
                                  PkDatabaseFieldName = "PKDATABASE",
                                  PkSchemaFieldName = "PKSCHEMA",
                                  PkNameFieldName = "PKNAME",
                                  PkFieldName = "PKFIELD",
                                  FkFieldName = "FKFIELD",
                                  OrdinalFieldName = "ORDINAL"
                              };
            try
            {
                fetcher.LoadMetadata();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Probes for Netezza with _v_dual_dslice. Yes requires at least one row; an empty or null
        /// reader, or any error, gives No. Unknown is returned when SQL cannot be executed, and a
        /// null provider raises ArgumentException.
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsNetezza(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider == null)
                throw new ArgumentException("Metadata provider is not provided");
            if (!metadataProvider.CanExecSQL)
                return SyntaxSupportsConectedServer.Unknown;

            try
            {
                using (IDataReader reader = metadataProvider.ExecSQL("select database from _v_dual_dslice", false))
                {
                    if (reader != null && reader.Read())
                    {
                        return SyntaxSupportsConectedServer.Yes;
                    }
                    else
                    {
                        return SyntaxSupportsConectedServer.No;
                    }
                }
            }
            catch
            {
                return SyntaxSupportsConectedServer.No;
            }

        }


    }
}
