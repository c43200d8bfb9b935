using System;
using CyviNix.SyveVio.Properties;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using CyviNix.SyveVio;

// ReSharper disable CheckNamespace
namespace CyviNix.SyveVio.QueryTransformer
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// This class allows you to apply run-time modifications to a Query Builder query: filtering records and setting output columns, sorting, and aggregations.
    /// </summary>
	[ToolboxItem(true), System.Drawing.ToolboxBitmap(typeof(QueryTransformer), "QueryTransformer.QueryTransformer.bmp")]
	public class QueryTransformer : Component
	{
	    private UpdatablePersistent _updatableObject;
        private bool _isDisposing;

        private QueryBuilder _queryBuilder;
        private BaseSQLBuilder _sqlBuilder;

        private OutputColumnList _columns;
        private FilterConditionJunction _filters;
        private SortedColumnList _sortings;
        private string _resultOffset;
        private string _resultCount;
        private SelectedColumnList _aggregations;
        private SQLSubSelectStatement _sourceAst;
	    private SQLSubSelectStatement _resultAst;
        private QueryTransformerSelectMode _selectMode;
        private bool _alwaysWrapInSubQuery;

        /// <summary>
        /// The event occurs when the component is disposing.
        /// </summary>
        /// <seealso cref="Dispose" />
        /// <seealso cref="IsDisposing" />
        public event EventHandler Destroying;

        /// <summary>
        /// The event raises when the component has generated a new SELECT SQL statement for the SQLBuilder or QueryBuilder.
        /// </summary>
        public event EventHandler SqlUpdated;

        #region Properties

        /// <summary>
        /// Gets a value that indicates whether the component is being updated.
        /// </summary>
        /// <remarks>
        ///   To start a long-running update, call the <see cref="BeginUpdate"/> method.
        ///   When the update is complete, call the <see cref="EndUpdate"/> method.
        /// </remarks>
        [Browsable(false)]
        public bool IsUpdating
        {
            get { return _updatableObject.IsUpdating; }
        }

        /// <summary>
        /// Indicates whether the component is being disposed.
        /// </summary>
        /// <seealso cref="Destroying"/>
        [Browsable(false)]
        public bool IsDisposing
        {
            get { return _isDisposing || _updatableObject.IsDisposing; }
            protected set { _isDisposing = value; }
        }

        /// <summary>
        /// Binds the current component to the instance of the <see cref="QueryBuilder"/> class.
        /// </summary>
        [Browsable(true)]
        public QueryBuilder QueryBuilder
        {
            get
            {
                return _queryBuilder;
            }
            set
            {
                if (_queryBuilder == value)
                    return;

                using (GetUpdateRegion())
                {
                    if (_queryBuilder != null)
                    {
                        _queryBuilder.Destroying -= QueryBuilderDestroying;
                        _queryBuilder.SQLContext.SyntaxProviderChanged -= QueryBuilderSQLContextSyntaxProviderChanged;
                        _queryBuilder.SQLUpdated -= QueryBuilder_SQLUpdated;
                        SetSourceAst(null);
                    }

                    _queryBuilder = value;
                    NotifyUpdated();

                    if (_queryBuilder != null)
                    {
                        _queryBuilder.SQLUpdated += QueryBuilder_SQLUpdated;
                        _queryBuilder.SQLContext.SyntaxProviderChanged += QueryBuilderSQLContextSyntaxProviderChanged;
                        _queryBuilder.Destroying += QueryBuilderDestroying;
                        SetSourceAst(QueryBuilder.ResultQueryAST);
                    }
                }
            }
        }

        private void QueryBuilderDestroying(object sender, EventArgs e)
        {
            QueryBuilder = null;
        }

        private void QueryBuilderSQLContextSyntaxProviderChanged(object sender, EventArgs e)
        {
            using (GetUpdateRegion())
                NotifyUpdated();
        }

        private void QueryBuilder_SQLUpdated(object sender, EventArgs e)
        {
            if (IsQueryBuilderTransformable(QueryBuilder))
                SetSourceAst(QueryBuilder.ResultQueryAST);
            else
                SetSourceAst(null);
        }

        /// <summary>
        /// Binds the current component to the instance of the <see cref="BaseSQLBuilder"/> class, responsible for handling and visualization of Transact-SQL SELECT statements.
        /// </summary>
        /// <remarks>
        ///   It's necessary to use the SQLBuilder property if you want to transform SQLBuilder.
        /// </remarks>
        [Browsable(true)]
        public BaseSQLBuilder SqlBuilder
        {
            get { return _sqlBuilder; }
            set
            {
                if (_sqlBuilder == value)
                    return;

                using (GetUpdateRegion())
                {
                    if (_sqlBuilder != null)
                    {
                        _sqlBuilder.SQLBuilder.Updated -= SQLBuilder_Updated;
                        _sqlBuilder.SQLBuilder.Disposing -= SQLBuilder_Disposing;
                    }

                    _sqlBuilder = value;
                    NotifyUpdated();

                    if (_sqlBuilder != null)
                    {
                        _sqlBuilder.SQLBuilder.Updated += SQLBuilder_Updated;
                        _sqlBuilder.SQLBuilder.Disposing += SQLBuilder_Disposing;
                    }
                }
            }
        }

        private void SQLBuilder_Updated(object sender, EventArgs e)
        {
            using (GetUpdateRegion())
                NotifyUpdated();
        }

        private void SQLBuilder_Disposing(object sender, EventArgs e)
        {
            SqlBuilder = null;
        }

        /// <summary>
        /// A collection of output columns.
        /// </summary>
        [Browsable(false)]
        public OutputColumnList Columns
        {
            get
            {
                return _columns;
            }
        }

        /// <summary>
        /// A collection of WHERE clauses.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FilterConditionJunction Filters
        {
            get
            {
                return _filters;
            }
            set
            {
                if (_filters != value)
                    _filters.Assign(value);
            }
        }

        /// <summary>
        /// Gets the list of ordering commands.
        /// </summary>
        [Browsable(false)]
        public SortedColumnList Sortings
        {
            get
            {
                return _sortings;
            }
            set
            {
                if (_sortings != value)
                    _sortings.Assign(value);
            }
        }

        /// <summary>
        /// Indicates whether the current SQL syntax provider supports row offset functionality.
        /// </summary>
        [Browsable(false)]
        public bool IsSupportLimitOffset
        {
            get
            {
                return
                    QueryBuilder != null && QueryBuilder.SQLContext != null &&
                    QueryBuilder.SQLContext.SyntaxProvider != null &&
                    QueryBuilder.SQLContext.SyntaxProvider.IsSupportLimitOffset();
            }
        }

        /// <summary>
        /// Indicates whether the current SQL syntax provider supports row count functionality.
        /// </summary>
        [Browsable(false)]
        public bool IsSupportLimitCount
        {
            get
            {
                return
                    QueryBuilder != null && QueryBuilder.SQLContext != null &&
                    QueryBuilder.SQLContext.SyntaxProvider != null &&
                    QueryBuilder.SQLContext.SyntaxProvider.IsSupportLimitCount();
            }
        }

        /// <summary>
        /// Gets or sets the number of row a query should skip before returning the rest of the rows.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ResultOffset
        {
            get
            {
                return _resultOffset;
            }
            set
            {
                if (_resultOffset == value)
                    return;

                if (!string.IsNullOrEmpty(value))
                {
                    using (SQLExpressionItem expr = QueryBuilder.SQLContext.ParseExpression(value))
                    {
                    }
                }

                using (GetUpdateRegion())
                {
                    _resultOffset = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of rows a query should return on its result set.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ResultCount
        {
            get
            {
                return _resultCount;
            }
            set
            {
                if (_resultCount == value)
                    return;

                if (!string.IsNullOrEmpty(value))
                {
                    using (SQLExpressionItem expr = QueryBuilder.SQLContext.ParseExpression(value))
                    {
                    }
                }

                using (GetUpdateRegion())
                {
                    _resultCount = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// A collection of aggregate expressions displayed in the SELECT statement.
        /// </summary>
        [Browsable(false)]
        public SelectedColumnList Aggregations
        {
            get
            {
                return _aggregations;
            }
            set
            {
                if (_aggregations == value)
                    return;
                _aggregations.Assign(value);
            }
        }

        /// <summary>
        /// Gets the resulting SQL AST.
        /// </summary>
        [Browsable(false)]
        public SQLSubSelectStatement ResultAst
        {
            get
            {
                if (_resultAst == null)
                    UpdateResultAst();
                return _resultAst;
            }
        }

        /// <summary>
        /// Gets the resulting SQL text.
        /// </summary>
        [Browsable(false)]
        public string Sql
        {
            get
            {
                if (IsQueryBuilderTransformable(QueryBuilder) && ResultAst != null && !Helpers.IsSubQueryEmpty(ResultAst))
                    return ResultAst.GetSQL(SqlBuilder != null ? SqlBuilder.SQLBuilder : QueryBuilder.SQLContext.SQLBuilderExpressionForServer);
                
                if (IsQueryBuilderTransformable(QueryBuilder) == false)
                    return QueryBuilder.SQL;
                
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies what to do with result set duplicates.
        /// </summary>
        public QueryTransformerSelectMode SelectMode
        {
            get
            {
                return _selectMode;
            }
            set
            {
                if (_selectMode == value)
                    return;

                using (GetUpdateRegion())
                {
                    _selectMode = value;
                    NotifyUpdated();
                }
            }
        }
        #endregion

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string XML
        {
            get { return ExportToXMLString(); }
            set { ImportFromXMLString(value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryTransformer" /> class.
        /// </summary>
        public QueryTransformer()
        {
            _updatableObject = new UpdatablePersistent(null);
            _updatableObject.Updated += UpdatableObject_Updated;

            _columns = new OutputColumnList(_updatableObject, this);

            _filters = new FilterConditionJunction(FilterConditionJunctionType.And);
            _filters.Parent = _updatableObject;

            _sortings = new SortedColumnList(_updatableObject);

            _aggregations = new SelectedColumnList(_updatableObject);
        }

        public QueryTransformer(IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            IsDisposing = true;

            if (Destroying != null)
                Destroying(this, EventArgs.Empty);

            QueryBuilder = null;
            SqlBuilder = null;

            Helpers.Free(ref _aggregations);
            Helpers.Free(ref _filters);
            Helpers.Free(ref _sortings);
            Helpers.Free(ref _updatableObject);
            Helpers.Free(ref _columns);

            FreeResultAST();

            base.Dispose(disposing);
        }

	    /// <summary>
	    /// Notifies the component that a change has occurred.
	    /// </summary>
	    private void NotifyUpdated()
	    {
	        _updatableObject.NotifyUpdated();
	    }

        public void BeginUpdate()
        {
            _updatableObject.BeginUpdate();
        }

        public void EndUpdate()
        {
            _updatableObject.EndUpdate();
        }

        /// <summary>
        /// Returns an instance of the <see cref="UpdateRegion"/> class that can be used with the "using" construction in C#.
        /// </summary>
        /// <returns>Returns an instance of the <see cref="UpdateRegion"/> class.</returns>
        public UpdateRegion GetUpdateRegion()
        {
            return new UpdateRegion(_updatableObject);
        }

        private string GetCondition()
        {
            return Filters.Condition;
        }

        /// <summary>
        /// Binds the collection of filter conditions to the currently bound QueryBuilder instance.
        /// </summary>
        /// <param name="condition">
        ///     The filters to bind.
        /// </param>
        private void BindFilters(FilterConditionJunction condition)
        {
            if (!IsQueryBuilderTransformable(QueryBuilder))
                return;

            for (int i = condition.Count - 1; (i >= 0); i--)
            {
                FilterCondition filter = condition[i];

                FilterColumnCondition column = filter as FilterColumnCondition;
                if (column != null)
                {
                    if (column.Column != null)
                    {
                        string statisticsColumnExpression = column.ColumnExpression;
                        bool found = true;
                            
                        // find a statistics column
                        foreach (OutputColumn c in Columns)
                        {
                            found = (statisticsColumnExpression != c.GetStatisticsColumnExpressionForFiltration());
                            if (!found)
                            {
                                column.Column = c;
                                break;
                            }
                        }

                        if (found)
                        {
                            condition.Delete(i);
                        }
                    }
                }
                else
                {
                    FilterConditionJunction junction = filter as FilterConditionJunction;
                    if (junction != null)
                    {
                        BindFilters(junction);
                        if (junction.Count == 0)
                        {
                            // remove the empty group
                            condition.Delete(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets additional filter to query.
        /// </summary>
        /// <param name="condition">Sets additional filter to query.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        ///   <list type="table">
        ///     <item><term>
        ///        <code>
        ///           queryTransformer1.SqlBuilder.SQL = "SELECT column1, column2 FROM table1"; 
        /// 
        ///           queryTransformer1.Where(new FilterColumnCondition(queryTransformer1.Columns[0], ComparisonOperator.Equal, 3)); 
        ///        </code>
        ///       </term></item>
        ///     <item><term>Synchronized SQL:</term></item>
        ///     <item><term>SELECT column1, column2 FROM table1 WHERE (column1 = 3)</term></item>
        ///   </list>
        /// </remarks>
        public QueryTransformer Where(FilterCondition condition)
        {
            Filters.Add(condition);
            return this;
        }

        /// <summary>
        /// Sets additional filter to query.
        /// </summary>
        /// <param name="condition">Sets additional filter to query.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        ///   <list type="table">
        ///     <item><term>
        ///        <code>
        ///           queryTransformer1.SqlBuilder.SQL = "SELECT column1, column2 FROM table1"; 
        /// 
        ///           queryTransformer1.Where("[column1] = 3"); 
        ///        </code>
        ///       </term></item>
        ///     <item><term>Synchronized SQL:</term></item>
        ///     <item><term>SELECT column1, column2 FROM table1 WHERE (column1 = 3)</term></item>
        ///   </list>
        /// </remarks>
        public QueryTransformer Where(string condition)
        {
            if (string.IsNullOrEmpty(condition))
                throw new ArgumentException(Resources.NotEmptyConditionExpression);

            using (SQLExpressionItem testExpr = QueryBuilder.SQLContext.ParseLogicalExpression(condition))
            {
                
            }

            Filters.Add(new FilterColumnCondition(null, condition));
            return this;
        }

        /// <summary>
        /// Binds the collection of sorting conditions to the currently bound QueryBuilder instance.
        /// </summary>
        private void BindSortings()
        {
            if (!IsQueryBuilderTransformable(QueryBuilder))
                return;

            for (int i = Sortings.Count - 1; (i >= 0); i--)
            {
                SortedColumn sort = Sortings[i];
                OutputColumn column = sort.Column;
                if (column != null)
                {
                    string statisticsColumnExpression = sort.statisticsExpression;
                    bool found = true;
                    
                    // find a statistics column
                    foreach (OutputColumn c in Columns)
                    {
                        found = (statisticsColumnExpression != c.GetStatisticsColumnExpressionForSorting());
                        if (!found)
                        {
                            sort.Column = c;
                            break;
                        }
                    }

                    if (found)
                    {
                        Sortings.Delete(i);
                    }
                }
            }
        }
	
        /// <summary>
        /// Adds sorted column to query.
        /// </summary>
        /// <param name="sorting">Indicates sorted column to add.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
    //	Sorting_by_object_sample
        public QueryTransformer OrderBy(SortedColumn sorting)
        {
            Sortings.Add(sorting);
            return this;
        }

        /// <summary>
        /// Adds sorted column to query.
        /// </summary>
        /// <param name="column"><see cref="OutputColumn"/> object to sort.</param>
        /// <param name="ascending">Sorting direction.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        /// <code>
        /// queryTransformer1.OrderBy(queryTransformer1.Columns[0]); 
        /// </code> is the same as
        /// <code>
        /// queryTransformer1.OrderBy(queryTransformer1.Columns[0].Asc()); 
        /// </code>
        /// </remarks>
    //	simple_sorting_sample
        public QueryTransformer OrderBy(OutputColumn column, bool ascending)
        {
            return OrderBy(ascending ? column.Asc() : column.Desc());
        }

        /// <summary>
        /// Adds sorted column to query.
        /// </summary>
        /// <param name="column"><see cref="OutputColumn"/> object to sort.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        /// <code>
        /// queryTransformer1.OrderBy(queryTransformer1.Columns[0]); 
        /// </code> is the same as
        /// <code>
        /// queryTransformer1.OrderBy(queryTransformer1.Columns[0].Asc()); 
        /// </code>
        /// </remarks>
    //	Simple_Sorting_Def_sample
        public QueryTransformer OrderBy(OutputColumn column)
        {
            return OrderBy(column, true);
        }

        /// <summary>
        /// Adds sorted column to query.
        /// </summary>
        /// <param name="expression">Sorting expression.</param>
        /// <param name="ascending">Sorting direction.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        /// <code>
	    /// queryTransformer1.OrderBy("[column1]"); 
        /// </code> is the same as
        /// <code>
	    /// queryTransformer1.OrderBy("[column1] ASC"); 
        /// </code>
        /// </remarks>
    //	Sorting_by_Expression_sample
        public QueryTransformer OrderBy(string expression, bool ascending)
        {            
            if (string.IsNullOrEmpty(expression))
                throw new ArgumentException(Resources.NotEmptyOrderExpression);

            using (SQLExpressionItem expressionItem = QueryBuilder.SQLContext.ParseExpression(expression))
            {
                
            }

            ItemSortType sortType = ascending ? ItemSortType.Asc : ItemSortType.Desc;
            return OrderBy(new SortedColumn(null, expression, sortType));
        }

        /// <summary>
        /// Adds sorted column to query.
        /// </summary>
        /// <param name="expression">Sorting expression.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        /// <code>
	    /// queryTransformer1.OrderBy("[column1]"); 
        /// </code> is the same as
        /// <code>
	    /// queryTransformer1.OrderBy("[column1] ASC"); 
        /// </code>
        /// </remarks>
    //	Simple_Sorting_by_Expression_sample
        public QueryTransformer OrderBy(string expression)
        {
            return OrderBy(expression, true);
        }

        /// <summary>
        /// Sets beginning row indice to build result set with.
        /// </summary>
        /// <remarks>
        ///   <list type="table">
        ///     <item><term>
        ///        <code>
        ///           queryTransformer1.SqlBuilder.SQL = "SELECT column1, column2 FROM table1"; 
        /// 
        ///           queryTransformer1.Skip("20"); 
        ///        </code>
        ///       </term></item>
        ///     <item><term>Synchronized SQL:</term></item>
        ///     <item><term>SELECT column1, column2 FROM table1 LIMIT ALL OFFSET 20</term></item>
        ///   </list>
        /// </remarks>
    //	Skip_sample
        public QueryTransformer Skip(string offset)
        {
            ResultOffset = offset;
            return this;
        }

        /// <summary>
        /// Sets maximum row count to build result set with.
        /// </summary>
        /// <remarks>
        ///   <list type="table">
        ///     <item><term>
        ///        <code>
        ///           queryTransformer1.SqlBuilder.SQL = "SELECT column1, column2 FROM table1"; 
        /// 
        ///           queryTransformer1.Take("20"); 
        ///        </code>
        ///       </term></item>
        ///     <item><term>Synchronized SQL:</term></item>
        ///     <item><term>SELECT column1, column2 FROM table1 LIMIT 20</term></item>
        ///   </list>
        /// </remarks>
    //	Take_sample
        public QueryTransformer Take(string count)
        {
            ResultCount = count;
            return this;
        }

        /// <summary>
        /// Adds a column to output.
        /// </summary>
        /// <param name="select">Column to add.</param>
        /// <param name="alias"> Alias of column, if SQL syntax allows aliases for column.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        ///   <list type="table">
        ///     <item><term>
        ///        <code>queryTransformer1.SqlBuilder.SQL = "SELECT column1 FROM table1"; </code>
        ///       </term></item>
        ///     <item><term>
        ///        <code>queryTransformer1.Select(queryTransformer1.Columns[1], "myalias"); </code>
        ///       </term></item>
        ///     <item><term>
        ///        Synchronized SQL:
        ///                 <code>SELECT column1, column2 AS myalias FROM table1 </code>
        ///       </term></item>
        ///   </list>
        /// </remarks>
    //	Select_sample
        public QueryTransformer Select(SelectedColumn select, string alias)
        {
            Aggregations.Add(select, alias);
            return this;
        }

        /// <summary>
        /// Adds a column to output.
        /// </summary>
        /// <param name="select">Column to add.</param>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        /// <remarks>
        ///   <list type="table">
        ///     <item><term>
        ///        <code>queryTransformer1.SqlBuilder.SQL = "SELECT column1 FROM table1"; </code>
        ///       </term></item>
        ///     <item><term>
        ///        <code>queryTransformer1.Select(queryTransformer1.Columns[1]); </code>
        ///       </term></item>
        ///     <item><term>
        ///        Synchronized SQL:
        ///                 <code>SELECT column1, column2 FROM table1 </code>
        ///       </term></item>
        ///   </list>
        /// </remarks>
    //	simple_select_sample
        public QueryTransformer Select(SelectedColumn select)
        {
            return Select(select, "");
        }

        /// <summary>
        /// Adds a column to output that calculates records count.
        /// </summary>
        /// <returns><see cref="QueryTransformer"/> object</returns>
    //	select_count_sample
        public QueryTransformer SelectRecordsCount(string alias)
        {
            Aggregations.Add(new SelectedColumn(null, "count(*)"), alias);
            return this;
        }

        /// <summary>
        /// Adds a column to output that calculates records count.
        /// </summary>
        /// <returns><see cref="QueryTransformer"/> object</returns>
        public QueryTransformer SelectRecordsCount()
        {
            return SelectRecordsCount("");
        }

        /// <summary>
        /// Link ast that will transform.
        /// </summary>
        protected void SetSourceAst(SQLSubSelectStatement value)
        {
            if (_sourceAst == value)
                return;

            using (GetUpdateRegion())
            {
                _sourceAst = value;
                Columns.RefreshColumns(QueryBuilder);

	            BindFilters(Filters);
                BindSortings();
	            NotifyUpdated();
            }
        }

	    /// <summary>
	    /// If already created, frees the resulting SQL AST.
	    /// </summary>
	    private void FreeResultAST()
	    {
            if (_resultAst == null)
                return;
            _resultAst.Dispose();
            _resultAst = null;
	    }

        /// <summary>
        /// Verifies whether the specified <see cref="QueryBuilder"/> has row offsetting or row counting.
        /// </summary>
        /// <param name="queryBuilder">
        ///   A <see cref="QueryBuilder"/> to check.
        /// </param>
        /// <returns>
        ///   <b>True</b> if the specified <see cref="QueryBuilder"/> has row offsetting or row counting, otherwise <b>false</b>.
        /// </returns>
        private bool HasOriginalLimits(QueryBuilder queryBuilder)
        {
	        string count, offset;
            if (!queryBuilder.SyntaxProvider.GetQueryLimits(queryBuilder.ResultQueryAST, out count, out offset))
                return false;

            return !string.IsNullOrEmpty(count) || !string.IsNullOrEmpty(offset);
        }

        private void ApplyWrapInSubQuery(QueryBuilder newQueryBuilder)
        {
	        bool isSubQueriesWithUnions = newQueryBuilder.Query.IsQueryWithUnions();
            bool moveOrderBy = isSubQueriesWithUnions || !HasOriginalLimits(newQueryBuilder);
            bool addTemporaryUnion = moveOrderBy && !newQueryBuilder.Query.IsQueryWithUnions();

            if (addTemporaryUnion)
                newQueryBuilder.Query.Add();

            SQLSubSelectStatement currentSelectStatement = newQueryBuilder.ResultQueryAST.Clone(newQueryBuilder.SQLContext);

            // Expand some constants like Access's '*' specifier
            newQueryBuilder.SQLContext.SyntaxProvider.ExpandQueryColumns(currentSelectStatement.FirstUnionSubQuery());

            // make sure we get an expanded SELECT * list
            currentSelectStatement.RestoreColumnPrefixRecursive(true);

            // wrap the original query in a SELECT * FROM (...) alias
            SQLSubSelectStatement subQuery = new SQLSubSelectStatement(newQueryBuilder.SQLContext);
            string sql;
            try
            {
                SQLSubQuerySelectExpression selectStatement = new SQLSubQuerySelectExpression(newQueryBuilder.SQLContext);
                subQuery.Add(selectStatement);
                
                // move WITH clause into the sub-query
                subQuery.WithClause = currentSelectStatement.WithClause;
                currentSelectStatement.WithClause = null;

                // SELECT *
                SQLSelectItems selectItems = new SQLSelectItems(newQueryBuilder.SQLContext);
                selectStatement.SelectItems = selectItems;
                selectItems.Add(new SQLSelectItemAllColumns(newQueryBuilder.SQLContext));

                // FROM
                SQLFromClause from = new SQLFromClause(newQueryBuilder.SQLContext);
                selectStatement.From = from;
                SQLFromQuery fromQuery = new SQLFromQuery(newQueryBuilder.SQLContext);
                from.Add(fromQuery);

                fromQuery.SubQuery = currentSelectStatement;
                fromQuery.Alias = new SQLAliasObjectAlias(newQueryBuilder.SQLContext);
                fromQuery.Alias.Alias = new AstTokenIdentifier(newQueryBuilder.SQLContext, "SubQuery");

                if (addTemporaryUnion)
                    currentSelectStatement.Delete(1);

                if (moveOrderBy && currentSelectStatement.OrderBy != null)
                {
                    // Move ORDER BY to the outer query
                    subQuery.OrderBy = currentSelectStatement.OrderBy;
                    List<SQLObjectColumn> referencedColumns = new List<SQLObjectColumn>();
                    subQuery.OrderBy.GetReferencedColumnsRecursive(referencedColumns);

                    foreach (SQLObjectColumn referencedColumn in referencedColumns)
                    {
                        // fixup ordering by criteria
                        while (referencedColumn.Count > 1)
                            referencedColumn.RemoveFirstPrefix();
                        referencedColumn.AddPrefix(new AstTokenIdentifier(newQueryBuilder.SQLContext, "SubQuery"));
                    }

                    // remove ORDER BY from the wrapped query
                    currentSelectStatement.OrderBy = null;
                }

                sql = subQuery.GetSQL(newQueryBuilder.SQLContext.SQLBuilderExpression);
            }
            finally
            {
                subQuery.Dispose();
            }

            newQueryBuilder.SQL = sql;
        }

        /// <summary>
        /// Applies the sorting conditions to the query.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A QueryBuilder object to transform.
        /// </param>
        /// <param name="wrappedInSubQuery">
        ///   IF TRUE, then wrapped in sub-Query
        /// </param>
        private void ApplySortings(QueryBuilder newQueryBuilder, bool wrappedInSubQuery)
        {
            UnionSubQuery selectStatement = newQueryBuilder.Query.FirstSelect();
            newQueryBuilder.BeginUpdate();
            try
            {
                // clear the original sorting
                for (int i = 0; i < selectStatement.QueryColumnList.Count; i++)
                    selectStatement.QueryColumnList[i].SortType = ItemSortType.None;

                for (int i = 0; i < Sortings.Count; i++)
                {
                    SortedColumn sorting = Sortings[i];
                    QueryColumnListItem columnItem;

                    if (wrappedInSubQuery)
                    {
                        using (SQLSelectItemExpression selectItem = new SQLSelectItemExpression(newQueryBuilder.SQLContext))
                        {
                            selectItem.Expression = newQueryBuilder.SQLContext.ParseExpression(sorting.Expression);

                            ArrayList referencedColumns = new ArrayList();
                            selectItem.GetReferencedColumnsRecursive(referencedColumns);
                            foreach (SQLObjectColumn referencedColumn in referencedColumns)
                            {
                                while (referencedColumn.Count > 1)
                                    referencedColumn.RemoveFirstPrefix();
                                referencedColumn.AddPrefix(new AstTokenIdentifier(newQueryBuilder.SQLContext, "SubQuery"));
                            }

                            columnItem = selectStatement.QueryColumnList.AddASTExpression(selectItem);
                        }
                    }
                    else if (string.IsNullOrEmpty(sorting.Expression))
                    {
                        if (sorting.Column.Column.QueryColumnListItem != null)
                        {
                            columnItem = selectStatement.QueryColumnList.AddExpression(sorting.Column.Column.QueryColumnListItem.ExpressionString);
                            columnItem.AggregateString = sorting.Column.Column.QueryColumnListItem.AggregateString;
                            columnItem.AliasString = sorting.Column.GetStatisticsColumnExpressionForSorting();
                        }
                        else
                        {
                            columnItem = selectStatement.QueryColumnList.AddExpression(sorting.Column.GetStatisticsColumnExpressionForSorting());
                        }
                    }
                    else
                    {
                        columnItem = selectStatement.QueryColumnList.AddExpression(sorting.Expression);
                    }

                    if (columnItem != null)
                        columnItem.SortType = sorting.SortType;
                }
            }
            finally
            {
                newQueryBuilder.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the filter conditions to the WHERE clause of the query.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A QueryBuilder object to transform.
        /// </param>
        /// <param name="wrappedInSubQuery">
        ///   IF TRUE, then wrapped in sub-Query
        /// </param>
        private void ApplyFilters(QueryBuilder newQueryBuilder, bool wrappedInSubQuery)
        {
            string sql = GetCondition();
            SQLExpressionItem filterExpression = newQueryBuilder.SQLContext.ParseLogicalExpression(sql);

            if (wrappedInSubQuery)
            {
                // Synchronize the original condition to a subquery column
                ArrayList referencedColumns = new ArrayList();
                filterExpression.GetReferencedColumnsRecursive(referencedColumns);
                foreach (SQLObjectColumn referencedColumn in referencedColumns)
                {
                    // Fixup the "SubQuery" prefix.
                    while (referencedColumn.Count > 1)
                        referencedColumn.RemoveFirstPrefix();
                    referencedColumn.AddPrefix(new AstTokenIdentifier(newQueryBuilder.SQLContext, "SubQuery"));
                }
            }

            UnionSubQuery selectStatement = newQueryBuilder.Query.FirstSelect();

            // Add WHERE clause to the result query
            SQLExpressionItem sourceCondition = selectStatement.QueryColumnList.GetConditionTree(new ConditionType[] { ConditionType.Where });
            if (sourceCondition != null)
            {
                sourceCondition.RestoreColumnPrefixRecursive(true);
                // simplify (a) -> a if required
                while ((sourceCondition is SQLExpressionLogicalCollection) && (((SQLExpressionLogicalCollection) sourceCondition).Count == 1))
                {
                    using (SQLExpressionLogicalCollection sourceConditionCollection = ((SQLExpressionLogicalCollection)sourceCondition))
                    {
                        // a collection that will be freed
                        sourceCondition = sourceConditionCollection.Extract(0);
                    }
                }
            }

            // Combine original WHERE and synchronized expressions
            SQLExpressionAnd combinedWhere = new SQLExpressionAnd(newQueryBuilder.SQLContext);
            if (sourceCondition != null)
                combinedWhere.Add(sourceCondition);
            combinedWhere.Add(filterExpression);

            // Synchronization: analyze all unprepared columns
            ArrayList outputColumnsForPrepare = new ArrayList();
            ArrayList outputColumnsForFixup = new ArrayList();
            selectStatement.GatherPrepareAndFixupContext(outputColumnsForPrepare, outputColumnsForFixup, true);
            combinedWhere.PrepareAndFixupRecursive(outputColumnsForPrepare, outputColumnsForFixup, true);
            
            newQueryBuilder.BeginUpdate();
            try
            {
                // clear the result query conditions
                for (int i = 0; i < selectStatement.QueryColumnList.Count; i++)
                {
                    QueryColumnListItem columnItem2 = selectStatement.QueryColumnList[i];
                    if (columnItem2.ConditionType == ConditionType.Where)
                    {
                        // clear all conditions on every column
                        for (int j = 0; j < columnItem2.ConditionCount; j++)
                            columnItem2.ConditionStrings[j] = "";
                    }
                }

                // save all conditions to the result query
                selectStatement.QueryColumnList.LoadConditionFromAST(combinedWhere, ConditionType.Where);
            }
            finally
            {
                newQueryBuilder.EndUpdate();
            }
        }

        /// <summary>
        /// Processes the LIMIT..OFFSET expression.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A new <see cref="QueryBuilder"/> to process.
        /// </param>
        private void ApplyLimit(QueryBuilder newQueryBuilder)
        {
            // Apply PaginationExpression
            if (newQueryBuilder.SyntaxProvider.IsSupportLimitOffset() ||
                newQueryBuilder.SyntaxProvider.IsSupportLimitCount())
            {
                newQueryBuilder.BeginUpdate();
                try
                {
                    using (SQLSubSelectStatement newResult = newQueryBuilder.SyntaxProvider.TransformQueryLimits(newQueryBuilder.ResultQueryAST, ResultOffset, ResultCount))
                    {
                        string s = newResult.GetSQL(newQueryBuilder.SQLContext.SQLBuilderExpression);
                        newQueryBuilder.SQL = s;
                    }
                }
                finally
                {
                    newQueryBuilder.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Replaces the output columns of the query with the aggregate expressions.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A new <see cref="QueryBuilder"/> to process.
        /// </param>
        private void ApplyAggregations(QueryBuilder newQueryBuilder)
        {
            QueryColumnList columnList = newQueryBuilder.Query.FirstSelect().QueryColumnList;
            newQueryBuilder.BeginUpdate();
            try
            {
                for (int i = 0; i < columnList.Count; i++)
                    columnList[i].Select = false;

                for (int i = 0; i < Aggregations.Count; i++)
                {
                    SelectedColumn aggregation = Aggregations[i];
                    string alias = Aggregations.GetAlias(i);
                    QueryColumnListItem columnItem = columnList.AddExpression(aggregation.Expression);
                    columnItem.Select = true;
                    if (!string.IsNullOrEmpty(alias) && columnItem.IsSupportsAlias())
                        columnItem.AliasString = alias;
                }
            }
            finally
            {
                newQueryBuilder.EndUpdate();
            }
        }

        /// <summary>
        /// Removes the sorting from all columns of the query.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A new <see cref="QueryBuilder"/> to process.
        /// </param>
        private void ClearSortings(QueryBuilder newQueryBuilder)
        {
            QueryColumnList columnList = newQueryBuilder.Query.FirstSelect().QueryColumnList;
            newQueryBuilder.BeginUpdate();
            try
            {
                for (int i = 0; i < columnList.Count; i++)
                    columnList[i].SortType = ItemSortType.None;
            }
            finally
            {
                newQueryBuilder.EndUpdate();
            }
        }

        /// <summary>
        /// Applies the ALL or DISTINCT select mode to the query.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A new <see cref="QueryBuilder"/> to process.
        /// </param>
        private void ApplySelectMode(QueryBuilder newQueryBuilder)
        {
            if (SelectMode == QueryTransformerSelectMode.Default)
                return;

            UnionSubQuery selectStatement = newQueryBuilder.Query.FirstSelect();
            using (GetUpdateRegion())
            {
                Helpers.Free(ref selectStatement.QueryAST.SelectMode);
                switch (SelectMode)
                {
                    case QueryTransformerSelectMode.All:
                        selectStatement.QueryAST.SelectMode = new SQLSubQuerySelectModeAll(newQueryBuilder.SQLContext);
                        break;
                    case QueryTransformerSelectMode.Distinct:
                        selectStatement.QueryAST.SelectMode = new SQLSubQuerySelectModeDistinct(newQueryBuilder.SQLContext);
                        break;
                }
                selectStatement.NotifySQLUpdated();
            }
        }

        /// <summary>
        /// Checks whether all output columns are visible.
        /// </summary>
        /// <returns>
        ///   <b>True</b>, if all output columns are visible, otherwise <b>False</b>.
        /// </returns>
        private bool AreAllColumnsVisible()
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                if (!Columns[i].Visible)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the visible output columns to the SELECT list.
        /// </summary>
        /// <param name="newQueryBuilder">
        ///   A new <see cref="QueryBuilder"/> to process.
        /// </param>
        private void ApplySelect(QueryBuilder newQueryBuilder)
        {
            QueryColumnList columnList = newQueryBuilder.Query.FirstSelect().QueryColumnList;
            newQueryBuilder.BeginUpdate();
            try
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (!Columns[i].Visible)
                        continue;
                    columnList.AddExpression(Columns[i].GetColumnAliasOrName()).Select = true;
                }
            }
            finally
            {
                newQueryBuilder.EndUpdate();
            }
        }

        /// <summary>
        /// Processes the statistics columns.
        /// </summary>
        /// <param name="byColumnExpressionForAlwaysIncludingToQuery">
        ///   A filter condition to check.
        /// </param>
        /// <returns>
        ///   <b>True</b>, if the condition refers to a column with an aggregate or analytic expression, otherwise <b>False</b>.
        /// </returns>
        private bool IsStatisticsColumns(FilterCondition byColumnExpressionForAlwaysIncludingToQuery)
        {
            FilterConditionJunction filterConditionJunction = byColumnExpressionForAlwaysIncludingToQuery as FilterConditionJunction;
            if (filterConditionJunction != null)
            {
                foreach (FilterCondition cond in filterConditionJunction)
                {
                    if (IsStatisticsColumns(cond))
                        return true;
                }
                return false;
            }

            FilterColumnCondition filterColumnCondition = byColumnExpressionForAlwaysIncludingToQuery as FilterColumnCondition;
            if (filterColumnCondition != null && filterColumnCondition.Column != null)
            {
                OutputColumn column = filterColumnCondition.Column;
                return column.HasAggregateOrAnalyticExpression();
            }

            return false;
        }

        /// <summary>
        /// Checks whether the statistics columns are required.
        /// </summary>
        /// <returns>
        ///   <b>True</b>, if the filters refer to a column with an aggregate or analytic expression, otherwise <b>False</b>.
        /// </returns>
        private bool IsStatisticsColumns()
        {
            return IsStatisticsColumns(Filters);
        }

        /// <summary>
        /// Checks whether the wrapping of a given <see cref="QueryBuilder"/> in a subquery is required.
        /// </summary>
        /// <returns>
        ///   <b>True</b>, if a given <see cref="QueryBuilder"/> must be wrapped in a subquery, otherwise <b>False</b>.
        /// </returns>
        private bool IsResultQuerySubQuery()
        {
            if (QueryBuilder == null)
                return false;

            if (AlwaysWrapInSubQuery)
                return true;

            if (QueryBuilder.Query.IsQueryWithUnions() || HasOriginalLimits(QueryBuilder))
                return true;

            // hidden columns require wrapping the query in a subquery
            if (AreAllColumnsVisible())
                return IsStatisticsColumns();

            return true;
        }

        /// <summary>
        /// Indicates whether the resulting query is wrapped in a subquery.
        /// </summary>
        public bool IsResultQueryWrapped
        {
            get { return IsResultQuerySubQuery(); }
        }

        private void UpdateResultAst()
        {
            if (IsQueryBuilderTransformable(QueryBuilder))
            {
                using (QueryBuilder newQueryBuilder = new QueryBuilder(true))
                {
                    newQueryBuilder.SyntaxProvider = QueryBuilder.SyntaxProvider;
                    newQueryBuilder.MetadataLoadingOptions.DisableAutomaticMetadataLoading = true;
                    newQueryBuilder.BehaviorOptions.AllowSleepMode = false;
                    newQueryBuilder.MetadataContainer.Assign(QueryBuilder.MetadataContainer);
                    newQueryBuilder.OfflineMode = true;

                    // setup query
                    try
                    {
                        newQueryBuilder.BeginUpdate();
                        try
                        {
                            newQueryBuilder.SQL = QueryBuilder.SQL;
                            // A generated alias goes only to the columns the wrapping query can't name otherwise: expressions
                            // without an alias. Columns and aliased expressions keep their names, which the wrapping query
                            // and the caller's filters, orderings and selections use.
                            if (IsResultQueryWrapped || Aggregations.Count > 0)
                                foreach (QueryColumnListItem columnItem in newQueryBuilder.Query.FirstSelect().QueryColumnList)
                                    columnItem.subqueryRefreshPending = string.IsNullOrEmpty(columnItem.AliasString)
                                        && columnItem.Expression is SQLExpressionItem
                                        && !(columnItem.Expression is SQLExpressionColumn);
                        }
                        finally
                        {
                            newQueryBuilder.EndUpdate();
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    bool isQuerySubQuery = IsResultQueryWrapped;
                    if (isQuerySubQuery)
                        ApplyWrapInSubQuery(newQueryBuilder);

                    if (Filters.Count > 0)
                        ApplyFilters(newQueryBuilder, isQuerySubQuery);

                    if (SelectMode != QueryTransformerSelectMode.Default)
                        ApplySelectMode(newQueryBuilder);

                    if (Sortings.Count > 0)
                        ApplySortings(newQueryBuilder, isQuerySubQuery);

                    if (!string.IsNullOrEmpty(ResultOffset) || !string.IsNullOrEmpty(ResultCount))
                        ApplyLimit(newQueryBuilder);

                    if (!AreAllColumnsVisible())
                        ApplySelect(newQueryBuilder);

                    if (Aggregations.Count > 0)
                    {
                        // wrap because of GROUP BY constraints in SELECT expr clause
                        ApplyWrapInSubQuery(newQueryBuilder);

                        ClearSortings(newQueryBuilder);
                        ApplyAggregations(newQueryBuilder);
                    }

                    // Copy result ast, not all SQL
                    _resultAst = newQueryBuilder.ResultQueryAST.Clone(QueryBuilder.SQLContext);
                    ArrayList outputColumnsForPrepare = new ArrayList();
                    ArrayList outputColumnsForFixup = new ArrayList();

                    // Restore Column Prefix and Prepare
                    _resultAst.RestoreColumnPrefixRecursive(true);
                    _resultAst.PrepareAndFixupRecursive(outputColumnsForPrepare, outputColumnsForFixup, true);
                }
            }
        }

        private void UpdatableObject_Updated(object sender, EventArgs e)
        {
            FreeResultAST();

            if (SqlUpdated == null || IsDisposing)
                return;
            SqlUpdated(this, EventArgs.Empty);
        }

        internal void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("QueryTransformer");
            writer.WriteAttributeString(Resources.SchemaAttributePrefix, Resources.SchemaAttributeLocalName, null, Resources.SchemaNamespace);
            writer.WriteAttributeString(Resources.SchemaLocationAttribute, Resources.SchemaNamespace, Resources.SchemaLocation);

            if (Filters.Count > 0)
            {
                writer.WriteStartElement("Filters");
                foreach(FilterCondition cond in Filters)
                    cond.WriteXMLNode(writer);
                writer.WriteEndElement();
            }

            if (Sortings.Count > 0)
                Sortings.WriteXml(writer);

            if (Aggregations.Count > 0)
                Aggregations.WriteXml(writer);

            if (!string.IsNullOrEmpty(ResultOffset))
            {
                writer.WriteStartElement("ResultOffset");
                writer.WriteValue(ResultOffset);
                writer.WriteEndElement();
            }

            if (!string.IsNullOrEmpty(ResultCount))
            {
                writer.WriteStartElement("ResultCount");
                writer.WriteValue(ResultCount);
                writer.WriteEndElement();
            }

            if (SelectMode != QueryTransformerSelectMode.Default)
            {
                writer.WriteStartElement("SelectMode");
                writer.WriteValue(SelectMode.ToString());
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        internal void ReadXml(XmlReader reader)
        {
            using (GetUpdateRegion())
            {
                while (reader.Read())
                {
                    if (!reader.IsStartElement() || reader.LocalName != "QueryTransformer")
                        continue;

                    int depth = reader.Depth;

                    while (reader.Read() && reader.Depth > depth)
                    {
                        if (reader.IsStartElement())
                        {
                            switch (reader.LocalName)
                            {
                                case "Filters":
                                    Filters.ReadXMLNode(this, reader);
                                    break;
                                // the lists write themselves as SortedColumns / SelectedColumns (older files: Sortings / Aggregations)
                                case "SortedColumns":
                                case "Sortings":
                                    Sortings.ReadXml(this, reader);
                                    break;
                                case "SelectedColumns":
                                case "Aggregations":
                                    Aggregations.ReadXml(this, reader);
                                    break;
                                case "ResultOffset":
                                    ResultOffset = reader.ReadString();
                                    break;
                                case "ResultCount":
                                    ResultCount = reader.ReadString();
                                    break;
                                case "SelectMode":
                                    SelectMode = (QueryTransformerSelectMode)Enum.Parse(typeof(QueryTransformerSelectMode), reader.ReadString());
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports query transformer XML to the specified file.
        /// </summary>
        /// <param name="fileName">File name.</param>
	    public void ExportToXML(string fileName)
        {
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    ExportToXML(fileStream);
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Exports query transformer XML to the specified stream.
        /// </summary>
        /// <param name="stream">Export target stream.</param>
        public void ExportToXML(Stream stream)
        {
            XmlWriter xmlWriter = null;
            try
            {
                XmlWriterSettings writerSettings = new XmlWriterSettings { Indent = true, IndentChars = "  " };
                xmlWriter = XmlWriter.Create(stream, writerSettings);
                WriteXml(xmlWriter);
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(Resources.QueryTransformerXmlExportError, ex);
            }
            finally
            {
                if (xmlWriter != null)
                {
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }
        }

        /// <summary>
        /// Exports query transformer XML to specified string value.
        /// </summary>
        /// <returns>XML stream</returns>
        private string ExportToXMLString()
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    ExportToXML(ms);
                    ms.Position = 0;

                    using (StreamReader sr = new StreamReader(ms))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Imports query transformer XML from the specified file.
        /// </summary>
        /// <param name="fileName">Path to file</param>
        public void ImportFromXML(string fileName)
        {
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    ImportFromXML(fileStream);
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Imports query transformer XML from the specified stream.
        /// </summary>
        /// <param name="stream">Import source stream</param>
        public void ImportFromXML(Stream stream)
        {
            BeginUpdate();
            try
            {
                // clear state
                Filters.Clear();
                Sortings.Clear();
                Aggregations.Clear();
                ResultOffset = string.Empty;
                ResultCount = string.Empty;
                SelectMode = QueryTransformerSelectMode.Default;

                // Update the whole component
                XmlReader xmlReader = null;
                try
                {
                    xmlReader = XmlReader.Create(stream);
                    ReadXml(xmlReader);

                    // Update query to sync with applied changes
                    NotifyUpdated();
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException(Resources.QueryTransformerXmlImportError, ex);
                }
                finally
                {
                    if (xmlReader != null)
                        xmlReader.Close();
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Imports query transformer XML from the specified string value.
        /// </summary>
        /// <param name="xmlStr">Query transformer XML string value</param>
        private void ImportFromXMLString(string xmlStr)
        {
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlStr)))
                ImportFromXML(ms);
        }

        /// <summary>
        /// Gets or sets value in query output indicates that query is always wrapped in "SELECT * FROM (query without LIMIT)" statement.
        /// </summary>
        public bool AlwaysWrapInSubQuery
        {
            get
            {
                return _alwaysWrapInSubQuery;
            }
            set
            {
                if (value == _alwaysWrapInSubQuery)
                    return;

                using (GetUpdateRegion())
                {
                    _alwaysWrapInSubQuery = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Checks whether the specified <see cref="QueryBuilder"/> transformable.
        /// </summary>
        /// <param name="queryBuilder">A <see cref="QueryBuilder"/> to check.</param>
        /// <returns><b>True</b>, if the specified <see cref="QueryBuilder" /> is transformable, otherwise <b>false</b>.</returns>
        public static bool IsQueryBuilderTransformable(QueryBuilder queryBuilder)
        {
            if (queryBuilder != null)
            {
                return !queryBuilder.SleepMode && queryBuilder.SyntaxProvider != null && !queryBuilder.SyntaxProvider.IsQueryWithIntoClause(queryBuilder.ResultQueryAST);
            }
            return false;
        }
	}
}
