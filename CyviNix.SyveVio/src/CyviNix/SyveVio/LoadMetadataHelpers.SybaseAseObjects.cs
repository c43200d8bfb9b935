/*
 * Loads Sybase ASE catalog metadata (schemas, tables and views, columns, and foreign keys) by
 * running queries against the database's system tables. Each loader runs only when its parent list
 * has no server, and the schema and object loaders also need a parent database. When the check
 * fails, the loader returns false without querying. When it passes, the loader builds a query and
 * hands it to a fetcher object, which maps result columns to metadata by the field names it is
 * given. Every schema, owner and object name placed inside a quoted SQL literal first goes through
 * QuoteSybaseASELiteral.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Treats each qualifying database user as a schema. The result holds only whether a query
        /// was run, not whether any schema was found.
        /// </summary>
        public static bool LoadSchemasSybaseASE(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace serverOrDB = schemas.Parent.Database;

            if (schemas.Parent.Server == null && serverOrDB != null)
            {
                // The database name is rendered through GetNameSQL and given a trailing dot, so
                // that system tables are addressed as that database's own, for example
                // "<db>.sysusers".
                var serverOrDBsql = serverOrDB.GetNameSQL(serverOrDB.SQLContext.SQLBuilderExpressionForServer) + ".";

                using (MetadataNamespacesFetcherFromQuery fetcher = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
                {
                    // The ISNULL defaults decide rows with null flags. A null islogin becomes 1
                    // and the row is dropped. A null isaliased, issqlrole or isapprole becomes 0
                    // and the row is kept. The guest user is always excluded.
                    fetcher.Query = String.Format(@"SELECT DISTINCT NAME FROM {0}sysusers WHERE ISNULL(islogin, 1) = 0 AND ISNULL(isaliased, 0) = 0 AND ISNULL(issqlrole, 0) = 0 AND ISNULL(isapprole, 0) = 0 AND NAME != 'guest'", serverOrDBsql);
                    fetcher.NameFieldName = "NAME";
                    fetcher.DefaultFieldName = "DEFAULT_SCHEMA_NAME";
                    // Marks dbo and sys as system namespaces rather than leaving them out, so they
                    // still appear in the list.
                    fetcher.SystemNamespaces.Add("dbo");
                    fetcher.SystemNamespaces.Add("sys");
                    fetcher.LoadMetadata();
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Lists the user tables, system tables and views owned by the parent schema. It needs both
        /// a database and a schema in the parent.
        /// </summary>
        public static bool LoadObjectsSybaseASE(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace serverOrDB = objects.Parent.Database;
            MetadataNamespace schema = objects.Parent.Schema;

            if (objects.Parent.Server == null && serverOrDB != null && schema != null)
            {
                var serverOrDBsql = serverOrDB.GetNameSQL(serverOrDB.SQLContext.SQLBuilderExpressionForServer) + ".";

                // Sybase stores sysobjects.type as a padded two-character code, so the IN list
                // compares against 'U ', 'S ' and 'V '. Rows come ordered by type and then name.
                // The schema name is placed inside a literal after its quotes are doubled.
                var objFetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions)
                {
                    Query = @"SELECT o.Name, o.Type FROM " + serverOrDBsql + @"sysobjects o INNER JOIN sysusers u ON u.uid = o.uid WHERE u.name = '" + QuoteSybaseASELiteral(schema.Name) + @"' AND o.Type IN ('U ', 'S ', 'V ') ORDER BY o.Type, o.Name",
                    NameFieldName = "Name",
                    TypeFieldName = "Type",
                    TableType = "U",
                    SystemTableType = "S",
                    ViewType = "V ",
                    SystemViewType = "S ",
                };
                objFetcher.LoadMetadata();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the columns of the parent object. Here only a missing server is checked; the
        /// parent object itself is used without a null check.
        /// </summary>
        public static bool LoadFieldsSybaseASE(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var server = fields.Parent.Server;

            if (server == null)
            {
                var obj = fields.Parent.Object;
                var objName = obj.Name;
                // Each prefix is either empty or ends with a dot, so joining them gives a
                // qualified name. For example, database "sales", schema "dbo" and object "Orders"
                // become "sales.dbo.Orders", assuming GetNameSQL renders them unquoted.
                var schemaName = obj.Schema != null ? obj.Schema.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + "." : "";
                var databaseName = obj.Database != null ? obj.Database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + "." : "";

                // The query is the union of two SELECTs over syscolumns joined to systypes,
                // ordered by colid. It yields name, server_type, col_length, col_precision,
                // col_scale, nullable and identity. Nullable comes from status bit 0x08. Size is
                // taken from col_length, which halves the stored length for type codes 120, 39, 47
                // and 122 in the first SELECT, for example 40 becomes 20. The database prefix
                // qualifies the system tables, and the full object name goes to object_id.
                var fieldsFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext)
                {
                    Query = string.Format(@"\
SELECT * FROM 
(SELECT c.colid, c.name as [name],  
  TYPE_NAME(c.type) + (case   
    when c.type in (127,122,106,63,62,61,60,58,56,55,52,50,48,41,40,38,35,34,59,109,170,173) then ''  
    else '('+convert(varchar, d.length) 
  END) + case 
    when c.type in (106,62,60) then ',' + convert(varchar, d.scale)+')' 
    when c.type in (127,122,63) then ''  
    else ')'
--    else '('+convert(varchar, d.length)+')'
  END as [server_type],  
  c.length as Size,  
  case when c.type in (120,39,47,122) and c.length <> -1% UNICODE: ''nh''% then c.length/2 else c.length end as col_length,  
  case when c.prec = 0 or c.prec is null then convert(int, d.prec)% UNICODE: ''+cnvert(varchar,d.prec)+'',cast(convert(int, c.prec) as varchar(5))+''''''% else convert(int, c.prec) end as col_precision,  
  case when c.scale = 0 or c.scale is null then convert(int, d.scale)% UNICODE: ''+cnvert(varchar,d.scale)+'',cast(convert(int, c.scale) as varchar(5))+''''''% else convert(int, c.scale) end as col_scale,  
  case when c.status & 0x08 = 0x08 then 1 else 0 end as [nullable],  
  case when c.status & 0x20 = 0x20 then 1 else 0 end as [identity]  
FROM {0}syscolumns c   
  LEFT JOIN {0}systypes d ON c.type = d.type  where c.id = object_id(N''{1}'')  and (c.usertype > 100 or c.usertype < 8 or convert(sysname, d.name) = ''sysname'') 
     AND @@tranchained = 0   
UNION %% SELECT   
  c.colid as column_id,  
  c.name as ''name'', convert(sysname, case when t.name = ''sysname'' then ''nvarchar'' else t.name end)+ 
  case when ((c.type in (60,158,111,122,45,165,167,127,41,61,40,189,106,108,59,173)) and t.allownulls = 1) 
 BEGIN  
   then ''(''+CONVERT(varchar(10), OdbcPrec(c.type, c.length, c.prec))+'',''+CONVERT(varchar(10), OdbcScale(c.type, c.scale))+'')'' 
 END  
   ELSE  
   case when (c.type in (36,38,45,47,99,108,109,111,120,122,165,167,173,39,231,239,35,241)  
      or c.type in (48,52,56,63,127,34,35,50,58,61))  
     then ''(''+CONVERT(varchar(10), OdbcPrec(c.type, c.length, c.prec))+'')''  
     else '''' 
   end  
   end ''server_type'',  
  c.length as Size,  
  case when c.type in (120,39,47,122) % UNICODE: or c.type in (1,200,201,202,203,204,205)  then c.length/2 else c.length end as col_length,  
  OdbcPrec(c.type, c.length, c.prec) as col_precision,  
  OdbcScale(c.type, c.scale) as col_scale,  
--  case when c.colstat & 1 = 1 then 1 else 0 end as [identity],  
  --case when convert(int, t.allownulls) => 0 then 0 else 1 end as [nullable]  
  c.status & 8 as [nullable],  
  case when c.status & 0x80 = 0x80 then 1 else 0 end as [identity]  
  from {0}syscolumns c, {0}systypes t , {0}sysobjects o, {0}sysusers u  
where c.id = o.id  
  and u.uid= o.uid  
  and (c.type = t.type)   
--  and o.type in (''U '',''V '',''S '',''TF'', ''IF'', ''FN'', ''D '', ''P '', ''P1'', ''R '', ''C1'', ''C2'', ''RF'')  
  and (c.usertype <= 100 or t.name = ''sysname'')  
  and c.number = 0  
  and o.type IN (''U '',''V '',''S '',''TF'',''IF'')  
and isnull(t.hierarchyid, 1)=1  
and isnull(t.usertype, 1)=1  
and isnull(t.geometryid, 1)=1  
and isnull(t.geographyid, 1)=1  
--and t.xtype!= 240  
) t   
 order by t.colid", databaseName, QuoteSybaseASELiteral(databaseName + schemaName + objName)),
                    NameFieldName = "name",
                    ServerTypeFieldName = "server_type",
                    SizeFieldName = "col_length",
                    PrecisionFieldName = "col_precision",
                    ScaleFieldName = "col_scale",
                    NullableFieldName = "nullable",
                    NullableValue = "1",

                };

                // Unlike the other loaders, this fetcher is built from the SQL context alone and
                // receives the target list only in this call.
                fieldsFetcher.LoadFields(fields);

                return true;
            }
            return false;
        }


        /// <summary>
        /// Loads the foreign keys whose referencing table is the parent object. The database, owner
        /// and table names filter the rows.
        /// </summary>
        public static bool LoadForeignKeysSybaseASE(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var server = foreignKeys.Parent.Server;

            if (server == null)
            {
                var obj = foreignKeys.Parent.Object;
                var objName = obj.Name;
                var schemaName = obj.Schema != null ? obj.Schema.Name : "";
                
                var database = obj.Database;
                // With no parent database, both strings stay empty. The system tables are then
                // unprefixed, and rd.name is compared with an empty literal.
                string databaseName = "";
                string serverOrDBsql = "";

                if (database != null)
                {
                    databaseName = database.Name;
                    serverOrDBsql = database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + ".";
                }

                // Columns are joined through fokey1 and refkey1 only, so each row pairs the first
                // referencing column with the first referenced column. "name" is table.column on
                // the referencing side and maps to PkFieldName. "fkname" is the referenced
                // table.column and maps to FkFieldName. pkName is built as
                // frgndbname.frgnowner.reftabname.column. rk.keyno supplies the key id.
                var fksFetcher = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
                {
                    Query = String.Format(@" \
select o.name + '.' + c.name as ''name'', fo.name + '.' + fc.name as ''fkname'', rk.frgndbname as ''pkDatabase'', rk.frgnowner as ''pkschema'', rk.keyname as ''fkName'', rk.frgndbname + '.' + rk.frgnowner + '.' + rk.reftabname + '.' + rfc.name as ''pkName'', rk.keyno as ''foreignKeyId'' from 
{0}sysreferences rk join {0}sysobjects o on rk.tableid = o.id join {0}syscolumns c on rk.tableid = c.id and rk.fokey1 = c.colid join {0}sysobjects fo on rk.reftabid = fo.id join {0}syscolumns fc on rk.reftabid = fc.id and rk.refkey1 = fc.colid join {0}sysdatabases rd on rd.dbid = rk.frgndbid join {0}sysusers rsu on rsu.uid = fo.uid join {0}sysusers su on su.uid = o.uid where rd.name = '{1}' and su.name = '{2}' and o.name = '{3}' and 2=2",
                    serverOrDBsql, QuoteSybaseASELiteral(databaseName), QuoteSybaseASELiteral(schemaName), QuoteSybaseASELiteral(objName)),
                    PkDatabaseFieldName = "pkDatabase",
                    PkSchemaFieldName = "pkschema",
                    PkNameFieldName = "pkName",
                    PkFieldName = "name",
                    FkFieldName = "fkname",
                    ForeignKeyIdFieldName = "foreignKeyId",
                };

                fksFetcher.LoadMetadata();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so O'Brien
        /// becomes O''Brien. Null passes through as null.
        /// </summary>
        private static string QuoteSybaseASELiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
