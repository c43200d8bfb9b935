/*
 * Turns a parsed SELECT into a flat list of output columns. ReloadStatistics takes an AST node and
 * finds its select items, either from the node itself or from a select expression, which may sit
 * inside nested groups of subquery expressions. Each plain expression adds one column, while
 * "table.*" and "*" expand into one column per metadata field of the matching FROM sources. The
 * indexer, Count and enumeration call EnsureStatisticsLoaded before reading the items, and Dispose
 * and invalidation both empty the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    // Represents statistics information on a query's output column list. 
    public class StatisticsOutputColumnList : StatisticsBase, IEnumerable<StatisticsOutputColumn>
    {
        /// <summary>
        /// Bounds are those of the underlying List, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public StatisticsOutputColumn this[int index]
        {
            get
            {
                EnsureStatisticsLoaded();
                return m_items[index];
            }
        }

        /// <summary>
        /// Only the Reload methods fill this list. Entries follow select-item order, and each
        /// wildcard's expansion sits at the wildcard's position.
        /// </summary>
        private readonly List<StatisticsOutputColumn> m_items = new List<StatisticsOutputColumn>();

        public int Count
        {
            get
            {
                EnsureStatisticsLoaded();
                return m_items.Count;
            }
        }

        /// <summary>
        /// The owner passed to the base supplies QueryPart.SQLContext, whose SQL builders the
        /// reload methods use to render names and expressions.
        /// </summary>
        public StatisticsOutputColumnList(ControlOwner queryPart)
            : base(queryPart)
        {
        }

        public override void Dispose()
        {
            m_items.Clear();
            base.Dispose();
        }

        /// <summary>
        /// Searches depth first and returns the first select expression in child order, descending
        /// into nested groups, or null if there is none. For example, if child 0 is a group holding
        /// select A and child 1 is select B, A is returned.
        /// </summary>
        private SQLSubQuerySelectExpression FindSQLSubQuerySelectExpression(SQLSubQueryExpressions subQueryExpressions)
        {
            for (var i = 0; i < subQueryExpressions.Count; i++)
            {
                var subQueryExpr = subQueryExpressions[i];
                
                if (subQueryExpr is SQLSubQuerySelectExpression)
                    return (SQLSubQuerySelectExpression)subQueryExpr;

                if (subQueryExpr is SQLSubQueryExpressions)
                {
                    var subQuerySelectExpr = FindSQLSubQuerySelectExpression((SQLSubQueryExpressions) subQueryExpr);
                    if (subQuerySelectExpr != null)
                        return subQuerySelectExpr;
                }
            }

            return null;
        }

        /// <summary>
        /// The expression text is rendered for the server with quotes. The alias is rendered
        /// without quotes, or is an empty string when there is no alias.
        /// </summary>
        private void ReloadColumnFromSelectItemExpression(SQLSelectItemExpression selectItemExpr)
        {
            BaseSQLContext serverContext = QueryPart.SQLContext;

            var expression = selectItemExpr.Expression.GetSQL(serverContext.SQLBuilderExpressionForServer);
            
            var columnAlias = selectItemExpr.Alias != null
                ? selectItemExpr.Alias.Alias.GetSQL(serverContext.SQLBuilderExpressionForServerWithoutQuotes)
                : String.Empty;


            var fieldName = String.Empty;

            var objectAlias = String.Empty;
            var objectName = String.Empty;
            MetadataField metadataField = null;
            MetadataObject metadataObject = null;
            DataSource dataSource = null;

            // Removing brackets first lets "(t.col)" still count as a bare column reference.
            var queryColumnItem = Helpers.ExpressionRemoveBrackets(selectItemExpr.Expression);

            // Only a bare column reference fills in the field, object and metadata values. Any
            // other expression, such as a+1, keeps empty names and null metadata.
            if (queryColumnItem is SQLExpressionColumn)
            {
                var sqlObjectColumn = ((SQLExpressionColumn) queryColumnItem).Column;

                // The try/finally ensures EndBuild runs even if building throws. Result is read
                // only after the build has ended.
                serverContext.SQLBuilderExpressionForServerWithoutQuotes.BeginBuild();
                try
                {
                    sqlObjectColumn.BuildNonQualifiedNameNames(serverContext.SQLBuilderExpressionForServerWithoutQuotes, serverContext.SQLBuilderExpression.MainQueryFormat);
                }
                finally
                {
                    serverContext.SQLBuilderExpressionForServerWithoutQuotes.EndBuild();
                }

                // This unquoted field name is also the key for the metadata field lookup below.
                fieldName = serverContext.SQLBuilderExpressionForServerWithoutQuotes.Result;

                var datasource = sqlObjectColumn.Datasource;
                if (datasource != null)
                {
                    dataSource = (DataSource) datasource.Data;

                    if (datasource.Alias != null)
                        objectAlias = datasource.Alias.Alias.Token;

                    metadataObject = datasource.MetadataObject;

                    if (metadataObject != null)
                        objectName = metadataObject.GetQualifiedNameSQL(null,
                            serverContext.SQLBuilderExpressionForServer);

                    metadataField =
                        sqlObjectColumn.Datasource.Metadata.FindItem<MetadataField>(fieldName);
                }
            }

            // Exactly one entry is added per expression item, whether or not it resolved to a
            // column.
            m_items.Add(new StatisticsOutputColumn((QueryColumnListItem) selectItemExpr.Data, expression, columnAlias,
                fieldName, objectAlias, objectName, metadataField, metadataObject, dataSource));
        }

        /// <summary>
        /// Adds one column for every field of one FROM source. Fields come from the source's
        /// metadata object when it has one, otherwise from the source's own metadata list.
        /// </summary>
        private void ReloadColumnsFromFromSource(SQLSelectItem selectItem, SQLFromSource fromSource)
        {
            MetadataObject metadataObject = fromSource.MetadataObject;

            string objectAlias;
            if (fromSource.Alias != null && fromSource.Alias.Alias != null)
                objectAlias = fromSource.Alias.Alias.Token;
            else
                objectAlias = String.Empty;

            var qualifiedObjectName = metadataObject != null
                ? metadataObject.GetQualifiedNameSQL(null, QueryPart.SQLContext.SQLBuilderExpressionForServer)
                : String.Empty;

            var metadataList = metadataObject != null ? metadataObject.Items : fromSource.Metadata;

            var dataSource = (DataSource)fromSource.Data;

            foreach (var metadataField in metadataList.Fields)
            {
                var fieldName = metadataField.Name;

                // The alias wins over the qualified name. For a field Id, alias "o" gives "o.Id".
                // With no alias and the qualified name "dbo.Orders", it gives "dbo.Orders.Id".
                // With neither, it gives just "Id".
                var columnAlias = !String.IsNullOrEmpty(objectAlias) 
                    ? objectAlias + "." 
                    : !String.IsNullOrEmpty(qualifiedObjectName) 
                        ? qualifiedObjectName + "." 
                        : String.Empty;


                // All columns expanded from one wildcard share its QueryColumnListItem and get an
                // empty column alias, so their ColumnName equals the field name.
                m_items.Add(new StatisticsOutputColumn((QueryColumnListItem)selectItem.Data, columnAlias + metadataField.Name, String.Empty, fieldName, objectAlias, qualifiedObjectName, metadataField, metadataObject, dataSource));
            }
        }

        private void ReloadColumnsFromSelectItemAllTableColumns(SQLSelectItemAllTableColumns allTableColumns)
        {
            // Adds nothing when the table reference is not bound to a FROM source.
            if (allTableColumns.DatabaseObject.Datasource != null)
                ReloadColumnsFromFromSource(allTableColumns, allTableColumns.DatabaseObject.Datasource);
        }

        /// <summary>
        /// Recurses through nested groups such as joins, so columns appear in left-to-right source
        /// order.
        /// </summary>
        private void ReloadColumnsFromFromGroup(SQLSelectItem selectItem, SQLFromGroup fromGroup)
        {
            for (var i = 0; i < fromGroup.Count; i++)
            {
                var childFromSource = fromGroup[i];

                if (childFromSource is SQLFromGroup)
                    ReloadColumnsFromFromGroup(selectItem, (SQLFromGroup)childFromSource);
                else
                    ReloadColumnsFromFromSource(selectItem, childFromSource);
            }
        }

        /// <summary>
        /// Expands "*" from the FROM clause of the select that owns the items. It adds nothing when
        /// that select has no FROM clause.
        /// </summary>
        private void ReloadColumnsFromSelectItemAllColumns(SQLSelectItem selectItem, SQLSubQuerySelectExpression subQuerySelectExpression)
        {
            if (subQuerySelectExpression.From != null)
                ReloadColumnsFromFromGroup(selectItem, subQuerySelectExpression.From);
        }

        public void ReloadStatistics(AstNodeBase node)
        {

            // Clearing first keeps a reload from appending to stale entries. If no select items
            // are found, the method returns with an empty list and does not call
            // SetStatisticsValid.
            m_items.Clear();

            SQLSelectItems selectItems = node as SQLSelectItems;
            SQLSubQuerySelectExpression subQuerySelectExpression = null;

            if (node is SQLSubQuerySelectExpression)
                subQuerySelectExpression = (SQLSubQuerySelectExpression)node;
            else if (node is SQLSubQueryExpressions)
                subQuerySelectExpression = FindSQLSubQuerySelectExpression((SQLSubQueryExpressions)node);

            // Select items passed in directly take precedence over those of the located select
            // expression.
            if (selectItems == null && subQuerySelectExpression != null)
                selectItems = subQuerySelectExpression.SelectItems;

            if (selectItems == null)
                return;

            for (var i = 0; i < selectItems.Count; i++)
            {
                var selectItem = selectItems[i];

                // Select items of any other kind add no column.
                if (selectItem is SQLSelectItemExpression)
                    ReloadColumnFromSelectItemExpression((SQLSelectItemExpression) selectItem);
                else if (selectItem is SQLSelectItemAllTableColumns)
                    ReloadColumnsFromSelectItemAllTableColumns((SQLSelectItemAllTableColumns) selectItem);
                else if (selectItem is SQLSelectItemAllColumns)
                    ReloadColumnsFromSelectItemAllColumns((SQLSelectItemAllColumns) selectItem, subQuerySelectExpression);
            }

            // Statistics are marked valid only after every select item has been processed.
            SetStatisticsValid();
        }

        /// <summary>
        /// This enumerates the live list, so a reload or invalidation during enumeration makes List
        /// throw InvalidOperationException.
        /// </summary>
        public IEnumerator<StatisticsOutputColumn> GetEnumerator()
        {
            EnsureStatisticsLoaded();
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The items are cleared after the base invalidation logic has run.
        /// </summary>
        protected override void SetStatisticsInvalidInternal()
        {
            base.SetStatisticsInvalidInternal();
            m_items.Clear();
        }
    }
}
