/*
 * Reads the argument names of an Oracle procedure or function into a parameter list, and loads a
 * filtered catalog table into serverProps. The parameter loader accepts only objects qualified by
 * a schema alone. It reads names from all_arguments and adds those not already in the list. The
 * table loader chooses a user or privileged query form by a flag it caches in serverProps, runs
 * the query and stores the whole result as a DataTable.
 */
namespace CyviNix.SyveVio {
    using System.Collections.Generic;
    using System.Data;

    public static partial class LoadMetadataHelpers {
        public static bool LoadParamsOracle(MetadataList @params, MetadataLoadingOptions loadingOptions,
            IDictionary<string, object> serverProps) {
            // The object must have a schema; a database or server part also makes the method
            // return false.
            var metadataObject = @params.Parent.Object;
            var schema = metadataObject.Schema;
            if (schema == null) {
                return false;
            }

            if (metadataObject.Database != null) {
                return false;
            }

            if (metadataObject.Server != null) {
                return false;
            }

            var baseMetadataProvider = @params.SQLContext.MetadataProvider;
            // HAVING COUNT(*) = 1 keeps only names found in exactly one top-level row. An argument
            // name that appears in two rows, for example in two overloads, is left out.
            var sql = string.Format(
                @"SELECT ARGUMENT_NAME as S
                      FROM all_arguments
                      WHERE OBJECT_NAME = '{0}'
                      AND OWNER = '{1}'
                      AND ARGUMENT_NAME IS NOT NULL AND DATA_LEVEL = 0 GROUP BY ARGUMENT_NAME HAVING COUNT(*) = 1",
                metadataObject.Name?.Replace("'", "''"), schema.Name?.Replace("'", "''"));
            // Any exception from running or reading the query returns false. Parameters added
            // before the failure stay in the list.
            try {
                using (var dataReader = baseMetadataProvider.ExecSQL(sql, false)) {
                    // A null reader or a result with no columns counts as failure, not as an empty
                    // list.
                    if (dataReader == null || dataReader.FieldCount <= 0) {
                        return false;
                    }

                    var nameIndex = Helpers.FindFieldIndexInDataReader(dataReader, "S");
                    if (nameIndex == -1) {
                        return false;
                    }

                    while (dataReader.Read()) {
                        var parameterName = dataReader.GetString(nameIndex);
                        // A parameter with the same name is kept as it is, so repeated calls add
                        // no duplicates. A query that returns no rows still returns true.
                        var metadataParameter = @params.FindItem<MetadataParameter>(parameterName);
                        if (metadataParameter == null) {
                            metadataParameter = new MetadataParameter(@params) { Name = parameterName };
                            @params.Add(metadataParameter);
                        }
                    }

                    return true;
                }
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// tableName fills {0}, the source in FROM, and objectName fills {1}. The result is stored
        /// under objectName + tableName + "Query".
        /// </summary>
        private static void LoadSchemaTable(BaseSQLContext context, MetadataList list, string tableName, string objectName,
            MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps) {
            var filter = loadingOptions.GenerateFilterSQLForObjects(context, list, MetadataType.Table,
                ResourceStrings.GetInternedString("", 57669));
            string filterClause;
            // The extra filter is joined only when the options produce one. Otherwise the WHERE
            // keeps only the table-name condition.
            if (!string.IsNullOrEmpty(filter)) {
                filterClause = " AND " + filter + ") ";
            }
            else {
                filterClause = string.Empty;
            }

            var userQuery = @"SELECT *
                    FROM {0}
                    WHERE (TABLE_NAME = {1})" + filterClause +
                     @"AND (OBJECT_NAME LIKE '%')
                   ORDER BY OBJECT_NAME, ARGUMENT_NAME, POSITION, SEQUENCE";
            var dbaQuery = @"DECLARE
                      v_imp_alpha user_identifier;
                      v_imp_numeric user_identifier;
                      v_imp_date user_identifier;
                      v_imp_string user_identifier;
                      v_imp_interval user_identifier;
                      v_imp_existing_all user_identifier;
                      v_imp_future user_identifier;
                      BEGIN
                      v_imp_alpha := '*ALL-ALPHA*' ;
                      v_imp_numeric := '*ALL-NUMERIC*' ;
                      v_imp_date := '*ALL-DATE*' ;
                      v_imp_string := '*ALL-STRING*' ;
                      v_imp_interval := '*ALL-INTERVAL*';
                      v_imp_existing_all := '*EXISTING-ALL*' ;
                      v_imp_future := '*FUTURE*' ;
                      OPEN :cursor FOR
                      SELECT *
                    FROM {0}
                    WHERE (TABLE_NAME = {1})" + filterClause +
                     @"AND (OBJECT_NAME LIKE '%')
                   ORDER BY OBJECT_NAME, ARGUMENT_NAME, POSITION, SEQUENCE";
            // The privilege check runs once per serverProps dictionary and is reused under
            // "isDBA".
            if (!serverProps.ContainsKey("isDBA")) {
                serverProps.Add("isDBA", CalcserverPropsOracleIsDba(context));
            }

            var format = !(bool)serverProps["isDBA"] ? userQuery : dbaQuery;
            var sql = string.Format(format, tableName, objectName);
            using (var dataReader = context.MetadataProvider.ExecSQL(sql, false)) {
                var dataTable = new DataTable();
                dataTable.Load(dataReader);
                // IDictionary.Add throws on a key that is already present, so a second call with
                // the same names fails at this point.
                serverProps.Add(objectName + tableName + "Query", dataTable);
            }
        }
    }
}
