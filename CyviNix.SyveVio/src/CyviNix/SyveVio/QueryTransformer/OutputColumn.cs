using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio.QueryTransformer
{
    /// <summary>
    /// Represent a column in the output columns list
    /// </summary>
    public class OutputColumn : AggregatedBatchUpdatableBase {
        internal OutputColumn(OutputColumnList parent, QueryTransformer queryTransformer, QueryBuilder queryBuilder, StatisticsOutputColumn column) :
            base(parent) {
            FQueryTransformer = queryTransformer;
            FQueryBuilder = queryBuilder;
            FColumn = column;
            FName = column.ColumnName;
            FDataType = column.FieldType;
            FVisible = true;
        }

        QueryTransformer FQueryTransformer;
        /// <summary>
        /// Gets the QueryTransformer instance that has this instance in its OutputColumns collection.
        /// </summary>
        public QueryTransformer QueryTransformer {
            get { return FQueryTransformer; }
        }

        QueryBuilder FQueryBuilder;
        /// <summary>
        /// Gets the QueryBuilder instance to which this instance is bound.</summary>
        public QueryBuilder QueryBuilder {
            get { return FQueryBuilder; }
        }

        StatisticsOutputColumn FColumn;
        /// <summary>
        /// Returns the associated StatisticsOutputColumn object.
        /// </summary>
        public StatisticsOutputColumn Column {
            get { return FColumn; }
        }

        string FName;
        /// <summary>
        /// The name (or alias) of the output column.
        /// </summary>
        public string Name {
            get { return FName; }
        }

        /// <summary>
        /// Gets if a statistics output column can be presented in the SQLContext.SQLBuilder.Where condition.
        /// </summary>
        /// <example>
        /// Not all output columns support to add them to the search condition.
        /// In the following sample output column cannot be added to the WHERE condition:
        /// MySQL: "q"
        /// <code language="SQL">
        /// select 'q', * from authors
        /// </code>
        /// </example>
        public bool IsSupportFiltering {
            get { return !string.IsNullOrEmpty(GetStatisticsColumnExpressionForFiltration()); }
        }

        /// <summary>
        /// Gets if the statistics output column can be presented in the SQLContext.SQLBuilder.OrderBy Sort items list.
        /// </summary>
        /// <example>
        /// Not all output columns support to add them to the ordered list.
        /// In the following sample output column cannot be added to the ORDER BY condition:
        /// PostgreSQL: "array[]"
        /// <code language="SQL">
        /// select array[]
        /// </code>
        /// </example>
        public bool IsSupportSorting {
            get { return !string.IsNullOrEmpty(GetStatisticsColumnExpressionForSorting()); }
        }

        bool FVisible;
        /// <summary>
        /// Gets or sets whether the associated output column should be visible.
        /// </summary>
        public bool Visible {
            get { return FVisible; }
            set {
                if (FVisible == value) {
                    return;
                }

                using (new UpdateRegion(this)) {
                    FVisible = value;
                    NotifyUpdated();
                }
            }
        }

        DbType FDataType;
        /// <summary>
        /// Gets or sets the data type of the associated OutputColumn object.
        /// </summary>
        public DbType DataType {
            get { return FDataType; }
            set {
                if (FDataType == value) {
                    return;
                }
                using (new UpdateRegion(this)) {
                    FDataType = value;
                    NotifyUpdated();
                }
            }
        }

        public override void Assign(object source) {
            OutputColumn outputColumn = source as OutputColumn;
            if (outputColumn != null) {
                using (new UpdateRegion(this)) {
                    Visible = outputColumn.Visible;
                }
                return;
            }

            base.Assign(source);
        }

        string AddQuotesToIdentifierIfNeed(string identifier) {
            using (AstTokenIdentifier ast = QueryBuilder.SQLContext.ParseIdentifierQuoteIfNeed(identifier)) {
                return ast.GetSQL(QueryBuilder.SQLContext.SQLBuilderExpression);
            }
        }

        /// <summary>
        /// Generates a string expression of the StatisticsOutputColumn instance for SortItem.
        /// </summary>
        /// <returns>expression string</returns>
        ///<example>
        /// <code>
        /// select count(book.id) as book from book.id sort by book desc
        /// </code>
        /// <code>
        /// ;with cte(AUTHOR) as (select first_name from authors) 
        /// select AUTHOR as witholdnames from cte sort by AUTHOR
        /// </code>
        /// </example>
        public string GetStatisticsColumnExpressionForSorting() {
            if (Column.QueryColumnListItem != null) {
                if (Column.QueryColumnListItem.Alias != null) {
                    if (Column.QueryColumnListItem.Alias.Alias != null) {
                        return Column.QueryColumnListItem.Alias.Alias.GetSQL(QueryBuilder.SQLContext.SQLBuilderExpression);
                    }
                }
            }

            if (!QueryTransformer.IsResultQueryWrapped) {
                return Column.Expression;
            }

            if (!string.IsNullOrEmpty(Column.ObjectName)) {
                // actual column, not the function result or a value expression
                return AddQuotesToIdentifierIfNeed(Column.ColumnName);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns a new instance of the SortedColumn class that has the <see cref="ItemSortType" /> value of the <see cref="SortItem.SortType" /> property.
        /// </summary>
        /// <returns>sorted column</returns>
        public SortedColumn Asc() {
            return Ascending();
        }

        /// <summary>
        /// Returns a new instance of the SortedColumn class that has the <see cref="ItemSortType" /> value of the <see cref="SortItem.SortType" /> property.
        /// </summary>
        /// <returns>sorted column</returns>
        public SortedColumn Ascending() {
            if (!IsSupportSorting) {
                throw new QueryBuilderException("Sorting by the selected output column is not supported");
            }

            return new SortedColumn(this, GetStatisticsColumnExpressionForSorting(), ItemSortType.Asc);
        }

        /// <summary>
        /// Returns a new instance of the SortedColumn class that has the <see cref="ItemSortType" /> value of the <see cref="SortItem.SortType" /> property.
        /// </summary>
        /// <returns>sorted column</returns>
        public SortedColumn Desc() {
            return Descending();
        }

        /// <summary>
        /// Returns a new instance of the SortedColumn class that has the <see cref="ItemSortType" /> value of the <see cref="SortItem.SortType" /> property.
        /// </summary>
        /// <returns>sorted column</returns>
        public SortedColumn Descending() {
            if (!IsSupportSorting) {
                throw new QueryBuilderException("Sorting by the selected output column is not supported");
            }

            return new SortedColumn(this, GetStatisticsColumnExpressionForSorting(), ItemSortType.Desc);
        }

        bool ApplyToHierarchy(AstNodeBase node, Predicate<AstNodeBase> predicate) {
            if (predicate(node)) {
                return true;
            }

            List<AstNodeBase> children = new List<AstNodeBase>();
            node.GetMyChildren(children);

            foreach (AstNodeBase child in children) {
                if (child is SQLSubSelectStatement) {
                    continue; // skip sub-queries
                }

                if (ApplyToHierarchy(child, predicate)) {
                    return true;
                }
            }

            return false;
        }

        static bool IsAggregatedOrAnalytic(AstNodeBase node) {
            return node is SQLExpressionAnalytic || node is SQLExpressionAggregate;
        }

        /// <summary>
        /// Returns whether the column expression contains an aggregate or analytic function outside of sub-queries.
        /// </summary>
        internal bool HasAggregateOrAnalyticExpression() {
            if (Column != null && Column.QueryColumnListItem != null) {
                AstNodeBase expression = Column.QueryColumnListItem.GetExpression();
                try {
                    return (expression != null) && ApplyToHierarchy(expression, IsAggregatedOrAnalytic);
                } finally {
                    IDisposable disposable = expression;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Generates a string expression of the StatisticsOutputColumn instance for Filtration.
        /// </summary>
        /// <returns>expression string</returns>
        ///<example>
        /// <code>
        /// select count(books.id) as book from books group by book.id.
        /// </code>
        /// <code>
        /// ;with cte(AUTHOR) as (select first_name from authors) 
        /// select AUTHOR as witholdnames from cte
        /// </code>
        /// </example>
        public string GetStatisticsColumnExpressionForFiltration() {
            if (QueryTransformer.IsResultQueryWrapped || HasAggregateOrAnalyticExpression()) {
                if (Column.QueryColumnListItem != null && (Column.QueryColumnListItem.Alias != null && Column.QueryColumnListItem.Alias.Alias != null)) {
                    return Column.QueryColumnListItem.Alias.Alias.GetSQL(QueryBuilder.SQLContext.SQLBuilderExpression);
                }
            }
            else {
                return Column.Expression;
            }

            return Column.FieldName;
        }

        /// <summary>
        /// Generates an "is null" predicate.
        /// </summary>
        public FilterCondition IsNull() {
            return Condition("IS NULL");
        }

        /// <summary>
        /// Generates an "is not null" predicate.
        /// </summary>
        public FilterCondition Not_IsNull() {
            return Condition("IS NOT NULL");
        }

        /// <summary>
        /// Generates an "is not null" predicate.
        /// </summary>
        public FilterCondition IsNotNull() {
            return Not_IsNull();
        }

        /// <summary>
        /// Generates an "=" operator.
        /// </summary>
        public FilterCondition Equal(string value) {
            return Condition("= " + value);
        }

        /// <summary>
        /// Generates an "&lt;>" operator.
        /// </summary>
        public FilterCondition Not_Equal(string value) {
            return Condition("<> " + value);
        }

        /// <summary>
        /// Generates an "&lt;" operator.
        /// </summary>
        public FilterCondition Less(string value) {
            return Condition("< " + value);
        }

        /// <summary>
        /// Generates an "&gt;=" operator.
        /// </summary>
        public FilterCondition Not_Less(string value) {
            return GreaterEqual(value);
        }

        /// <summary>
        /// Generates an "&lt;=" operator.
        /// </summary>
        public FilterCondition LessEqual(string value) {
            return Condition("<= " + value);
        }

        /// <summary>
        /// Generates an "&gt;" operator.
        /// </summary>
        public FilterCondition Not_LessEqual(string value) {
            return Greater(value);
        }

        /// <summary>
        /// Generates an "&gt;" operator.
        /// </summary>
        public FilterCondition Greater(string value) {
            return Condition("> " + value);
        }

        /// <summary>
        /// Generates an "&lt;=" operator.
        /// </summary>
        public FilterCondition Not_Greater(string value) {
            return LessEqual(value);
        }

        /// <summary>
        /// Generates an "&gt;=" operator.
        /// </summary>
        public FilterCondition GreaterEqual(string value) {
            return Condition(">= " + value);
        }

        /// <summary>
        /// Generates an "&lt;" operator.
        /// </summary>
        public FilterCondition Not_GreaterEqual(string value) {
            return Less(value);
        }

        /// <summary>
        /// Generates a "between" operator.
        /// </summary>
        public FilterCondition Between(string value1, string value2) {
            return Condition("BETWEEN " + value1 + " AND " + value2);
        }

        /// <summary>
        /// Generates a "not between" operator.
        /// </summary>
        public FilterCondition Not_Between(string value1, string value2) {
            return Condition("NOT BETWEEN " + value1 + " AND " + value2);
        }

        /// <summary>
        /// Generates an "in" operator.
        /// </summary>
        public FilterCondition In(string values) {
            return Condition("IN " + values);
        }

        /// <summary>
        /// Generates a "not in" operator.
        /// </summary>
        public FilterCondition Not_In(string values) {
            return Condition("NOT IN " + values);
        }

        /// <summary>
        /// Generates a "like" operator.
        /// </summary>
        public FilterCondition Like(string value) {
            return Condition("LIKE " + value);
        }

        /// <summary>
        /// Generates a "not like" operator.
        /// </summary>
        public FilterCondition Not_Like(string value) {
            return Condition("NOT LIKE " + value);
        }

        /// <summary>
        /// Generates a filter condition. 
        /// </summary>
        /// <param name="value">The condition expression.</param>
        /// <returns>The condition, which generates "(value)" to use in the search condition.</returns>
        public FilterCondition Condition(string value) {
            if (!IsSupportFiltering) {
                throw new QueryBuilderException("Filtration by the selected output column is not supported");
            }

            return new FilterColumnCondition(this, GetStatisticsColumnExpressionForFiltration() + value);
        }

        /// <summary>
        /// Creates a new instance of the SelectedColumn class with the specified expression as value of the <see cref="SQLSelectGroupItem.Expression" /> property.
        /// The expression is like the COUNT() function used in the SELECT SQL statement.
        /// </summary>
        /// <returns>A new instance of the SelectedColumn class.</returns>
        public SelectedColumn Count() {
            return new SelectedColumn(this, "COUNT(" + GetColumnAliasOrName() + ")");
        }

        /// <summary>
        /// Creates a new instance of the SelectedColumn class with the specified expression as value of the <see cref="SQLSelectGroupItem.Expression" /> property.
        /// The expression is like the SUM() function used in the SELECT SQL statement.
        /// </summary>
        /// <returns>A new instance of the SelectedColumn class.</returns>
        public SelectedColumn Sum() {
            return new SelectedColumn(this, "SUM(" + GetColumnAliasOrName() + ")");
        }

        /// <summary>
        /// Creates a new instance of the SelectedColumn class with the specified expression as value of the <see cref="SQLSelectGroupItem.Expression" /> property.
        /// The expression is like the AVG() function used in the SELECT SQL statement.
        /// </summary>
        /// <returns>A new instance of the SelectedColumn class.</returns>
        public SelectedColumn Avg() {
            return new SelectedColumn(this, "AVG(" + GetColumnAliasOrName() + ")");
        }

        /// <summary>
        /// Creates a new instance of the SelectedColumn class with the specified expression as value of the <see cref="SQLSelectGroupItem.Expression" /> property.
        /// The expression is like the MIN() function used in the SELECT SQL statement.
        /// </summary>
        /// <returns>A new instance of the SelectedColumn class.</returns>
        public SelectedColumn Min() {
            return new SelectedColumn(this, "MIN(" + GetColumnAliasOrName() + ")");
        }

        /// <summary>
        /// Creates a new instance of the SelectedColumn class with the specified expression as value of the <see cref="SQLSelectGroupItem.Expression" /> property.
        /// The expression is like the MAX() function used in the SELECT SQL statement.
        /// </summary>
        /// <returns>A new instance of the SelectedColumn class.</returns>
        public SelectedColumn Max() {
            return new SelectedColumn(this, "MAX(" + GetColumnAliasOrName() + ")");
        }

        internal string GetColumnAliasOrName() {
            // Use the column alias if present 
            if (!string.IsNullOrEmpty(Column.ColumnAlias)) {
                return Column.ColumnAlias;
            }

            // return the quoted column name of an actual object column
            if (!string.IsNullOrEmpty(Column.ObjectName)) {
                return AddQuotesToIdentifierIfNeed(Column.ColumnName);
            }

            return Column.ColumnName;
        }
    }
}
