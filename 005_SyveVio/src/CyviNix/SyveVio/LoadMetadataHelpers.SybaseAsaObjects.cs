using System;
using System.Collections.Generic;
using System.Data;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    static public partial class LoadMetadataHelpers
    {
        public static bool LoadForeignKeysDb2Query(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataObject obj = foreignKeys.Parent.Object;
            MetadataNamespace schema = obj.Schema;
            MetadataNamespace database = obj.Database;
            if (foreignKeys.Parent.Server != null || schema == null || database == null)
            {
                return false;
            }
            string objectNameSeparator = foreignKeys.SQLContext.SyntaxProvider.GetObjectNameSeparator();
            string str = (objectNameSeparator == ".") ? (database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + ".") : string.Empty;
            MetadataForeignKeysFetcherFromQuery metadataForeignKeysFetcherFromQuery = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
            MetadataForeignKeysFetcherFromQuery metadataForeignKeysFetcherFromQuery2 = metadataForeignKeysFetcherFromQuery;
            metadataForeignKeysFetcherFromQuery2.Query = string.Format("SELECT KEYS.REFERENCED_CREATOR AS PKTABLE_SCHEMA, \t\tKEYS.REFERENCED_TBNAME AS PKTABLE_NAME, \t\tKEYS.REFERENCED_NAME AS PK_NAME, \t\tIX.COLNAMES AS PKCOLUMN_NAME, \t\tCOLS.NAME AS FKCOLUMN_NAME, \t\tCOLS.COLNO AS KEY_SEQ \t\t\tFROM {0}SYSIBM.SYSFOREIGNKEYS KEYS \t\t\tINNER JOIN {0}SYSIBM.SYSINDEXES IX ON COALESCE(KEYS.REFERRED_CREATOR,'SYSIBM') = IX.CREATOR AND KEYS.REFERENCED_NAME = IX.NAME \t\t\tINNER JOIN {0}SYSIBM.SYSCOLUMNS COLS ON KEYS.CREATOR = COLS.TBCREATOR AND KEYS.TBNAME = COLS.TBNAME AND KEYS.COLNAME = COLS.NAME \t\tWHERE KEYS.CREATOR = '{1}' AND KEYS.TBNAME = '{2}' \t\t\n\t\tORDER BY KEYS.REFERENCED_CREATOR, KEYS.REFERENCED_NAME, COLS.COLNO", new object[]
            {
                str,
                EscapeSqlLiteral(schema.Name),
                EscapeSqlLiteral(obj.Name),
                objectNameSeparator,
                database.Name
            });
            metadataForeignKeysFetcherFromQuery2.PkDatabaseFieldName = "PKTABLE_CAT";
            metadataForeignKeysFetcherFromQuery2.PkSchemaFieldName = "PKTABLE_SCHEM";
            metadataForeignKeysFetcherFromQuery2.PkNameFieldName = "PK_NAME";
            metadataForeignKeysFetcherFromQuery2.PkFieldName = "PKCOLUMN_NAME";
            metadataForeignKeysFetcherFromQuery2.FkFieldName = "FKCOLUMN_NAME";
            metadataForeignKeysFetcherFromQuery2.OrdinalFieldName = "KEY_SEQ";
            metadataForeignKeysFetcherFromQuery.LoadMetadata();
            return true;
        }

        public static bool LoadReferencingObjectNamesDb2(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace database = forObject.Database;
            MetadataNamespace schema = forObject.Schema;
            MetadataNamespace server = forObject.Server;
            if (server != null)
            {
                return false;
            }
            if (database == null || schema == null)
            {
                return false;
            }
            string objectNameSeparator = forObject.SQLContext.SyntaxProvider.GetObjectNameSeparator();
            string text;
            if (!(objectNameSeparator == "."))
            {
                text = string.Empty;
            }
            else
            {
                text = database.GetQualifiedNameSQL(null, forObject.SQLContext.SQLBuilderExpressionForServer) + ".";
            }
            string text2 = string.Format("SELECT NAME AS REFERENCED_NAME, CREATOR AS REFERENCED_OWNER FROM {0}SYSIBM.SYSTABLES WHERE TBNAME = '{1}' AND TBCREATOR = '{2}' AND TABLETYPE = 'R' {3}ORDER BY CREATOR, NAME", new object[]
            {
                text,
                EscapeSqlLiteral(forObject.Name),
                EscapeSqlLiteral(schema.Name),
                objectNameSeparator
            });
            IDataReader dataReader = forObject.SQLContext.MetadataProvider.ExecSQL(text2, false);
            try
            {
                MetadataQualifiedNamePart metadataQualifiedNamePart = new MetadataQualifiedNamePart(database, false);
                int ordinal = dataReader.GetOrdinal("REFERENCED_OWNER");
                int ordinal2 = dataReader.GetOrdinal("REFERENCED_NAME");
                while (dataReader.Read())
                {
                    string name = dataReader.GetString(ordinal2);
                    string name2 = dataReader.GetString(ordinal);
                    MetadataQualifiedName metadataQualifiedName = new MetadataQualifiedName();
                    metadataQualifiedName.Add(name, MetadataType.Objects);
                    metadataQualifiedName.Add(name2, MetadataType.Schema);
                    metadataQualifiedName.Add(metadataQualifiedNamePart);
                    list.Add(metadataQualifiedName);
                }
                return true;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
            }
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsSybaseASA(BaseMetadataProvider metadataProvider)
        {
            IDataReader reader = null;
            try
            {
                reader = metadataProvider.ExecSQL("select @@version", false);
                if ((reader != null) && reader.Read() && ((reader.FieldCount > 0) && Convert.ToString(reader.GetValue(0)).Contains("Adaptive Server Anywhere")))
                {
                    return SyntaxSupportsConectedServer.Yes;
                }
                return SyntaxSupportsConectedServer.No;
            }
            catch
            {
                return SyntaxSupportsConectedServer.No;
            }
            finally
            {
                if ((reader != null) && !reader.IsClosed)
                {
                    reader.Close();
                }
            }
        }

        public static bool LoadDatabasesSybaseASA(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            if (databases.Parent.Server == null)
            {
                using (MetadataNamespacesFetcherFromQuery fetcher = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
                {
                    fetcher.Query = "SELECT DBName from SYSALL databases";
                    fetcher.NameFieldName = "DBName";
                    fetcher.DefaultFieldName = "DBName";
                    fetcher.LoadMetadata();
                    return true;
                }
            }
            return false;
        }

        public static bool LoadSchemasSybaseASA(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace parent = schemas.Parent.Database;
            MetadataNamespace parent2 = schemas.Parent.Server;
            if (parent2 != null)
            {
                return false;
            }
            MetadataNamespace metadataNamespace = parent;
            if (metadataNamespace == null)
            {
                return false;
            }
            string nameSQL = metadataNamespace.GetNameSQL(metadataNamespace.SQLContext.SQLBuilderExpressionForServer);
            bool result;
            using (MetadataNamespacesFetcherFromQuery metadataNamespacesFetcherFromQuery = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
            {
                MetadataNamespacesFetcherFromQuery metadataNamespacesFetcherFromQuery2 = metadataNamespacesFetcherFromQuery;
                metadataNamespacesFetcherFromQuery2.Query = string.Format(" \r\n\t\t\t\t\t\t\t\tselect distinct NAME as SCHEMA_NAME from {0}.SYS.ALLOBJECTS where user_name = REPLACE(NAME, '_dbo', '') or user_name = NAME", nameSQL);
                metadataNamespacesFetcherFromQuery.NameFieldName = "SCHEMA_NAME";
                metadataNamespacesFetcherFromQuery.DefaultFieldName = "SCHEMA_NAME";
                metadataNamespacesFetcherFromQuery.SystemNamespaces.Add("SYS");
                metadataNamespacesFetcherFromQuery.SystemNamespaces.Add("INFORMATION_SCHEMA");
                metadataNamespacesFetcherFromQuery.LoadMetadata();
                result = true;
            }
            return result;
        }

        public static bool LoadObjectsSybaseASA(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace parent = objects.Parent.Database;
            MetadataNamespace parent2 = objects.Parent.Schema;
            MetadataNamespace parent3 = objects.Parent.Server;
            if (parent3 != null)
            {
                return false;
            }
            if (parent == null || parent2 == null)
            {
                return false;
            }
            string nameSQL = parent.GetNameSQL(parent.SQLContext.SQLBuilderExpressionForServer);
            MetadataObjectFetcherFromQuery metadataObjectFetcherFromQuery = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            metadataObjectFetcherFromQuery.Query = string.Format("select name, type from {0}.sys.allobjects where user_name = REPLACE(USER_NAME, '_dbo', '') or user_name = '{1}'", nameSQL, EscapeSqlLiteral(parent2.Name));
            metadataObjectFetcherFromQuery.NameFieldName = "name";
            metadataObjectFetcherFromQuery.TypeFieldName = "type";
            metadataObjectFetcherFromQuery.TableType = "U";
            metadataObjectFetcherFromQuery.ViewType = new int[]
            {
                2,
                21
            };
            metadataObjectFetcherFromQuery.LoadMetadata();
            return true;
        }

        public static bool LoadFieldsSybaseASA(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataItem parent = fields.Parent.Object;
            MetadataNamespace schema = parent.Schema;
            MetadataNamespace database = parent.Database;
            if (fields.Parent.Server != null || schema == null)
            {
                return false;
            }
            if (database == null)
            {
                return false;
            }
            string nameSQL = database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer);
            MetadataFieldsFetcherFromQuery metadataFieldsFetcherFromQuery = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            MetadataFieldsFetcherFromQuery metadataFieldsFetcherFromQuery2 = metadataFieldsFetcherFromQuery;
            metadataFieldsFetcherFromQuery2.Query = string.Format("select COLUMN_NAME, DATA_TYPE, LENGTH as SIZE, DEFAULT_VALUE, NULLS from {0}.SYS.COLUMNS where user_name = REPLACE('{1}', '_dbo', '') and TABLE_NAME = '{2}'", nameSQL, EscapeSqlLiteral(schema.Name), EscapeSqlLiteral(parent.Name));
            metadataFieldsFetcherFromQuery2.NameFieldName = "COLUMN_NAME";
            metadataFieldsFetcherFromQuery2.ServerTypeFieldName = "DATA_TYPE";
            metadataFieldsFetcherFromQuery2.SizeFieldName = "SIZE";
            metadataFieldsFetcherFromQuery2.DefaultValueFieldName = "DEFAULT_VALUE";
            metadataFieldsFetcherFromQuery2.NullableFieldName = "NULLS";
            metadataFieldsFetcherFromQuery2.NullableValue = "Y";
            metadataFieldsFetcherFromQuery2.PrimaryFieldName = "PRIMARY_KEY";
            metadataFieldsFetcherFromQuery2.PrimaryValue = "P";
            metadataFieldsFetcherFromQuery.LoadFields(fields);
            return true;
        }

    }

}
