/*
 * Builds a flat list of output columns for a parsed SELECT statement and hands them out by index.
 * ReloadStatistics disposes the old entries and finds the first select expression in the query
 * tree. It then adds one StatisticsOutputColumn per expression item, and one per source field for
 * "table.*" and "*" items, descending into nested FROM groups. The indexer and Count ask
 * QueryBuilder.ValidateStatistics to run when StatisticsValid is false, and ReloadStatistics ends
 * by calling SetStatisticsValid. The list disposes its entries in Dispose and before each reload.
 */
using System;
using System.Collections.Generic;
using CyviNix.SyveVio.Internal;
using CyviNix.SyveVio.View;
using CyviNix.ProviderDbUtils;

namespace CyviNix.SyveVio
{
    /// <summary>
    ///  Stores the list of output columns used in the query. You can find columns
    ///  <see cref="StatisticsOutputColumn"/> by their index.
    /// </summary>
    public class StatisticsOutputColumnList : StatisticsBase
    {
        /// <summary>
        /// Filled by the ProcessSelectItem overloads during ReloadStatistics, and appended to by
        /// Assign.
        /// </summary>
        internal readonly List<StatisticsOutputColumn> Items = new List<StatisticsOutputColumn>();

        /// <summary>
        /// Returns a <see cref="StatisticsOutputColumn"/> by its index in the list.
        /// </summary>
        /// <param name="index">Column index.</param>
        /// <returns>The output column by its index.</returns>
        public StatisticsOutputColumn this[int index]
        {
            get
            {
                // Stale statistics are brought up to date before reading; an index outside
                // 0..Count-1 throws from List.
                if (!StatisticsValid)
                    QueryBuilder.ValidateStatistics();

                return Items[index];
            }
        }

        /// <summary>
        /// Returns the number of columns in the list.
        /// </summary>
        public int Count
        {
            get
            {
                if (!StatisticsValid)
                    QueryBuilder.ValidateStatistics();

                return Items.Count;
            }
        }

        public StatisticsOutputColumnList(QueryBuilder queryBuilder, BaseSQLContext sqlContext) : base(queryBuilder, sqlContext)
        {
        }

        /// <include file='Statistics/Structs.xml' path='members/member[@name="M:CyviNix.SyveVio.StatisticsOutputColumnList.Dispose"]'/>
        public override void Dispose()
        {
            // Each column is disposed before the base object is released.
            foreach (StatisticsOutputColumn item in Items)
                item.Dispose();

            base.Dispose();
        }

        /// <include file='Statistics/Structs.xml' path='members/member[@name="M:CyviNix.SyveVio.StatisticsOutputColumnList.Assign(System.Object)"]'/>
        public override void Assign(object source)
        {
            base.Assign(source);
            
            // Sources of any other type only get the base Assign.
            if (!(source is StatisticsOutputColumnList))
                return;

            // The source's column objects are appended as the same references, and existing
            // entries are kept.
            Items.AddRange(((StatisticsOutputColumnList) source).Items);
        }

        /// <summary>
        /// Searches depth-first in list order and returns the first select expression found,
        /// including one inside a nested expression list; returns null when there is none.
        /// </summary>
        private SQLSubQuerySelectExpression FindSubQuerySelectExpression(SQLSubQueryExpressions expressions)
        {
            foreach (SQLSubQueryExpression expr in expressions)
            {
                var subQuerySelectExpression = expr as SQLSubQuerySelectExpression;
                if (subQuerySelectExpression != null)
                    return subQuerySelectExpression;

                if (expr is SQLSubQueryExpressions)
                {
                    SQLSubQuerySelectExpression result = FindSubQuerySelectExpression((SQLSubQueryExpressions) expr);
                    if (result != null)
                        return result;
                }
            }

            return null;
        }

        /// <summary>
        /// The expression name is the server SQL text of the item, and the output name is the alias
        /// without quotes, or empty when there is no alias.
        /// </summary>
        private void ProcessSelectItem(SQLSelectItemExpression selectItem)
        {
            string expressionName = selectItem.Expression.SimpleSQL(SQLContext.SQLBuilderExpressionForServer);
            string outputName = string.Empty;
            if (selectItem.Alias != null)
                outputName = selectItem.Alias.Alias.SimpleSQL(SQLContext.SQLBuilderExpressionForServerWithoutQuotes);

            MetadataField metadataField = null;
            string tableName = string.Empty;
            string fieldName = string.Empty;
            string alias = string.Empty;
            MetadataObject sourceMetadataObject = null;
            DataSource dataSource = null;
            SQLExpressionItem expression = selectItem.Expression;

            expression = Helpers.RemoveParenthesesAlias(expression);
            // Only a bare column reference gets source details; any other expression, such as a+b,
            // is stored with empty names and null metadata.
            if (expression is SQLExpressionColumn)
            {
                SQLObjectColumn column = ((SQLExpressionColumn)expression).Column;

                // The try/finally closes the builder even if building throws, and Result is read
                // only after EndBuild.
                SQLContext.SQLBuilderExpressionForServerWithoutQuotes.BeginBuild();
                try
                {
                    column.BuildNonQualifiedNameNames(
                        SQLContext.SQLBuilderExpressionForServerWithoutQuotes,
                        SQLContext.SQLBuilderExpression.MainQueryFormat);
                }
                finally
                {
                    SQLContext.SQLBuilderExpressionForServerWithoutQuotes.EndBuild();
                }
                // tableName receives the text built from the column's non-qualified name, and it
                // serves as the key for the field lookup below.
                tableName = SQLContext.SQLBuilderExpressionForServerWithoutQuotes.Result;

                // With no data source, alias and fieldName stay empty and the metadata stays null.
                SQLFromSource fromSource = column.Datasource;
                if (fromSource != null)
                {
                    dataSource =	(DataSource) fromSource.Data;
                    if (fromSource.Alias != null)
                        alias = fromSource.Alias.Alias.Token;

                    sourceMetadataObject = fromSource.MetadataObject;
                    if (sourceMetadataObject != null)
                        fieldName = sourceMetadataObject.FullNameStr;

                    MetadataFieldList fieldList = column.Datasource.FieldList;
                    // A result of -1 means no field matched, and metadataField stays null.
                    int fieldIndex = fieldList.FindFieldByName(tableName);
                    if (fieldIndex != -1)
                        metadataField = fieldList[fieldIndex];
                }
            }
            
            // Every expression item yields exactly one entry.
            Items.Add(new StatisticsOutputColumn(QueryBuilder, SQLContext,
				(CriteriaItem) selectItem.Data, expressionName, outputName, tableName,
                                                  alias, fieldName, metadataField, sourceMetadataObject, dataSource));
        }

        /// <summary>
        /// Expands a star item over one source, adding one entry per field. The prefix comes from
        /// the source alias if there is one, otherwise from the metadata object's full name,
        /// otherwise it is empty. For example, alias "o" and field Id give the expression name
        /// "o.Id" with an empty output name.
        /// </summary>
        private void ProcessSelectItem(SQLSelectItem selectItem, SQLFromSource fromSource)
        {
            string name = "";
            if (fromSource.Alias != null && fromSource.Alias.Alias != null)
                name = fromSource.Alias.Alias.Token;

            // Only a SQLFromObject supplies a metadata object; other sources use their own
            // FieldList.
            MetadataObject sourceMetadataObject = fromSource is SQLFromObject ? ((SQLFromObject)fromSource).MetadataObject : null;
            string fieldPrefix = "";
            MetadataFieldList fieldList;
            if (sourceMetadataObject != null)
			{
                fieldPrefix = ((SQLFromObject) fromSource).MetadataObject.FullNameStr;
				fieldList = sourceMetadataObject.Fields;
                // Fields are loaded on demand before the loop reads them.
                if (!sourceMetadataObject.Fields.Loaded)
                    sourceMetadataObject.LoadFields();
			}
			else
				fieldList = fromSource.FieldList;

            DataSource dataSource = (DataSource) fromSource.Data;

            for (int j = 0; j < fieldList.Count; j++)
            {
                MetadataField field = fieldList[j];
                string fieldName = field.Name.SimpleSQL(SQLContext.SQLBuilderExpressionForServerWithoutQuotes);
                string prefix = null;

                if (!string.IsNullOrEmpty(name))
                    prefix = name + ".";
                else if (!string.IsNullOrEmpty(fieldPrefix))
                    prefix = fieldPrefix + ".";
                // prefix is still null only when both the alias and the full name are empty.
                if (prefix == null)
                    prefix = "";

                Items.Add(new StatisticsOutputColumn(QueryBuilder, SQLContext, (CriteriaItem) selectItem.Data,
                                                      prefix + field.NameStr, "", fieldName, name, fieldPrefix,
                                                      field, sourceMetadataObject, dataSource));
            }
        }

        /// <summary>
        /// A "table.*" item adds nothing when the referenced object has no data source.
        /// </summary>
        private void ProcessSelectItem(SQLSelectItemAllTableColumns selectItem)
        {
            SQLFromObject fromObject = selectItem.DatabaseObject;
            if (fromObject.Datasource != null)
                ProcessSelectItem(selectItem, fromObject.Datasource);
        }

        /// <summary>
        /// Flattens nested groups in order, so every leaf source of a join is expanded in turn.
        /// </summary>
        private void ProcessSelectItem(SQLSelectItem selectItem, SQLFromGroup fromGroup)
        {
        	for (int j = 0; j < fromGroup.Count; j++)
			{
				SQLFromSource fromSource = fromGroup[j];
			    var fromGroup2 = fromSource as SQLFromGroup;
                if (fromGroup2 != null)
					ProcessSelectItem(selectItem, fromGroup2);
				else 
					ProcessSelectItem(selectItem, fromSource);
			}
        }

        /// <summary>
        /// A "*" item expands every source in FROM, and adds nothing when there is no FROM.
        /// </summary>
        private void ProcessSelectItem(SQLSelectItem selectItem, SQLSubQuerySelectExpression subQuerySelectExpression)
        {
            if (subQuerySelectExpression.From != null)
                ProcessSelectItem(selectItem, subQuerySelectExpression.From);
        }

        public void ReloadStatistics(SQLSelectStatement query)
        {
            foreach (StatisticsOutputColumn item in Items)
                item.Dispose();

            Items.Clear();

            // Only the first select expression found is used; if there is none, the list stays
            // empty but is still marked valid.
            SQLSubQuerySelectExpression subQuerySelectExpression = FindSubQuerySelectExpression(query);
            if (subQuerySelectExpression != null)
                for (int j = 0; j < subQuerySelectExpression.SelectItems.Count; j++)
                {
                    SQLSelectItem selectItem = subQuerySelectExpression.SelectItems[j];
                    // Select items of any other kind add no entries.
                    if (selectItem is SQLSelectItemExpression)
                        ProcessSelectItem((SQLSelectItemExpression) selectItem);
                    else if (selectItem is SQLSelectItemAllTableColumns)
                        ProcessSelectItem((SQLSelectItemAllTableColumns) selectItem);
                    else if (selectItem is SQLSelectItemAllColumns)
                        ProcessSelectItem(selectItem, subQuerySelectExpression);
                }

            SetStatisticsValid();
        }
    }
}
