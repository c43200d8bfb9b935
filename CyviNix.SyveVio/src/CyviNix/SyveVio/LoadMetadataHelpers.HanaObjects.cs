/*
 * Loads Hana catalog metadata into metadata lists: schema objects, procedure parameters, fields
 * with primary-key flags, foreign keys and views that refer to an object. It also holds a
 * connected-server probe and a fixed top-level object list for another source. Most Hana loaders
 * require a schema and no server or database level, and return false otherwise; the foreign-key
 * loader checks only the schema. Names pass through EscapeSqlString before String.Format puts them
 * into the query text. Most loading goes through query-driven fetchers that map result columns by
 * name, while parameters and referencing views are read straight from an IDataReader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{

		public static bool LoadObjectsHana(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var schema = objects.Parent.Schema;

			if (schema == null)
				return false;

			if (schema.Server != null)
				return false;

			if (schema.Database != null)
				return false;

			// Four fetchers run in turn over the same list: tables, views, synonyms and
			// procedures. Each query is formatted with the escaped schema name and the objects
			// filter macro, and each row gets the fetcher's fixed DefaultObjectType. Nothing is
			// caught, so an exception stops the later fetchers.
			new MetadataObjectFetcherFromQuery(objects, loadingOptions)
			{
				Query = String.Format(
@"PPOMYA4CDCMhBAQIQAIGAQiGocAICQISACCAQgJEMAEIAcRABCQYFAy5kEIVYCAQYFHIwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), Constants.strObjectsFilterMacro),
				NameFieldName = "TABLE_NAME",
				DefaultObjectType = MetadataType.Table,
				DescriptionFieldName = "DESCRIPTION"
			}.LoadMetadata();


			new MetadataObjectFetcherFromQuery(objects, loadingOptions)
			{
				Query = String.Format(
@"PPOMYA4CDCMhBAQIQAIGAQiGQMAEIAcRABCQYFAy5kEIVYCAQYDGIwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), Constants.strObjectsFilterMacro),
				NameFieldName = "VIEW_NAME",
				DefaultObjectType = MetadataType.View,
				DescriptionFieldName = "DESCRIPTION"
			}.LoadMetadata();

			new MetadataObjectFetcherFromQuery(objects, loadingOptions)
			{
				// Synonyms also map the referenced schema and name columns, so each entry records
				// its target.
				Query = String.Format(
@"PPOMYA4CDCMhBAQIQAIGAQiGoMAEIAcRABCQYFAy5kEIVYCAQYFnIwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), Constants.strObjectsFilterMacro),
				NameFieldName = "SYNONYM_NAME",
				DefaultObjectType = MetadataType.Synonym,
				ReferencedSchemaFieldName = "REFERENCED_SCHEMA_NAME",
				ReferencedNameFieldName = "REFERENCED_NAME",
				DescriptionFieldName = "DESCRIPTION"
			}.LoadMetadata();

			new MetadataObjectFetcherFromQuery(objects, loadingOptions)
			{
				Query = String.Format(
@"PPOMYA4CDCMhBAQIQAIGAQiGgMAEIAcRABCQYFAy5kEIVYCAQYFFIwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), Constants.strObjectsFilterMacro),
				NameFieldName = "PROCEDURE_NAME",
				DefaultObjectType = MetadataType.Procedure
			}.LoadMetadata();

			return true;
		}

		/// <summary>
		/// Reads parameter names for the parent procedure; a name already found by FindItem is left
		/// as is, so repeated names add no duplicates.
		/// </summary>
		public static bool LoadParamsHana(MetadataList @params, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var procedure = @params.Parent.Object;
			var schema = procedure.Schema;

			if (schema == null)
				return false;

			if (procedure.Database != null)
				return false;

			if (procedure.Server != null)
				return false;

			BaseMetadataProvider provider = @params.SQLContext.MetadataProvider;
			string sql = string.Format(
@"PPOMYA2CEECilQXPkVw4R8KLy0OHEp4NnPA8RJIHwO4Kx687Bc0RQUEIHv56Worrvrh+rQeyQAQHoTQEx943nhgIVSWo+xAgcxLfTWOEonJ/vAhkoDgBEdHAIAA==", 
				EscapeSqlString(schema.Name), 
				EscapeSqlString(procedure.Name));

			using (IDataReader reader = provider.ExecSQL(sql, false))
			{
				// A null reader, or one without columns, gives false; the using statement accepts
				// a null reader and disposes any non-null one.
				if (reader == null || reader.FieldCount <= 0)
					return false;

				// The ordinal is looked up once by column name and reused for every row.
				int nameOrdinal = Helpers.FindFieldIndexInDataReader(reader, "PARAMETER_NAME");
				while (reader.Read())
				{
					string name = reader.GetString(nameOrdinal);
					MetadataParameter param = @params.FindItem<MetadataParameter>(name);
					if (param == null)
					{
						param = new MetadataParameter(@params);
						param.Name = name;
						@params.Add(param);
					}
				}
			}

			return true;
		}

		public static bool LoadFieldsHana(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var parentObject = fields.Parent.Object;

			if (parentObject == null)
				return false;

			var schema = fields.Parent.Schema;

			if (schema == null)
				return false;

			if (parentObject.Server != null || parentObject.Database != null)
				return false;

			string sqlCommand;
			// Tables and views use identical query text and procedures use another; any other
			// object type returns false before any query runs.
			switch (parentObject.Type)
			{
				case MetadataType.Table:
					sqlCommand = String.Format(@"PPOMYA4CDCMhBAQIQAIGAQiGAMAEIAcRABCQYFAy5kEIVYCAQYF2IwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), EscapeSqlString(parentObject.Name));
					break;

				case MetadataType.View:
					sqlCommand = String.Format(@"PPOMYA4CDCMhBAQIQAIGAQiGAMAEIAcRABCQYFAy5kEIVYCAQYF2IwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), EscapeSqlString(parentObject.Name));
					break;

				case MetadataType.Procedure:
					sqlCommand = String.Format(@"PPOMYA4CDCMhBAQIQAIGAQiGAMAEIAcRABCQYFAy5kEIVYCAQYEGYwYCAAhYGQIAcDQmUEBBAgwE=", EscapeSqlString(schema.Name), EscapeSqlString(parentObject.Name));
					break;

				default:
					return false;
			}

			// Columns map by name; a NULLABLE value equal to TRUE marks a field nullable, and
			// PRECISION supplies the size.
			new MetadataFieldsFetcherFromQuery(fields.SQLContext)
			{
				Query = sqlCommand,
				NameFieldName = "FIELD_NAME",
				ServerTypeFieldName = "TYPE_NAME",
				SizeFieldName = "PRECISION",
				ScaleFieldName = "SCALE",
				NullableFieldName = "NULLABLE",
				NullableValue = "TRUE",
				DescriptionFieldName = "DESCRIPTION"
			}.LoadFields(fields);

			// Only tables get the primary-key pass; views and procedures stop after their fields
			// load.
			if (parentObject.Type != MetadataType.Table)
				return true;

			// A second fetch over the same fields list uses FIELD_NAME both as the name and as the
			// primary flag, with DBNull set as the non-primary value.
			new MetadataFieldsFetcherFromQuery(fields.SQLContext)
			{
				Query = string.Format(@"PPOMYA4CDCMhBAQIQAIGAQiGAMAEIAdjBAQCQYWBDCAYSjGgAHBwZGazuGvm8tQslCFLmAzkI2JBQ/Sh/uAAEaRAp4YBkGObxgVA4Q7myURaa2Nujc0MBFyEEADJeWfDhKKHaJKkMbcYYB0A9CLKCOhqQ8EBCATwHmBG0XnCJAIqVB+PITE9WUMLiXEqMB0/B3XyXIlvXCBAIqmnOA==", EscapeSqlString(schema.Name), EscapeSqlString(parentObject.Name)),
				NameFieldName = "FIELD_NAME",
				PrimaryFieldName = "FIELD_NAME",
				NonPrimaryValue = System.DBNull.Value
			}.LoadFields(fields);

			return true;
		}

		public static bool LoadForeignKeysHana(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var parentTable = foreignKeys.Parent;
			var schema = parentTable.Schema;

			if (schema == null)
				return false;

			// Unlike the other loaders, the table name is the first format argument and the schema
			// name the second; KEY_SEQ gives each column's position within its key.
			new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
			{
				Query = String.Format(
@"PPOMYA4CDCMhBAQIQAIGAQiGIMAEIAf7BoQChYDGCBkxpAFKbAAAwcBgc/9f8tZ0wNEEiBwFEBlY03D8DJXaGLwDrNjiliL7qdo5gaFePjQhP2ix8ilFb8TWK1yOv6ok2tLSyvszIlV1liVpn7y+rG5FFk6gDXq6W5lql1fM7yFov8GCvPxVUgNKCxIw4Q8zBMJyaq37u3wCJlQf1GCG5Rgiu8MExL6HP+PaeSHejeu+v7HkvyHu/0rxfOJUyg/oGeCyM5/tajoZFkxgL+AwwnyrHCElAHVo+ICpb8VEMTomH8jdzgH2FZgF1+F/nRMxMjxNqO9lP8.", EscapeSqlString(parentTable.Name), EscapeSqlString(schema.Name)),
				PkSchemaFieldName = "FK_PKTABLE_SCHEM",
				PkNameFieldName = "FK_PKTABLE_NAME",
				PkFieldName = "FK_PKCOLUMN_NAME",
				FkFieldName = "FK_FKCOLUMN_NAME",
				OrdinalFieldName = "KEY_SEQ"
			}.LoadMetadata();

			return true;
		}

		public static bool LoadReferencingObjectNamesHana(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var schema = forObject.Schema;

			if (forObject.Server != null)
				return false;

			if (forObject.Database != null)
				return false;

			if (schema == null)
				return false;

			var objectName = forObject.Name;
			// Valid views are matched when their name is LIKE the object name; invalid views when
			// LOCATE finds the object name in their definition. Rows are sorted by schema and
			// name.
			string sqlCommand = string.Format(
@"SELECT
	SCHEMA_NAME,
	VIEW_NAME AS UNQUALIFIED_NAME
FROM SYS.VIEWS
WHERE
	(IS_VALID = 'TRUE' AND VIEW_NAME LIKE '{1}')
OR  (IS_VALID = 'FALSE' AND  LOCATE(VIEW_DEFINITION, '{1}') > 0)

ORDER BY SCHEMA_NAME, UNQUALIFIED_NAME",
				EscapeSqlString(schema.Name),
				EscapeSqlString(objectName));

			using (IDataReader reader = forObject.SQLContext.MetadataProvider.ExecSQL(sqlCommand, false))
			{
				int schemaOrdinal = reader.GetOrdinal("SCHEMA_NAME");
				int nameOrdinal = reader.GetOrdinal("UNQUALIFIED_NAME");
				while (reader.Read())
				{
					string name = reader.GetString(nameOrdinal);
					string namespaceStr = reader.GetString(schemaOrdinal);

					MetadataQualifiedName unqualifiedName;
					// Each row becomes a two-part name: the view name typed as Objects, the schema
					// typed as Schema.
					unqualifiedName = new MetadataQualifiedName
					{
						{name, MetadataType.Objects},
						{namespaceStr, MetadataType.Schema}
					};
					

					list.Add(unqualifiedName);
				}

				// True is returned even when no rows match.
				return true;
			}
		}

		/// <summary>
		/// Probes the provider with a fixed query: Unknown when it cannot run SQL, Yes when a
		/// reader comes back, No when it returns null or throws. The finally block closes an open
		/// reader on every path.
		/// </summary>
		public static SyntaxSupportsConectedServer IsConnectedServerIsQuickBooks(BaseMetadataProvider metadataProvider)
		{
			if (metadataProvider == null)
				throw new ArgumentNullException("metadataProvider");
			if (!metadataProvider.CanExecSQL)
				return SyntaxSupportsConectedServer.Unknown;

			IDataReader reader = null;
			try
			{
				reader = metadataProvider.ExecSQL(
@"PPOMYA4CDCMhBAQIQAIGAQiGNMAEMAQQAAQFABUPAZExCAMEBHCKcDBoAkzA=", false);
				return reader != null ? SyntaxSupportsConectedServer.Yes : SyntaxSupportsConectedServer.No;
			}
			catch
			{
				return SyntaxSupportsConectedServer.No;
			}
			finally
			{
				if (reader != null && !reader.IsClosed)
					reader.Close();
			}
		}

		/// <summary>
		/// Works only at the top level, with no server, database or schema in the parent chain.
		/// </summary>
		public static bool LoadObjectsQuickBooks(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			if (objects.Parent.Server != null || objects.Parent.Database != null || objects.Parent.Schema != null)
				return false;

			new MetadataObjectFetcherFromQuery(objects, loadingOptions)
			{
				// Rows from the first SELECT keep their names; the second builds names wrapped as
				// <Custom_...> from subscription entries, doubling underscores in the node-id
				// parts. UNION drops duplicate names, and each row is added as a Table.
				Query =
@"SELECT NAME FROM File.ReferenceListAll
UNION
SELECT	CASE 
			WHEN PSVS.top_name LIKE '%LOOKUP%' 
			OR PSVS.top_name LIKE '%DETAIL%' 
			OR PSVS.top_name LIKE '%HEADER%' 
			THEN '<Custom_'+PSVS.top_name+'>'
			WHEN PSVS.top_name IS NULL THEN '<Custom_'+st.name+'>' 
			ELSE '<Custom_'+replace(substring(pdw_node_id,3,len(pdw_node_id)),'_','__')+'.'+replace(parsename(pdw_node_id,2+len(pdw_node_id)-len(replace(pdw_node_id,'_','')) ),'_','__')+'_'+replace(PDW_NODE_ID,'dLOCAL_TEMP_ID_TABLE','')+'>' 
			END 
			AS NAME
FROM SYS.POLARIS_SYSTEM_VIEW_SUBSCRIPTIONS PSVS 
LEFT JOIN SYS.TABLES ST ON ST.NAME=PSVS.TOP_NAME;
", 
				DefaultObjectType = MetadataType.Table, 
				NameFieldName = "NAME",
				DescriptionFieldName = "DESCRIPTION"
			}.LoadMetadata();

			return true;
		}

	}
}
