/*
 * Loads column metadata for one SQL Server schema into a DataTable and caches it in the shared
 * serverProps dictionary. One of three catalog-view queries is chosen: a linked-server form when a
 * server name is given, otherwise a local form picked by the cached server version. The schema
 * name is quote-escaped and formatted into the chosen text, which runs through the context's
 * metadata provider. The whole result is stored under a key built from server, database and
 * schema, so callers read the cache after this method returns.
 */
namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		/// <summary>
		/// The result is a side effect on serverProps; fields is used only to reach a metadata
		/// provider for the version check. databaseSql fills the bracketed database slot of the
		/// local queries, while databaseName fills the linked-server query and the cache key.
		/// </summary>
		public static void FillFieldsCacheMsSql(BaseSQLContext sqlContext,
												MetadataList fields,
												string serverName,
												string databaseName,
												string databaseSql,
												string schemaName,
												MetadataLoadingOptions loadingOptions,
												System.Collections.Generic.IDictionary<string, object> serverProps)
		{
			// Joins sys.extended_properties to read each column's MS_Description at class 1, with
			// MINOR_ID matched to COLUMN_ID; column ids start at 1, so table-level descriptions
			// (minor id 0) never join. Rows are limited to object types U, V and S (user tables,
			// views, system tables) and ordered by table name.
			string mssqlcolumnsSqlFmt90 = @"SELECT 
                            SCHEMAS.NAME AS [TABLE_SCHEMA],
							TABLES.NAME AS [TABLE_NAME],
							SYNONYMS.NAME AS SYNONYM_NAME,
							COLUMNS.NAME AS [COLUMN_NAME],
							TYPES.NAME AS [DATA_TYPE],
							COLUMNS.MAX_LENGTH AS [CHARACTER_MAXIMUM_LENGTH],
							COLUMNS.PRECISION AS [NUMERIC_PRECISION],
							COLUMNS.SCALE AS [NUMERIC_SCALE],
							COLUMNS.IS_IDENTITY AS [IS_IDENTITY],
							COLUMNS.IS_COMPUTED AS [IS_COMPUTED],
							COLUMNS.IS_NULLABLE AS [IS_NULLABLE],
							COLUMNS.IS_ROWGUIDCOL AS [IS_ROWGUID],

							CASE 
								WHEN COLUMNS.COLLATION_NAME IN 
									('SQL_Latin1_General_CP1_CI_AS', 
									'Latin1_General_CI_AS', 
									'Latin1_General_CS_AS', 
                                    'Latin1_General_CI_AS_KS_WS',
									'Traditional_Spanish_CI_AS', 
									'Cyrillic_General_CI_AS', 
									'5C040904')
								THEN 1 
								ELSE 0 
							END AS [CASEINSENSITIVE],

							CASE 
								WHEN COLUMNS.USER_TYPE_ID > 256 
								THEN 1 
								ELSE 0 
							END AS [IS_USER_DEFINED_TYPE],

							CASE
								WHEN TYPES.NAME IN ('text', 'image', 'ntext') 
								THEN 1
								ELSE 0 
							END AS [ISLARGE],
							COLUMNS.DEFAULT_OBJECT_ID AS [DEFAULT_OBJECT_ID],
							~skipcomments~
							PROPERTIES.""VALUE"" AS [DESCRIPTION_VALUE],
							~endskipcomments~
							COLUMNS.COLUMN_ID AS [ORDINAL_POSITION], 
							SCHEMAS.NAME AS [SCHEMA],
							TABLES.NAME AS [TABLE]

							FROM [{0}].sys.COLUMNS 

								LEFT OUTER JOIN [{0}].sys.TYPES 
									ON TYPES.USER_TYPE_ID = COLUMNS.USER_TYPE_ID

								INNER JOIN [{0}].sys.OBJECTS TABLES 
							        ON TABLES.OBJECT_ID = COLUMNS.OBJECT_ID 

								INNER JOIN [{0}].sys.SCHEMAS 
									ON SCHEMAS.SCHEMA_ID = TABLES.SCHEMA_ID

								LEFT OUTER JOIN [{0}].sys.SYNONYMS 
									ON SYNONYMS.object_id = TABLES.OBJECT_ID

								LEFT OUTER JOIN [{0}].sys.extended_properties PROPERTIES 
									ON PROPERTIES.MAJOR_ID = COLUMNS.OBJECT_ID 
										AND PROPERTIES.MINOR_ID = COLUMNS.COLUMN_ID 
										AND PROPERTIES.NAME = 'MS_Description'
										AND PROPERTIES.CLASS = 1
										
								WHERE TABLES.type in ('U', 'V', 'S')
							AND SCHEMAS.NAME = '{1}' ORDER BY TABLES.NAME";

			// Returns the same columns as the query above, but DESCRIPTION_VALUE is a constant
			// NULL and extended properties are not joined, so the table shape is the same
			// whichever query runs.
			string mssqlcolumnsSqlFmt = @"SELECT 
                            SCHEMAS.NAME AS [TABLE_SCHEMA],
							TABLES.NAME AS [TABLE_NAME],
							SYNONYMS.NAME AS SYNONYM_NAME,
							COLUMNS.NAME AS [COLUMN_NAME],
							TYPES.NAME AS [DATA_TYPE],
							COLUMNS.MAX_LENGTH AS [CHARACTER_MAXIMUM_LENGTH],
							COLUMNS.PRECISION AS [NUMERIC_PRECISION],
							COLUMNS.SCALE AS [NUMERIC_SCALE],
							COLUMNS.IS_IDENTITY AS [IS_IDENTITY],
							COLUMNS.IS_COMPUTED AS [IS_COMPUTED],
							COLUMNS.IS_NULLABLE AS [IS_NULLABLE],
							COLUMNS.IS_ROWGUIDCOL AS [IS_ROWGUID],

							CASE 
								WHEN COLUMNS.COLLATION_NAME IN 
									('SQL_Latin1_General_CP1_CI_AS', 
									'Latin1_General_CI_AS', 
									'Latin1_General_CS_AS',
                                    'Latin1_General_CI_AS_KS_WS',
									'Traditional_Spanish_CI_AS', 
									'Cyrillic_General_CI_AS', 
									'5C040904')
								THEN 1 
								ELSE 0 
							END AS [CASEINSENSITIVE],

							CASE 
								WHEN COLUMNS.USER_TYPE_ID > 256 
								THEN 1 
								ELSE 0 
							END AS [IS_USER_DEFINED_TYPE],

							CASE
								WHEN TYPES.NAME IN ('text', 'image', 'ntext') 
								THEN 1
								ELSE 0 
							END AS [ISLARGE],
							
							COLUMNS.DEFAULT_OBJECT_ID AS [DEFAULT_OBJECT_ID],
							~skipcomments~
							NULL AS [DESCRIPTION_VALUE],
							~endskipcomments~
							COLUMNS.COLUMN_ID AS [ORDINAL_POSITION], 
							SCHEMAS.NAME AS [SCHEMA],
							TABLES.NAME AS [TABLE]

							FROM [{0}].sys.COLUMNS 

								LEFT OUTER JOIN [{0}].sys.TYPES 
									ON TYPES.USER_TYPE_ID = COLUMNS.USER_TYPE_ID

								INNER JOIN [{0}].sys.OBJECTS TABLES 
							        ON TABLES.OBJECT_ID = COLUMNS.OBJECT_ID 

								INNER JOIN [{0}].sys.SCHEMAS 
									ON SCHEMAS.SCHEMA_ID = TABLES.SCHEMA_ID
								  
								LEFT OUTER JOIN [{0}].sys.SYNONYMS
									ON SYNONYMS.object_id = TABLES.OBJECT_ID
										
								WHERE TABLES.type in ('U', 'V', 'S')
							AND SCHEMAS.NAME = '{1}' ORDER BY TABLES.NAME";

			// Here {0} is the linked server, {2} the database and {1} the schema, giving names
			// such as [srv].[db].sys.COLUMNS; descriptions are NULL as in the local form without
			// properties.
			string mssqlcolumnsLinkedServerSqlFmt = @"SELECT 
                            SCHEMAS.NAME AS [TABLE_SCHEMA],
							TABLES.NAME AS [TABLE_NAME],
							SYNONYMS.NAME AS SYNONYM_NAME,
							COLUMNS.NAME AS [COLUMN_NAME],
							TYPES.NAME AS [DATA_TYPE],
							COLUMNS.MAX_LENGTH AS [CHARACTER_MAXIMUM_LENGTH],
							COLUMNS.PRECISION AS [NUMERIC_PRECISION],
							COLUMNS.SCALE AS [NUMERIC_SCALE],
							COLUMNS.IS_IDENTITY AS [IS_IDENTITY],
							COLUMNS.IS_COMPUTED AS [IS_COMPUTED],
							COLUMNS.IS_NULLABLE AS [IS_NULLABLE],
							COLUMNS.IS_ROWGUIDCOL AS [IS_ROWGUID],

							CASE 
								WHEN COLUMNS.COLLATION_NAME IN 
									('SQL_Latin1_General_CP1_CI_AS', 
									'Latin1_General_CI_AS', 
									'Latin1_General_CS_AS',
                                    'Latin1_General_CI_AS_KS_WS',
									'Traditional_Spanish_CI_AS', 
									'Cyrillic_General_CI_AS', 
									'5C040904')
								THEN 1 
								ELSE 0 
							END AS [CASEINSENSITIVE],

							CASE 
								WHEN COLUMNS.USER_TYPE_ID > 256 
								THEN 1 
								ELSE 0 
							END AS [IS_USER_DEFINED_TYPE],

							CASE
								WHEN TYPES.NAME IN ('text', 'image', 'ntext') 
								THEN 1
								ELSE 0 
							END AS [ISLARGE],
							
							COLUMNS.DEFAULT_OBJECT_ID AS [DEFAULT_OBJECT_ID],
							~skipcomments~
							NULL AS [DESCRIPTION_VALUE],
							~endskipcomments~
							COLUMNS.COLUMN_ID AS [ORDINAL_POSITION], 
							SCHEMAS.NAME AS [SCHEMA],
							TABLES.NAME AS [TABLE]

							FROM [{0}].[{2}].sys.COLUMNS 

								LEFT OUTER JOIN [{0}].[{2}].sys.TYPES 
									ON TYPES.USER_TYPE_ID = COLUMNS.USER_TYPE_ID

								INNER JOIN [{0}].[{2}].sys.OBJECTS TABLES 
							        ON TABLES.OBJECT_ID = COLUMNS.OBJECT_ID 

								INNER JOIN [{0}].[{2}].sys.SCHEMAS 
									ON SCHEMAS.SCHEMA_ID = TABLES.SCHEMA_ID
								  
								LEFT OUTER JOIN [{0}].[{2}].sys.SYNONYMS
									ON SYNONYMS.object_id = TABLES.OBJECT_ID
										
								WHERE TABLES.type in ('U', 'V', 'S')
							AND SCHEMAS.NAME = '{1}' ORDER BY TABLES.NAME";

			// The schema goes inside a quoted SQL literal, so single quotes are doubled: O'Brien
			// becomes O''Brien. A null schema becomes empty and matches only a schema with an
			// empty name.
			string schemaNameSql = (schemaName ?? string.Empty).Replace("'", "''");

			// databaseName is passed third so it lands in the {2} slot of the linked-server text.
			string linkedServerSql = string.Format(mssqlcolumnsLinkedServerSqlFmt, serverName, schemaNameSql, databaseName);

			string fullSql;

			// A non-empty server name selects the linked-server query; that path skips the version
			// lookup, so it adds no version entry to serverProps.
			if (!string.IsNullOrEmpty(serverName))
			{
				fullSql = linkedServerSql;
			}
			else
			{
				// The version is computed once and kept in serverProps, so later calls sharing the
				// same dictionary reuse it. It is looked up through fields.SQLContext rather than
				// the sqlContext parameter.
				if (!serverProps.ContainsKey(MSSQLServerVersionKey))
					serverProps[MSSQLServerVersionKey] = CalcServerVersionMSSQL(fields.SQLContext.MetadataProvider);

				// SQL Server versions before 2005 have no extended properties for column descriptions
				fullSql = string.Format((int)serverProps[MSSQLServerVersionKey] >= ServerVersionMSSQL2005 ? mssqlcolumnsSqlFmt90 : mssqlcolumnsSqlFmt, databaseSql, schemaNameSql);
			}

			// The reader is disposed when the block ends, after the table has copied its rows.
			using (var reader = sqlContext.MetadataProvider.ExecSQL(fullSql, false))
			{
				var dt = new System.Data.DataTable();
				// DataTable.Load reads every row and takes its columns from the reader; an empty
				// result still yields a table with columns but no rows.
				dt.Load(reader);
				// With server "", database "Sales" and schema "dbo" the key is ":Sales.dbo"
				// followed by the resource suffix. Add is used instead of the indexer, so with a
				// standard Dictionary a second load of the same key throws ArgumentException.
				serverProps.Add(serverName + ":" + databaseName + "." + schemaName + ResourceStrings.GetInternedString("", 62751), dt);
			}
		}
	}
}
