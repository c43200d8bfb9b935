/*
 * Loads table metadata for SQL Server Compact and detects and loads catalogs for SQL Azure by
 * running catalog queries. Each Compact loader declines, by returning false, any object that has a
 * schema, database or server. Otherwise it puts the object's name into a query, doubling any
 * single quotes, and passes the query to a fetcher or reader that fills the supplied list. Azure
 * detection maps the result of SELECT @@version onto a four-state answer. Azure object loading
 * needs a schema that belongs to a database and loads object types before procedures and synonyms.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		/// <summary>
		/// Implements LoadFields() for MS SQL Compact Edition
		/// </summary>
		public static bool LoadFieldsMsSqlCompact(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// A null owning object means the list belongs to no object, so there is nothing to
			// look up and the call is declined.
			MetadataItem item = fields.Parent.Object;
			if (item == null)
				return false;

			// Compact objects are matched by bare name only, so an item that carries a schema is
			// left for other loaders.
			MetadataNamespace nmsp = item.Schema;
			if (nmsp != null)
				return false;

			if (item.Database != null || item.Server != null)
				return false;

			var fetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
			// Quotes are doubled so the name stays one string literal; for example O'Brien becomes
			// 'O''Brien'. A null name is matched as an empty literal.
			fetcher.Query = string.Format(
					"SELECT rf.lfName, rf.lfTypeName, rf.lfLength, rf.[lfPrecision], rf.lfDefault, rf.lfNullable " + 
					"FROM dbo.foResultsFields rf " + 
						"INNER JOIN dbo.foTables tab ON tab.lngQueryObjectID=rf.lngParentObjectID " +
					"WHERE tab.strObjectName = '{0}'", 
					(item.Name ?? string.Empty).Replace("'", "''"));
			fetcher.NameFieldName = "lfName";
			fetcher.ServerTypeFieldName = "lfTypeName";
			fetcher.SizeFieldName = "lfLength";
			fetcher.PrecisionFieldName = "lfPrecision";
			fetcher.DefaultValueFieldName = "lfDefault";
			fetcher.NullableFieldName = "lfNullable";
			// Both a null and "0" in lfNullable mark the field as not nullable.
			fetcher.NonNullableValue = new string[] { null, "0" };

			fetcher.LoadFields(fields);

			return true;
		}
		/// <summary>
		/// Implements LoadForeignKeys() for MS SQL Compact Edition
		/// </summary>
		public static bool LoadForeignKeysMsSqlCompact(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataItem item = foreignKeys.Parent.Object;
			if (item == null)
				return false;

			MetadataNamespace nmsp = item.Schema;
			if (nmsp != null)
				return false;

			if (item.Database != null)
				return false;
			if (item.Server != null)
				return false;

			var fetcher = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
			// The ORDER BY groups each key's rows together in column order. The LEFT JOINs keep a
			// key row even when a column entry is missing, which leaves its column names null.
			fetcher.Query = string.Format(
					"SELECT cnst.fkName AS PKName, pkCols.strColumnName AS PKColumnName, fkCols.strColumnName AS FKColumnName, fkic.peIndex AS Ordinal " +
					"FROM foForeignKeys AS cnst " +
						"INNER JOIN foObjects AS pkt ON pkt.lngObjectID = cnst.fkPKTable " +
						"LEFT JOIN foIndexColumns AS pkic ON pkic.idxTableID = pkt.lngObjectID AND pkic.idxName = 'PrimaryKey' " +
						"LEFT JOIN foTableColumns AS pkCols ON pkCols.lngTableColID = pkic.idxColID " +
						"INNER JOIN foObjects AS fkt ON fkt.lngObjectID = cnst.fkFKTable " +
						"LEFT JOIN foForeignKeyColumns AS fkic ON fkic.idxForeignKeyID = cnst.fkID " +
						"LEFT JOIN foTableColumns AS fkCols ON fkCols.lngTableColID = fkic.idxColID " +
					"WHERE fkt.strObjectName = '{0}' " +
					"ORDER BY cnst.fkName, fkic.peIndex",
					(item.Name ?? string.Empty).Replace("'", "''")
			);
			fetcher.PkNameFieldName = "PKName";
			fetcher.PkFieldName = "PKColumnName";
			fetcher.FkFieldName = "FKColumnName";
			fetcher.OrdinalFieldName = "Ordinal";

			fetcher.LoadMetadata();

			return true;
		}
		/// <summary>
		/// Implements LoadReferencingObjectNames() for MS SQL Compact Edition
		/// </summary>
		public static bool LoadReferencingObjectNamesMsSqlCompact(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			if (forObject == null)
				return false;
			if (forObject.Schema != null)
				return false;
			if (forObject.Database != null)
				return false;
			if (forObject.Server != null)
				return false;

			// Selects the names of foreign-key constraint objects whose primary-key table is
			// forObject, that is, the objects that reference it.
			string sql = string.Format(
					"SELECT cnst.strObjectName AS Name " +
					"FROM foForeignKeys AS fk " +
					"INNER JOIN foObjects AS cnst ON cnst.lngObjectID = fk.lngObjectID " +
					"INNER JOIN foObjects AS pkt ON pkt.lngObjectID = fk.fkPKTable " +
				"WHERE pkt.strObjectName = '{0}' ",
					(forObject.Name ?? string.Empty).Replace("'", "''"));

			using (var reader = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false))
			{
				int fieldOrdinal = reader.GetOrdinal("Name");

				while (reader.Read())
				{
					string name = reader.GetString(fieldOrdinal);

					var qName = new MetadataQualifiedName();
					// Each name becomes a one-part qualified name of type Objects.
					qName.Add(name, MetadataType.Objects);
					list.Add(qName);
				}

				// True is returned even when no rows were read.
				return true;
			}
		}
		/// <summary>
		/// Checks whether the connected server is MS SQL Azure by its version string
		/// </summary>
		public static SyntaxSupportsConectedServer IsConnectedServerIsMSSQLAzure(BaseMetadataProvider metadataProvider)
		{

			// A provider that cannot run SQL gives Unknown without touching the server.
			if (metadataProvider.CanExecSQL)
			{
				IDataReader reader = null;
				try
				{
					reader = metadataProvider.ExecSQL("SELECT @@version", false);
					if (reader != null && reader.Read())
					{
						// The whole first column must equal the text exactly. Any other row,
						// including a longer version string, yields Maybe.
						if (reader.GetString(0) == "Microsoft SQL Azure")
							return SyntaxSupportsConectedServer.Yes;

						return SyntaxSupportsConectedServer.Maybe;
					}

					// No reader or no row is reported as No, the same result as any exception
					// below.
					return SyntaxSupportsConectedServer.No;
				}
				catch
				{
					return SyntaxSupportsConectedServer.No;
				}
				finally
				{
					// The finally block closes the reader on every return path, including the
					// exception path.
					if (reader != null && !reader.IsClosed)
						reader.Close();
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}
		public static bool LoadDatabasesMSSQLAzure(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// Passes the sys.databases catalog view and its name and database_id columns to the
			// shared LoadDatabases routine.
			return LoadDatabases(databases, loadingOptions, "sys.databases", "name", "database_id");
		}
		public static bool LoadObjectsMSSQLAzure(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var loader = new MetadataLoader();
			loader.Metadata = objects;
			loader.LoadingOptions = loadingOptions;
			var nmsp = loader.Metadata.Parent.Schema;
			if (nmsp == null)
				return false;

			var db = nmsp.Database;
			if (null == db)
				return false;

			CompactMetadataLoadCallback loadObjectTypes = new CompactMetadataLoadCallback(loader.TryLoadObjectTypes);
			CompactMetadataLoadCallback loadProcedures = new CompactMetadataLoadCallback(loader.TryLoadProcedures);
			CompactMetadataLoadCallback loadSynonyms = new CompactMetadataLoadCallback(loader.TryLoadSynonyms);

			// Object queries are addressed to the dbo schema of the schema's database, written in
			// the server's SQL name form.
			var nameDatabase = db.GetNameSQL(loader.Metadata.SQLContext.SQLBuilderExpressionForServer) + ".dbo";
			string nameSchema = nmsp.Name;
			// Procedures and synonyms are tried only when object types load. Their results are
			// ignored, so the return value reflects object types alone.
			bool r = loadObjectTypes(nameSchema, nameDatabase);
			if (r)
			{
				loadProcedures(nameSchema, nameDatabase);
				loadSynonyms(nameSchema, nameDatabase);
			}

			return r;
		}
	}
}
