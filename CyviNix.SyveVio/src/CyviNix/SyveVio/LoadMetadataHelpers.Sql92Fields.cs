/*
 * Loads column metadata for one object into its field list by building a query from stored text
 * fragments and the object's name, schema and database. The names go into the query as quoted
 * literals escaped by EscapeSql92Literal, and the database prefix uses the server's SQL naming.
 * The fetcher is then told which result columns hold each field property and fills the list.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    #region LoadMetadataHelpers

    /// <summary>
    /// Provides auxiliary and some common methods for metadata loading.
    /// </summary>
    public static partial class LoadMetadataHelpers
    {
        #region Methods

        /// <summary>
        /// SQL 92 compliant metadata loading method
        /// </summary>
        public static bool LoadFieldsSQL92(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // for SQL92 only
            MetadataObject obj = fields.Parent.Object;
            string name = obj.Name;

            MetadataNamespace schema = obj.Schema;
            // A missing schema gives an empty string, so the schema filter still receives a
            // literal.
            string schemaName = schema != null ? schema.Name : String.Empty;

            MetadataNamespace db = obj.Database;
            string dbName = db != null ? db.Name : String.Empty;
            // The prefix ends with a dot so it can be put directly before the fragments that
            // follow it; without a database it is empty.
            string databaseNameSql = db != null ? db.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + "." : String.Empty;

            MetadataFieldsFetcherFromQuery metaFeatcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            // With a database name, the prefix is repeated three times and the database is also
            // filtered on; otherwise only the name and schema are matched.
            if (!string.IsNullOrEmpty(dbName))
            {
                metaFeatcher.Query = ResourceStrings.GetInternedString("", 57360)
                    + databaseNameSql + ResourceStrings.GetInternedString("", 60484)
                    + databaseNameSql + ResourceStrings.GetInternedString("", 60899)
                    + databaseNameSql + ResourceStrings.GetInternedString("", 62186)
                    + EscapeSql92Literal(name) + ResourceStrings.GetInternedString("", 62591)
                    + EscapeSql92Literal(schemaName) + ResourceStrings.GetInternedString("", 59179)
                    + EscapeSql92Literal(dbName) + ResourceStrings.GetInternedString("", 60973);
            }
            else
            {
                metaFeatcher.Query = ResourceStrings.GetInternedString("", 60466)
                    + EscapeSql92Literal(name) + ResourceStrings.GetInternedString("", 62591)
                    + EscapeSql92Literal(schemaName) + ResourceStrings.GetInternedString("", 60973);
            }
            // These must match the column names returned by the query above.
            metaFeatcher.NameFieldName = "COLUMN_NAME";
            metaFeatcher.ServerTypeFieldName = "DATA_TYPE";
            metaFeatcher.SizeFieldName = "CHARACTER_MAXIMUM_LENGTH";
            metaFeatcher.PrecisionFieldName = "NUMERIC_PRECISION";
            metaFeatcher.DefaultValueFieldName = "COLUMN_DEFAULT";
            metaFeatcher.NullableFieldName = "IS_NULLABLE";
            metaFeatcher.NonNullableValue = null;
            metaFeatcher.PrimaryFieldName = "COLUMN_NAME";
            metaFeatcher.NonPrimaryValue = null;
            metaFeatcher.LoadFields(fields);

            // The result is true whenever LoadFields returns; any exception it throws propagates
            // to the caller.
            return true;
        }

        private static string EscapeSql92Literal(string value)
        {
            // Doubling quotes keeps a value inside its literal, so O'Brien becomes O''Brien; null
            // is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }

    #endregion
}
