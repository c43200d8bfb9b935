/*
 * Reads server metadata through SQL queries issued by a BaseMetadataProvider or by metadata
 * fetchers. Fields of an object are loaded by building one catalog query, mapping its result
 * columns onto a MetadataFieldsFetcherFromQuery and letting the fetcher fill the list. Databases
 * are listed in two passes: all of them, then the current one. A server kind check and a version
 * lookup each return a fallback value instead of throwing when a query cannot run or fails. The
 * version lookup relies on ParseServerVersionMySQL to turn the version text into one integer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        public static bool LoadFieldsMSSQLAzure(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // The owning object is taken from the list's parent, and its schema and database must
            // both resolve before a query can be formed.
            MetadataItem obj = fields.Parent.Object;
            string objName = obj.Name;
            MetadataItem schema = obj.Schema;
            if (schema == null)
            {
                return false;
            }
            string schemaName = schema.Name;
            var db = obj.Database;
            if (db == null)
            {
                return false;
            }
            // Objects reached through a linked server are not handled here, so the caller gets
            // false and can try another loader.
            if (obj.Server != null)
            {
                return false;
            }
            // The database name is rendered as SQL for the server-level builder and joined with a
            // fixed suffix fragment, so every catalog reference below is qualified by the same
            // database.
            string databaseName = db.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + ResourceStrings.GetInternedString("", 59902);

            // The query text is assembled from resource fragments, with the qualified database
            // name inserted seven times; the object and schema names pass through EscapeSqlLiteral
            // because they are spliced in as literals, not identifiers.
            string query = ResourceStrings.GetInternedString("", 63639) + databaseName +
                           ResourceStrings.GetInternedString("", 60815) + databaseName +
                           ResourceStrings.GetInternedString("", 62326) + databaseName +
                           ResourceStrings.GetInternedString("", 61228) + databaseName +
                           ResourceStrings.GetInternedString("", 61756) + databaseName +
                           ResourceStrings.GetInternedString("", 63614) + databaseName +
                           ResourceStrings.GetInternedString("", 62499) + databaseName +
                           ResourceStrings.GetInternedString("", 62355) + EscapeSqlLiteral(objName) +
                           ResourceStrings.GetInternedString("", 62796) + EscapeSqlLiteral(schemaName) +
                           ResourceStrings.GetInternedString("", 58297);

            MetadataFieldsFetcherFromQuery fieldsFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            fieldsFetcher.Query = query;

            // These names must match the column aliases produced by the query above, or the
            // fetcher cannot find the values it maps.
            fieldsFetcher.NameFieldName = "col_name";
            fieldsFetcher.ServerTypeFieldName = "server_type";
            fieldsFetcher.SizeFieldName = "size";
            fieldsFetcher.PrecisionFieldName = "prec";
            fieldsFetcher.NullableFieldName = "nullable";
            // A nullable, primary key or read-only flag is set only when its column holds 1; any
            // other value leaves it unset.
            fieldsFetcher.NullableValue = 1;

            fieldsFetcher.PrimaryFieldName = "primary_key";
            fieldsFetcher.PrimaryValue = 1;

            fieldsFetcher.ReadOnlyFieldName = "IsReadOnly";
            fieldsFetcher.ReadOnlyValue = 1;
            fieldsFetcher.DescriptionFieldName = "description";

            // Any exception from loading is swallowed and reported as false, so a failure here
            // never reaches the caller.
            try
            {
                // Load the metadata
                fieldsFetcher.LoadFields(fields);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Returns false unconditionally and leaves foreignKeys unchanged.
        /// </summary>
        public static bool LoadForeignKeysMSSQLAzure(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            return false;
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsMySQL(BaseMetadataProvider metadataProvider)
        {
            IDataReader reader = null;
            // Without SQL execution the server kind cannot be probed, so the result is Unknown
            // rather than No.
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    // A null reader or any exception means No; any non-null reader means Yes, and
                    // the finally block closes it in each case.
                    reader = metadataProvider.ExecSQL("show databases;", false);
                    if (reader == null)
                    {
                        return SyntaxSupportsConectedServer.No;
                    }

                    return SyntaxSupportsConectedServer.Yes;
                }
                catch
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    if (reader != null)
                    {
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                }
            }
            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Builds major * 10000, then adds a one-digit minor times 1000 or a longer one times 100,
        /// then a one-digit release times 10 or a longer one as is. If the groups read are "5", "7"
        /// and "31", the result is 50000 + 7000 + 31 = 57031; for "8", "0" and "3" it is 80000 + 0
        /// + 30 = 80030.
        /// </summary>
        public static int ParseServerVersionMySQL(string version)
        {
            int numVer = 0;
            int pos = 0;
            Helpers.SkipSeparators(version, ref pos);
            string major = Helpers.GetDigits(version, ref pos);
            Helpers.SkipSeparators(version, ref pos);
            string minor = Helpers.GetDigits(version, ref pos);
            Helpers.SkipSeparators(version, ref pos);
            string releaseLevel = Helpers.GetDigits(version, ref pos);
            // A missing major part is the only case that throws; a missing minor or release part
            // adds nothing.
            if (!string.IsNullOrEmpty(major))
            {
                numVer = int.Parse(major) * 10000;
            }
            else
            {
                throw new QueryBuilderException(version + " is an invalid database version");
            }
            if (!string.IsNullOrEmpty(minor))
            {
                if (minor.Length == 1)
                {
                    numVer += int.Parse(minor) * 1000;
                }
                else
                {
                    numVer += int.Parse(minor) * 100;
                }
            }
            if (!string.IsNullOrEmpty(releaseLevel))
            {
                // release level is one or two digits
                if (releaseLevel.Length == 1)
                {
                    numVer += int.Parse(releaseLevel) * 10;
                }
                else
                {
                    numVer += int.Parse(releaseLevel);
                }
            }
            return numVer;
        }

        public static int CalcServerVersionMySQL(BaseMetadataProvider metadataProvider)
        {
            IDataReader reader = null;
            // Returns 0 when SQL cannot be executed, which is distinct from the 30000 fallback
            // used when the query runs but fails.
            if (metadataProvider.CanExecSQL)
            {
                // Return the server version let the output value be VersionMaior * 10000 + VersionMinor * 100 + VersionRelease
                // In case of engine error the default value is 30000
                int ret;
                try
                {
                    reader = metadataProvider.ExecSQL("select VERSION();", false);
                    // Only the first column of the first row is used. An exception here or during
                    // parsing falls into the 30000 fallback instead of propagating.
                    reader.Read();
                    if (reader.FieldCount > 0 && !string.IsNullOrEmpty(Convert.ToString(reader.GetValue(0))))
                    {
                        try
                        {
                            ret = ParseServerVersionMySQL(Convert.ToString(reader.GetValue(0)));
                        }
                        catch
                        {
                            ret = 3 * 10000;
                        }
                    }
                    else
                    {
                        ret = 3 * 10000; // Default value is 3
                    }
                    return ret;
                }
                catch
                {
                    // the default value is 3
                    ret = 3 * 10000;
                    return ret;
                }
                finally
                {
                    if (reader != null && !reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
            return 0;
        }

        public static bool LoadDatabasesMySql(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Only a list whose parent has no server is loaded; otherwise false lets another
            // loader handle it.
            if (databases.Parent.Server == null)
            {
                // The first pass adds every database returned by the listing query.
                using (MetadataNamespacesFetcherFromQuery msdb = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
                {
                    msdb.Query = "show databases";
                    msdb.NameFieldName = "Database";
                    msdb.LoadMetadata();
                }
                // The second pass reads only the current database and runs with AllDefault set, so
                // it needs the first pass to have run on the same list.
                using (MetadataNamespacesFetcherFromQuery msdbDef = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
                {
                    msdbDef.Query = "SELECT DATABASE() AS `Database`";
                    msdbDef.NameFieldName = "Database";
                    msdbDef.AllDefault = true;
                    msdbDef.LoadMetadata();
                }
                return true;
            }
            return false;
        }

    }
}
