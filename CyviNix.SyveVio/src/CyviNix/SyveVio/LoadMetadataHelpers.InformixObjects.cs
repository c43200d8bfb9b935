/*
 * Gathers metadata-loading helpers that run SQL through a metadata provider and turn the result
 * rows into metadata entries. One loader lists objects from Sybase ASE system tables. Two probes
 * detect Sybase IQ or Informix servers, and two more work out the Informix version and whether it
 * supports quoted identifiers. The Informix loaders fill schema, object and field lists by setting
 * a query and its column names on a fetcher object, then calling its load method. Values that go
 * into query text pass through EscapeSqlLiteralValue first, and the probes turn failures into
 * fixed answers instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        public static bool LoadReferencingObjectNamesSybaseASE(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Works only for an object known by database and schema, with no linked server; in any
            // other case it returns false and adds nothing.
            MetadataNamespace database = forObject.Database;
            MetadataNamespace schema = forObject.Schema;
            MetadataNamespace server = forObject.Server;
            if (server != null || database == null || schema == null)
                return false;
            // Qualifies the system tables with the database so they are read from that database;
            // for a database whose SQL name is Sales, the query reads Sales.dbo.sysdepends.
            string databasePrefix = database.GetQualifiedNameSQL(null, forObject.SQLContext.SQLBuilderExpressionForServer) + ".dbo.";
            // sysdepends is joined to sysobjects twice: so1 matches sd.id and so2 matches
            // sd.depid, and only rows where so1 has type U or V are kept.
            string sql = string.Format("select so1.name as referenced_object, so1.type as referenced_object_type, so2.name as table_referenced, db_name() as database_name from {0}sysdepends sd inner join {0}sysobjects so1 on sd.id = so1.id inner join {0}sysobjects so2 on sd.depid = so2.id where so1.type in ('U', 'V')", databasePrefix, EscapeSqlLiteralValue(forObject.Name), EscapeSqlLiteralValue(schema.Name), EscapeSqlLiteralValue(database.Name));
            IDataReader dataReader = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false);
            // The finally block disposes the reader even when reading a row or a column throws.
            try
            {
                dataReader.GetOrdinal("referenced_object_type");
                int ordinal = dataReader.GetOrdinal("database_name");
                int index = dataReader.GetOrdinal("referenced_object");
                while (dataReader.Read())
                {
                    string objectName = dataReader.GetString(index);
                    string schemaName = dataReader.GetString(ordinal);
                    string databaseName = dataReader.GetString(ordinal);
                    // Parts are added in the order object, schema, database, one new qualified
                    // name for each row.
                    MetadataQualifiedName metadataQualifiedName = new MetadataQualifiedName();
                    metadataQualifiedName.Add(objectName, MetadataType.Objects);
                    metadataQualifiedName.Add(schemaName, MetadataType.Schema);
                    metadataQualifiedName.Add(databaseName, MetadataType.Database);
                    list.Add(metadataQualifiedName);
                }
                // Returns true after reading every row, so an empty result still counts as loaded.
                return true;
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Dispose();
            }
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsSybaseIQ(BaseMetadataProvider metadataProvider)
        {
            IDataReader dataReader = null;
            try
            {
                dataReader = metadataProvider.ExecSQL("SELECT Version from SysServers where ServerID = 0", false);
                // Gives 1 only if the reader is not null, a first row exists, it has at least one
                // field, and that field's text contains "Sybase IQ". A null reader, no rows or any
                // other text gives 0.
                int isSybaseIQ = !(dataReader == null || (!dataReader.Read() || (dataReader.FieldCount <= 0 || !Convert.ToString(dataReader.GetValue(0)).Contains("Sybase IQ")))) ? 1 : 0;
                return isSybaseIQ != 0 ? SyntaxSupportsConectedServer.Yes : SyntaxSupportsConectedServer.No;
            }
            catch
            {
                // Any exception from the query or the read is turned into No rather than passed to
                // the caller.
                return SyntaxSupportsConectedServer.No;
            }
            finally
            {
                // The reader is closed only if one was obtained and it is still open.
                if (dataReader != null && !dataReader.IsClosed)
                    dataReader.Close();
            }
        }

        public static int CalcServerVersionInformix(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider != null && metadataProvider.CanExecSQL)
            {
                try
                {
                    IDataReader dataReader = metadataProvider.ExecSQL("SELECT major_version FROM sysmaster:sysdbinfo", false);
                    try
                    {
                        dataReader.Read();
                        // Each listed constant is returned as read. Any other value above
                        // ServerVersionInformixDS10 becomes ServerVersionInformixMax, and the rest
                        // become ServerVersionInformixMin.
                        switch (dataReader.GetInt32(0))
                        {
                            case ServerVersionInformixDS8:
                            case ServerVersionInformixDS9:
                            case ServerVersionInformixDS10:
                            case ServerVersionInformixDS11:
                                return dataReader.GetInt32(0);
                            default:
                                return dataReader.GetInt32(0) > ServerVersionInformixDS10 ? ServerVersionInformixMax : ServerVersionInformixMin;
                        }
                    }
                    finally
                    {
                        dataReader.Close();
                    }
                }
                catch
                {
                    // Every exception from the query or the read lands here and yields 12, the
                    // same value returned when no SQL can be run.
                    return 12;
                }
            }
            else
                return 12;
        }

        public static bool CalcInformixSupportQuotedIdentifiers(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider == null)
                throw new ArgumentNullException("metadataProvider");
            // This method needs a live connection, so it throws instead of guessing.
            if (!metadataProvider.CanExecSQL)
                throw new ArgumentException("You cannot calculate support of quoted identifiers without connection", "metadataProvider");
            try
            {
                // The probe selects from a table named by an empty quoted identifier; the using
                // block disposes the returned reader.
                using (metadataProvider.ExecSQL("select count(*) from \"\"", false))
                    return false;
            }
            catch
            {
                // Any failure of the probe query gives true.
                return true;
            }
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsInformix(BaseMetadataProvider metadataProvider)
        {
            IDataReader dataReader = null;
            // Without the ability to run SQL the answer is Unknown, not No.
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    IDataReader reader = metadataProvider.ExecSQL("select * from sysmaster:sysdbstab where name = 'sysdbstab'", false);
                    try
                    {
                        dataReader = reader;
                        // Yes depends only on getting a reader back, not on whether it holds rows.
                        return dataReader != null ? SyntaxSupportsConectedServer.Yes : SyntaxSupportsConectedServer.No;
                    }
                    finally
                    {
                        if (dataReader != null)
                        {
                            if (!dataReader.IsClosed)
                                dataReader.Close();
                        }
                    }
                }
                catch
                {
                    // An exception from the probe query gives No.
                    return SyntaxSupportsConectedServer.No;
                }
            }
            else
                return SyntaxSupportsConectedServer.Unknown;
        }

        public static bool LoadSchemasInformix(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Runs only for schemas with no database or server parent; otherwise it returns false
            // and loads nothing.
            if (schemas.Parent.Database != null || schemas.Parent.Server != null)
                return false;
            // The using block disposes the fetcher after LoadMetadata finishes.
            using (MetadataNamespacesFetcherFromQuery namespacesFetcherFromQuery = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
            {
                namespacesFetcherFromQuery.Query = "select distinct (trim(owner)) as \"schema\" from \"informix\".systables";
                namespacesFetcherFromQuery.NameFieldName = "schema";
                namespacesFetcherFromQuery.TrimSpaces = true;
                // Registers the empty name as a system namespace for this fetcher.
                namespacesFetcherFromQuery.SystemNamespaces.Add("");
                namespacesFetcherFromQuery.LoadMetadata();
                return true;
            }
        }

        public static bool LoadObjectsInformix(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace metadataNamespace = objects.Parent.Schema;
            // With no schema parent the owner filter is the empty string.
            string schemaName = metadataNamespace != null ? metadataNamespace.Name : "";
            new LoadMetadataHelpers.ObjectTypeFetcher(objects, loadingOptions, serverProps)
            {
                // tabtype V maps to V and every other table type maps to T. The owner is escaped,
                // so O'Neil becomes O''Neil inside the literal.
                Query = string.Format("select trim(tabname) as \"object\", iif(tabtype = 'V', 'V', 'T') as \"type\" from \"informix\".systables where owner = '{0}'", EscapeSqlLiteralValue(schemaName)),
                NameFieldName = "object",
                TypeFieldName = "type",
                TrimSpaces = true
            }.LoadMetadata();
            return true;
        }

        public static bool LoadFieldsInformix(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataObject metadataObject = fields.Parent.Object;
            MetadataNamespace schema = fields.Parent.Schema;
            string schemaName = schema != null ? schema.Name : "";
            new LoadMetadataHelpers.FieldsFetcherFromQuery(fields.SQLContext)
            {
                // The table name fills placeholder {1}. The servertype column is named both as the
                // server type field and as the nullable field.
                Query = string.Format("select colname as \"field\", coltype as \"servertype\", coltype as \"nullable\" from \"informix\".syscolumns where tabname = '{1}'", EscapeSqlLiteralValue(schemaName), EscapeSqlLiteralValue(metadataObject.Name)),
                NameFieldName = "field",
                ServerTypeFieldName = "servertype",
                NullableFieldName = "servertype",
                NonNullableValue = true
            }.LoadFields(fields);
            return true;
        }

        private static string EscapeSqlLiteralValue(string value)
        {
            // Doubles each single quote so the value stays inside a SQL string literal, so a'b
            // becomes a''b. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
