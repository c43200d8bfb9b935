using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        public static bool LoadFieldsMsSqlQuery(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataObject metadataObject2 = fields.Parent.Object;
            string objectName = metadataObject2.Name;
            MetadataNamespace schema = metadataObject2.Schema;
            if (schema == null)
                return false;
            string schemaName = schema.Name;
            MetadataItem database = metadataObject2.Database;
            if (database == null)
                return false;
            MetadataItem server = metadataObject2.Server;
            string text2;
            string text3;
            MetadataFieldsFetcherFromQuery metadataFieldsFetcherFromQuery;
            if (server == null)
            {
                if (!serverProps.ContainsKey(LookupText))
                    serverProps.Add(LookupText, (object)LoadMetadataHelpers.CalcServerVersionMSSQL(fields.SQLContext.MetadataProvider));
                int num = (int)serverProps[LookupText];
                text2 = database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + ".";
                string escapedObjectName = objectName == null ? null : objectName.Replace("'", "''");
                string escapedSchemaName = schemaName == null ? null : schemaName.Replace("'", "''");
                if (num >= 9)
                    text3 = "SELECT ROW_NUMBER() OVER (ORDER BY c.column_id) AS  FROM " + text2 + "sys.columns c WITH (NOLOCK)INNER JOIN " + text2 + "sys.tables t  WITH (NOLOCK) ON c.object_id = t.object_id INNER JOIN " + text2 + "sys.schemas s  WITH (NOLOCK) ON t.schema_id = s.schema_id INNER JOIN " + text2 + "sys.types ty  WITH (NOLOCK) ON c.user_type_id = ty.user_type_id typ  WITH (NOLOCK) ON c.object_id = sc.object_id and c.column_id = sc.column_id INNER JOIN " + text2 + "sys.extended_properties ep  WITH (NOLOCK) ON c.column_id = ep.minor_id AND c.object_id = ep.major_id AND ep.name = 'MS_Description' WHERE s.name = '" + escapedObjectName + "' AND t.name = '" + escapedSchemaName + "' ORDER BY c.column_id";
                else
                    text3 = "SELECT c.colid AS  FROM " + text2 + "dbo.syscolumns c  WITH (NOLOCK) INNER JOIN " + text2 + "dbo.sysusers u  WITH (NOLOCK) ON c.uid = u.uid INNER JOIN " + text2 + "dbo.systypes t  WITH (NOLOCK) ON c.xtype = t.xtype LEFT OUTER JOIN " + text2 + "dbo.syscomments m  WITH (NOLOCK) ON c.cdefault = m.id WHERE c.iscomputed = 0 and u.name = '" + escapedObjectName + "' and object_name(c.id) = '" + escapedSchemaName + "'";
                metadataFieldsFetcherFromQuery = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
                metadataFieldsFetcherFromQuery.Query = text3;
                metadataFieldsFetcherFromQuery.NameFieldName = "name";
                metadataFieldsFetcherFromQuery.ServerTypeFieldName = "type";
                metadataFieldsFetcherFromQuery.SizeFieldName = "length";
                metadataFieldsFetcherFromQuery.PrecisionFieldName = "prec";
                metadataFieldsFetcherFromQuery.NullableFieldName = "isnullable";
                metadataFieldsFetcherFromQuery.NullableValue = (object)1;
                metadataFieldsFetcherFromQuery.PrimaryFieldName = "isprimarykey";
                metadataFieldsFetcherFromQuery.PrimaryValue = (object)1;
                metadataFieldsFetcherFromQuery.ReadOnlyFieldName = "isinsertable";
                metadataFieldsFetcherFromQuery.ReadOnlyValue = (object)1;
                metadataFieldsFetcherFromQuery.DescriptionFieldName = "description";
            }
            else
            {
                string name1 = server.Name;
                string name2 = database.Name;
                metadataFieldsFetcherFromQuery = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
                string str;
                if (string.IsNullOrEmpty(name2) && string.IsNullOrEmpty(schemaName))
                    str = string.Format("SELECT c.name AS {2}, type_name(c.xtype) AS type, c.length, c.prec, c.isnullable, s.name as TABLE_SCHEMA, o.name as TABLE_NAME, c.colorder as column_order FROM [{0}].[dbo].[syscolumns] as c join [{0}].[dbo].[sysobjects] as o on o.id = c.id join [{0}].[dbo].[sysusers] as s on o.uid = s.uid",
                        (object)name1, (object)objectName);
                else if (string.IsNullOrEmpty(name2))
                    str = string.Format("SELECT c.name AS {2}, type_name(c.xtype) AS type, c.length, c.prec, c.isnullable, s.name as TABLE_SCHEMA, o.name as TABLE_NAME, c.colorder as column_order FROM [{0}].[dbo].[syscolumns] as c join [{0}].[dbo].[sysobjects] as o on o.id = c.id join [{0}].[dbo].[sysusers] as s on o.uid = s.uid",
                        (object)name1, (object)objectName, (object)schemaName);
                else
                    str = string.Format("SELECT c.name AS {2}, type_name(c.xtype) AS type, c.length, c.prec, c.isnullable, s.name as TABLE_SCHEMA, o.name as TABLE_NAME, c.colorder as column_order FROM [{0}].[{1}].[dbo].[syscolumns] as c join [{0}].[{1}].[dbo].[sysobjects] as o on o.id = c.id join [{0}].[{1}].[dbo].[sysusers] as s on o.uid = s.uid",
                        (object)name1, (object)objectName, (object)schemaName, (object)name2);
                metadataFieldsFetcherFromQuery.Query = str;
                metadataFieldsFetcherFromQuery.NameFieldName = "name";
                metadataFieldsFetcherFromQuery.ServerTypeFieldName = "type";
                metadataFieldsFetcherFromQuery.SizeFieldName = "length";
                metadataFieldsFetcherFromQuery.PrecisionFieldName = "prec";
                metadataFieldsFetcherFromQuery.DefaultValueFieldName = "cdefault";
                metadataFieldsFetcherFromQuery.NullableFieldName = "isnullable";
                metadataFieldsFetcherFromQuery.NullableValue = (object)1;
                metadataFieldsFetcherFromQuery.DescriptionFieldName = "description";
            }
            try
            {
                metadataFieldsFetcherFromQuery.LoadFields(fields);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
