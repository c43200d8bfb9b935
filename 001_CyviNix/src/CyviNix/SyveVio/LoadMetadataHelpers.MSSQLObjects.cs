#if !DOTNETSTANDARD
using System.Windows.Forms;
#endif

using System;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		#region LoadMetadataObjectsMSSQLHelpers
		public static bool LoadMetadataObjectsMSSQL(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			string currentDatabaseName = "";
			string databaseName = "";
			string databasePrefix = "";
			bool result = false;

			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanCreateInternalConnection())
				sqlContext.MetadataProvider.Connect();

			if (sqlContext.MetadataProvider == null || !sqlContext.MetadataProvider.CanExecSQL)
				return result;

			SQLQualifiedName qualifiedName = GetDefaultDatabaseNameMSSQL(sqlContext);
			if (!Helpers.IsQualifiedNameEmpty(database) && !Helpers.IsQualifiedNameEmpty(qualifiedName) && !sqlContext.IsQualifiedNamesEqual(database, qualifiedName))
			{
				if (database.Count == 2)
				{
					currentDatabaseName = database[1].Token;
					databaseName = database[0].Token;
					databasePrefix = database[0].SimpleSQL(sqlContext.SQLBuilderExpressionForServer) + ".";
				}
				else
				{
					databaseName = database[0].Token;
					databasePrefix = database.QualifiedNameForServer + ".";
				}
			}
			else
			{
				databaseName = "";
				databasePrefix = "";
			}

			int serverVersion = CalcServerVersionMSSQL(sqlContext.MetadataProvider);

			string query;
			MetadataObjectFetcherFromQuery fetcher;

			if (!string.IsNullOrEmpty(currentDatabaseName))
			{
				// linked server
				fetcher = new MetadataObjectFetcherFromQuery(sqlContext);
				fetcher.Query = "SELECT\r\n" +
					"	sys.schemas.name AS schemaname\r\n" +
					"	, sys.tables.name\r\n" +
					"	, [type]\r\n" +
					"FROM " + databasePrefix + currentDatabaseName + ".sys.tables\r\n" +
					"INNER JOIN\r\n" +
					"	" + databasePrefix + currentDatabaseName + ".sys.schemas\r\n" +
					"	ON sys.tables.schema_id = sys.schemas.schema_id\r\n";

				fetcher.MetadataFilter = metadataFilter;
				fetcher.SchemaFieldName = "SCHEMANAME";
				fetcher.NameFieldName = "NAME";
				fetcher.TypeFieldName = "TYPE";
				fetcher.TableType = @"U";
				fetcher.SystemTableType = @"S";
				fetcher.ViewType = @"V";
				fetcher.SystemViewType = @"IT";
				fetcher.SystemSchemaNames.AddIdentifier(@"INFORMATION_SCHEMA");
				fetcher.SystemSchemaNames.AddIdentifier(@"SYS");
			
				if (!fetcher.ValidateQuery())
					return false;

				fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
			}
			else if (serverVersion >= 9)
			{
				fetcher = new MetadataObjectFetcherFromQuery(sqlContext);
				fetcher.Query = "SELECT\r\n" +
					"    VS.TABLE_SCHEMA AS TABLE_SCHEMA\r\n" +
					", VS.TABLE_NAME As TABLE_NAME\r\n" +
					", VS.TABLE_TYPE As TABLE_TYPE\r\n" +
					"FROM \r\n" +
					"( /* tables and views */\r\n" +
					"   (SELECT \r\n" +
					"       sys.schemas.name AS table_schema\r\n" +
					"     , tables.name AS table_name\r\n" +
					"     , tables.type AS table_type\r\n" +
					"  	 , NULL AS long_description\r\n" +
					"  	 , empty AS synonym_for_object\r\n" +
					"  	 , tables.is_ms_shipped AS system_object\r\n" +
					"    from " + databasePrefix + "sys.tables\r\n" +
					" 	INNER JOIN " + databasePrefix + "sys.schemas ON sys.tables.schema_id = sys.schemas.schema_id\r\n" +
					")\r\n" +
					" UNION ALL\r\n" +
					" ( SELECT\r\n" +
					" 	sys.schemas.name AS table_schema\r\n" +
					" , views.name AS table_name  \r\n" +
					"  , NULL AS table_type\r\n" +
					"  , CONVERT(sql_variant, b.text) AS long_description\r\n" +
					"  , [empty] AS synonym_for_object\r\n" +
					", views.is_ms_shipped AS system_object\r\n" +
					"    FROM " + databasePrefix + "sys.views\r\n" +
					"  INNER JOIN " + databasePrefix + "sys.schemas ON views.schema_id = sys.schemas.schema_id\r\n" +
					" LEFT OUTER JOIN\r\n" +
					"(  select OBJECT_NAME(comments.ID) + '.' + d.name AS table_name, CONVERT(sql_variant, comments.text) AS TEXT\r\n" +
					" from " + databasePrefix + "syscomments AS comments INNER JOIN sys.columns AS d ON comments.ID = d.id AND d.colid = 0 AND d.object_id IN (SELECT object_id FROM sys.views)\r\n" +
					"where comments.ID = comments.ID + comments.colid)\r\n" +
					" ) AS b \r\n" +
					" ON views.name = b.table_name and sys.schemas.name = OBJECT_SCHEMA_NAME(views.object_id)\r\n" +
					"   WHERE 'OBJECT_SCHEMA_NAME(views.object_id)' <> 'sys' and views.type = 'V' or views.type = 'IV' \r\n" +
					"    OR (views.type = 'iv' and OBJECTPROPERTY(views.object_id, N'IsSchemaBound') = 1)\r\n" +
					"  AND 'views.name' <> 'sys' or 'views.name' <> 'INFORMATION_SCHEMA')\r\n" +
					" )\r\n" +
					")\r\n" +
					"AS VS INNER JOIN \r\n" +
					"(\r\n" +
					" Select [Tables].[Schema_ID],[Tables].[Object_ID], [Tables].[Name], 0 As View_Indicator\r\n" +
					" From Sys.Tables As Tables\r\n" +
					" Inner Join \r\n" +
					" (Select Distinct Tbl.Schema_ID, Tbl.Object_ID, Tbl.Name From Sys.[Tables] As Tbl) As TBL2\r\n" +
					"On [TABLES].[Object_ID] = [TBL2].[Object_ID] And TABLES.[Type]<>'IV'\r\n" +
					"UNION ALL\r\n" +
					"SELECT [Views].[Schema_ID],[Views].[Object_ID], [Views].[Name], 1 As View_Indicator\r\n" +
					"FROM Sys.Views As Views Inner join\r\n" +
					"(Select Distinct [View].[Schema_ID], [View].[Object_ID], [View].[Name] From Sys.Views As [View]) As View2\r\n" +
					"On Views.Object_ID = View2.Object_ID And [Views].[Type] <> 'U' \r\n" +
					" )  As Dt\r\n" +
					" ON [Schema_ID] = SCHEMA_ID(VS.table_schema)\r\n" +
					" AND [Name] = VS.table_name\r\n" +
					" AND [VIEW_INDICATOR] = 0 AND [TABLE_TYPE] = 'U' OR [VIEW_INDICATOR] = 1 AND [TABLE_TYPE] IN ('I','IV','V')\r\n" +
					"WHERE TABLE_NAME IS NOT NULL\r\n";

				fetcher.MetadataFilter = metadataFilter;
				fetcher.SchemaFieldName = "TABLE_SCHEMA";
				fetcher.NameFieldName = "TABLE_NAME";
				fetcher.TypeFieldName = "TABLE_TYPE";
				fetcher.TableType = new string[] {@"U", @"BASE TABLE"};
				fetcher.SystemTableType = new string[] {@"S"};
				fetcher.ViewType = new string[] {@"V"};
				fetcher.SynonymType = @"SN";
				fetcher.ProcedureType = new string[] { @"FUNCTION", @"P" };
				fetcher.LongDescriptionFieldName = "LONG_DESCRIPTION";
				fetcher.SystemFieldName = "SYSTEM_OBJECT";
				fetcher.SystemFieldValue = true;
				fetcher.ReferencedObjectNameFieldName = "SYNONYM_FOR_OBJECT";

				if (!fetcher.ValidateQuery())
					return false;

				fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
			}
			else
			{
				fetcher = new MetadataObjectFetcherFromQuery(sqlContext);
				fetcher.Query = "SELECT\r\n" +
								"  u.name AS schemaname, o.name, o.xtype\r\n" +
								"FROM " + databasePrefix + "dbo.sysobjects o, " + databasePrefix + "dbo.sysusers u\r\n" +
								"  WHERE o.xtype IN ('U', 'V', 'S') AND u.uid = o.uid\r\n";

				fetcher.MetadataFilter = metadataFilter;
				fetcher.SchemaFieldName = "SCHEMANAME";
				fetcher.NameFieldName = "NAME";
				fetcher.TypeFieldName = "XTYPE";
				fetcher.TableType = new string[] {@"U"};
				fetcher.SystemTableType = new string[] {@"S"};
				fetcher.ViewType = new string[] {@"V"};
				fetcher.SystemViewType = @"IT";
				fetcher.SystemSchemaNames.AddIdentifier(@"INFORMATION_SCHEMA");
				fetcher.SystemSchemaNames.AddIdentifier(@"SYS");

				if (!fetcher.ValidateQuery())
					return false;

				fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
			}

			result = true;

			if (serverVersion == 8)
			{
				if (sqlContext.IsTableExists(databasePrefix + "DBO.sysobjects") && sqlContext.IsTableExists(databasePrefix + "DBO.sysusers"))
				{
					query =
						"	SELECT \r\n" +
						"		u.name AS schemaname, o.name, o.xtype\r\n" +
						"	FROM " +
						databasePrefix +
						"INFORMATION_SCHEMA.ROUTINES r JOIN " +
						databasePrefix +
						"DBO.sysobjects o ON o.name = r.SPECIFIC_NAME JOIN " + databasePrefix + "DBO.sysusers u ON u.uid = o.uid\r\n";
				}
				else
				{
					query = "";
				}
			}
			else if (serverVersion >= 9)
			{
				if (sqlContext.IsTableExists(databasePrefix + "SYS.all_objects"))
				{
					query =
						"SELECT\r\n" +
						"sys.schemas.name AS schemaname, specific_name AS name, type FROM " + databasePrefix + "INFORMATION_SCHEMA.ROUTINES\r\n" +
						"INNER JOIN " + databasePrefix + "SYS.all_objects \r\n" +
						"ON ROUTINES.ROUTINE_NAME = all_objects.name\r\n" +
						"INNER JOIN " + databasePrefix + "SYS.schemas\r\n" +
						"ON all_objects.schema_id = schemas.schema_id";
				}
				else
				{
					query = "";
				}
			}
			else
			{
				query = "";
			}

			if (query != "")
			{
				fetcher = new MetadataObjectFetcherFromQuery(sqlContext);
				fetcher.Query = query;
				fetcher.MetadataFilter = metadataFilter;
				fetcher.SchemaFieldName = "SCHEMANAME";
				fetcher.NameFieldName = "NAME";
				fetcher.TypeFieldName = "TYPE";
				fetcher.ProcedureType = @"P";
				fetcher.SystemProcedureType = @"S";
				fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
			}

			if (serverVersion >= 9)
			{
				if (sqlContext.IsTableExists(databasePrefix + "SYS.all_objects"))
				{
					query =
						"SELECT\r\n" +
						"SCHEMA_NAME(schema_id) AS schemaname, name, type, base_object_name FROM " + databasePrefix + "SYS.synonyms\r\n";
				}
				else
				{
					query = "";
				}
			}
			else
				query = "";

			if (query != "")
			{
				fetcher = new MetadataObjectFetcherFromQuery(sqlContext);
				fetcher.Query = query;
				fetcher.MetadataFilter = metadataFilter;
				fetcher.SchemaFieldName = "SCHEMANAME";
				fetcher.NameFieldName = "NAME";
				fetcher.TypeFieldName = "TYPE";
				fetcher.SynonymType = @"SN";
				fetcher.SystemSynonymType = "S";
				fetcher.ReferencedObjectNameFieldName = "base_object_name";
				fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
			}

			return result;
		}
		#endregion LoadMetadataObjectsMSSQLHelpers

	}
}
