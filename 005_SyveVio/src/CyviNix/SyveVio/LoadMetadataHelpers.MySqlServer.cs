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
            MetadataItem obj = fields.Parent.Object;
            string objName = obj.Name;
            MetadataItem schema = obj.Schema;
            if (schema == null)
            {
                return false;
            }
            string schemaqName = schema.Name;
            var db = obj.Database;
            if (db == null)
            {
                return false;
            }
            if (obj.Server != null)
            {
                return false;
            }
            string databaseName = db.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + ResourceStrings.GetInternedString("", 59902);

            string Query = ResourceStrings.GetInternedString("", 63639) + databaseName +
                           ResourceStrings.GetInternedString("", 60815) + databaseName +
                           ResourceStrings.GetInternedString("", 62326) + databaseName +
                           ResourceStrings.GetInternedString("", 61228) + databaseName +
                           ResourceStrings.GetInternedString("", 61756) + databaseName +
                           ResourceStrings.GetInternedString("", 63614) + databaseName +
                           ResourceStrings.GetInternedString("", 62499) + databaseName +
                           ResourceStrings.GetInternedString("", 62355) + EscapeSqlLiteral(objName) +
                           ResourceStrings.GetInternedString("", 62796) + EscapeSqlLiteral(schemaqName) +
                           ResourceStrings.GetInternedString("", 58297);

            MetadataFieldsFetcherFromQuery msim = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            msim.Query = Query;

            msim.NameFieldName = "col_name";
            msim.ServerTypeFieldName = "server_type";
            msim.SizeFieldName = "size";
            msim.PrecisionFieldName = "prec";
            msim.NullableFieldName = "nullable";
            msim.NullableValue = 1;

            msim.PrimaryFieldName = "primary_key";
            msim.PrimaryValue = 1;

            msim.ReadOnlyFieldName = "IsReadOnly";
            msim.ReadOnlyValue = 1;
            msim.DescriptionFieldName = "description";

            try
            {
                // Load the metadata
                msim.LoadFields(fields);
                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool LoadForeignKeysMSSQLAzure(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            return false;
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsMySQL(BaseMetadataProvider metadataProvider)
        {
            IDataReader rSystem_SysindexKeys = null;
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    rSystem_SysindexKeys = metadataProvider.ExecSQL("show databases;", false);
                    if (rSystem_SysindexKeys == null)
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
                    IDataReader rSystem_SysindexKeysI = rSystem_SysindexKeys;
                    if (rSystem_SysindexKeysI != null)
                    {
                        if (!rSystem_SysindexKeys.IsClosed)
                        {
                            rSystem_SysindexKeys.Close();
                        }
                    }
                }
            }
            return SyntaxSupportsConectedServer.Unknown;
        }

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
            IDataReader rSystem_SysindexKeys = null;
            if (metadataProvider.CanExecSQL)
            {
                // Return the server version let the output value be VersionMaior * 10000 + VersionMinor * 100 + VersionRelease
                // In case of engine error the default value is 30000
                int ret;
                try
                {
                    rSystem_SysindexKeys = metadataProvider.ExecSQL("select VERSION();", false);
                    rSystem_SysindexKeys.Read();
                    if (rSystem_SysindexKeys.FieldCount > 0 && !string.IsNullOrEmpty(Convert.ToString(rSystem_SysindexKeys.GetValue(0))))
                    {
                        try
                        {
                            ret = ParseServerVersionMySQL(Convert.ToString(rSystem_SysindexKeys.GetValue(0)));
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
                    if (rSystem_SysindexKeys != null && !rSystem_SysindexKeys.IsClosed)
                    {
                        rSystem_SysindexKeys.Close();
                    }
                }
            }
            return 0;
        }

        public static bool LoadDatabasesMySql(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            if (databases.Parent.Server == null)
            {
                using (MetadataNamespacesFetcherFromQuery msdb = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
                {
                    msdb.Query = "show databases";
                    msdb.NameFieldName = "Database";
                    msdb.LoadMetadata();
                }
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
