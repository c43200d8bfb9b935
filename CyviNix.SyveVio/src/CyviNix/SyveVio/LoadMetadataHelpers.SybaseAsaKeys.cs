/*
 * Loads Sybase catalog metadata into the metadata model: foreign keys and referencing tables for
 * Sybase ASA, and the database list plus a version probe for Sybase ASE. Each loader acts only
 * when the owning object has no server attached, returning true when it handled the request and
 * false so other code can take over. Queries go through the metadata provider or through fetcher
 * objects that map named result columns onto metadata entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
 public static partial class LoadMetadataHelpers
 {
  public static bool LoadForeignKeysSybaseASA(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
  {
   {
    // Foreign keys are read only for objects without a linked server; otherwise the method returns
    // false without querying.
    var sServer_1 = foreignKeys.Parent.Server;
    if (sServer_1 == null)
    {
     {
      var sObject_1 = foreignKeys.Parent.Object;
      var sName_1 = sObject_1.Name;
      // An object with no schema yields an empty schema name rather than null.
      var sSchemaName_1 = sObject_1.Schema != null ? sObject_1.Schema.Name : "";
      {
       {
        var sDatabase_1 = sObject_1.Database;
        {
         var sDBName_1 = sDatabase_1 != null ? ((sDatabase_1 == null) ? "" : sDatabase_1.Name) : "";
         // When a database is known, its SQL name plus a dot prefixes every catalog table (e.g.
         // "db.SYSIDX"); otherwise the catalog tables are left unqualified.
         var sDBNameSQL_1 = sDatabase_1 != null ? sDatabase_1.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + "." : "";
         {
          var query = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
          // One row is produced per column pair of each foreign key: fkc and pkc join on the key's
          // own ids and columns resolve through SYSCOLUMN, so a two-column key gives two rows
          // sharing the same fkID.
          query.Query = string.Format(@"SELECT U4.user_name fkTableSchema,
                      U3.table_name fkTableName,
                      fk.foreign_key_name fkName,
                      U2.user_name pkTableSchema,
                      U1.table_name pkTableName,
                      fk.primary_key_name pkName,
                      U3.column_name fkColumnName,
                      U1.column_name pkColumnName,
                      '' pkDatabaseName,
                      fk.foreign_key_id fkID
               FROM {0}SYSIDX fk
               JOIN {0}SYSTABLE T ON fk.table_id = T.table_id
               JOIN {0}SYSUSER U4 ON T.creator = U4.user_id
               JOIN {0}SYSTABLE P ON fk.primary_table_id = P.table_id
               JOIN {0}SYSUSER U2 ON P.creator = U2.user_id
               JOIN {0}SYSFKCOL fkc ON T.table_id = fkc.foreign_table_id AND fk.foreign_key_id = fkc.foreign_key_id
               JOIN {0}SYSFKCOL pkc ON P.table_id = pkc.primary_table_id AND fk.primary_key_id = pkc.primary_key_id
               JOIN {0}SYSCOLUMN U1 ON (pkc.primary_table_id = U1.table_id) AND (pkc.primary_column_id = U1.column_id)
               JOIN {0}SYSCOLUMN U3 ON (fkc.foreign_table_id = U3.table_id) AND (fkc.foreign_column_id = U3.column_id)",
           sDBNameSQL_1, sDBName_1, sSchemaName_1, sName_1);
          query.PkDatabaseFieldName = "pkDatabaseName";
          query.PkSchemaFieldName = "pkSchemaName";
          query.PkNameFieldName = "pkName";
          query.PkFieldName = "pkColumnName";
          query.FkFieldName = "fkColumnName";
          // The fetcher uses fkID to group the per-column rows back into single keys.
          query.ForeignKeyIdFieldName = "fkID";
          query.LoadMetadata();
         }
        }
       }
      }
      return true;
     }
    }
   }
   return false;
  }
  public static bool LoadReferencingObjectNamesSybaseASA(CyviNix.SyveVio.UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
  {
   {
    var sDatabase_2 = forObject.Database;
    if (sDatabase_2 != null)
    {
     {
      var sSchema_2 = forObject.Schema;
      if (sSchema_2 != null)
      {
       {
        var sServer_2 = forObject.Server;
        if (sServer_2 == null)
        {
         // The database name is qualified for SQL and ends with a dot so it can prefix the catalog
         // tables directly.
         var sDBName_2 = sDatabase_2 != null ? sDatabase_2.GetQualifiedNameSQL(null, forObject.SQLContext.SQLBuilderExpressionForServer) + "." : "";
         // Finds tables whose foreign keys point at forObject, matching its table name and the id
         // of the owning user named by its schema.
         var query = string.Format(@"SELECT U3.table_name fkTableName, U1.user_name fkTableSchema FROM {0}SYSFOREIGNKEY P
                                  JOIN {0}SYSTABLE U2 ON P.primary_table_id = U2.table_id
                                  JOIN {0}SYSTABLE U3 ON U3.table_id = P.foreign_table_id
                                  JOIN {0}SYSUSER U1 ON U1.user_id = U3.creator
                                  WHERE (U2.table_name = '{1}') AND (U2.creator = (SELECT user_id FROM {0}SYSUSER WHERE (user_name = '{2}')))", sDBName_2, EscapeSqlString(forObject.Name), EscapeSqlString(sSchema_2.Name));
         var reader = forObject.SQLContext.MetadataProvider.ExecSQL(query, false);
         try
         {
          // One database part is built once and shared by every name added below.
          var prefix = new MetadataQualifiedNamePart(sDatabase_2, false);

          // Ordinals are resolved once before the loop instead of on every row.
          int fkTableSchemaId = reader.GetOrdinal("fkTableSchema");
          int fkTableNameId = reader.GetOrdinal("fkTableName");
          while (reader.Read())
          {
           string fkTableName = reader.GetString(fkTableNameId);
           string fkTableSchema = reader.GetString(fkTableSchemaId);
           // Parts are added from the innermost outward: table name, then schema, then database.
           var objName = new CyviNix.SyveVio.MetadataQualifiedName();
           objName.Add(fkTableName, MetadataType.Objects);
           objName.Add(fkTableSchema, MetadataType.Schema);
           objName.Add(prefix);
           list.Add(objName);
          }
          // Zero matching rows still returns true, leaving the list unchanged.
          return true;
         }
         finally
         {
          // The reader is disposed even if reading a row throws.
          if (reader != null)
           reader.Dispose();
         }
        }
       }
      }
     }
    }
   }

   return false;
  }

  private static string EscapeSqlString(string value)
  {
   // Single quotes are doubled for use inside a SQL literal, so "a'b" becomes "a''b"; null passes
   // through unchanged.
   return value == null ? null : value.Replace("'", "''");
  }

  public static SyntaxSupportsConectedServer IsConnectedServerIsSybaseASE(BaseMetadataProvider metadataProvider)
  {
   IDataReader reader = null;

   try
   {
    // Yes is returned only when the first column of the first row contains the exact version text
    // tested below.
    reader = metadataProvider.ExecSQL("select @@version", false);
    if (reader != null && reader.Read() && (reader.FieldCount > 0) && Convert.ToString(reader.GetValue(0)).Contains("Sybase Adaptive Server 12.5.4"))
     return SyntaxSupportsConectedServer.Yes;

    else
     return SyntaxSupportsConectedServer.No;
   }

   catch
   {
    // Any failure, such as a server that rejects @@version, is treated as No rather than
    // propagated.
    return SyntaxSupportsConectedServer.No;
   }

   finally
   {
    // The reader is closed only if it was opened and is still open.
    if (reader != null && !reader.IsClosed)
     reader.Close();
   }

  }

  public static bool LoadDatabasesSybaseASE(CyviNix.SyveVio.MetadataList databases, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
  {
   if (databases.Parent.Server == null)
   {
    // First pass: the current connection's database (found through its own spid in sysprocesses)
    // unioned with every other database in sysdatabases, so the current one is not listed twice.
    using (MetadataNamespacesFetcherFromQuery query = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
    {
     query.Query = @"select DB_NAME(dbid) as databaseName from master.dbo.sysprocesses where spid = @@spid
     union select a.name from sysdatabases a where not exists (select 1 from master.dbo.sysprocesses where spid = @@spid and dbid = a.dbid)";
     query.NameFieldName = "databaseName";
     query.LoadMetadata();
    }

    // Second pass reads sysdatabases again to mark defaults: a status with bit 1 set (e.g. 5,
    // since 5 & 1 = 1) yields " {mpfDefault}" in statusStr, while a status of 4 yields an empty
    // string.
    using (MetadataNamespacesFetcherFromQuery query = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
    {
     query.Query = @"select name, statusStr = case when (select (sd.status & 1)) = 1 then ' {mpfDefault}' else '' end from sysdatabases sd";
     query.NameFieldName = "name";
     query.DefaultFieldName = "statusStr";
     query.LoadMetadata();
    }

    return true;

   }
   else
    return false;

  }

 }
}
