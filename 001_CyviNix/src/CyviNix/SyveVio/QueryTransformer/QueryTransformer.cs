using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// A lightweight utility that builds a derived query from the SQL of a bound QueryBuilder. It adds filters, sortings, limits,
	/// a select mode, column visibility and aggregations to the source query, wrapping it into a sub-query where needed.
	/// A QueryBuilder or SQLBuilder object must first be bound to the QueryTransformer.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(QueryTransformer), "QueryTransformer.QueryTransformer.bmp")]
	public class QueryTransformer : Component
	{
		/// <summary>
		/// IUpdatable This component can be updated.
		/// </summary>
		private UpdatablePersistent updatable = null;

		/// <summary>
		/// disposing This component is releasing
		/// </summary>
		private bool isDisposing = false;

		/// <summary>
		/// privateQueryBuilder Binded QueryBuilder
		/// </summary>
		private QueryBuilder boundQueryBuilder = null;

		/// <summary>
		/// privateSQLBuilder Binded SQLBuilder
		/// </summary>
		private BaseSQLBuilder boundSqlBuilder = null;

		/// <summary>
		/// output This query allowed output columns.
		/// </summary>
		private OutputColumnList columns = null;

		/// <summary>
		/// Filters This query filter conditions.
		/// </summary>
		private FilterConditionJunction filters = null;

		/// <summary>
		/// Sortings This query sorting conditions.
		/// </summary>
		private SortedColumnList sortings = null;

		/// <summary>
		/// ResultOffset Parameters or values of Offset for the resulting query. Depends on SQL Dialect.
		/// </summary>
		private string resultOffset;

		/// <summary>
		/// ResultCount Parameters or value Count for resulting query. Depends on SQL dialect.
		/// </summary>
		private string resultCount;

		/// <summary>
		/// Aggregations This query aggregates input columns.
		/// </summary>
		private SelectedColumnList aggregations = null;

		/// <summary>
		/// Source query.
		/// </summary>
		private SQLSubSelectStatement sourceAst = null;

		/// <summary>
		/// ResultAst Result query.
		/// </summary>
		private SQLSubSelectStatement resultAst = null;

		/// <summary>
		/// selectMode
		/// </summary>
		private QueryTransformerSelectMode selectMode = QueryTransformerSelectMode.Default;

		/// <summary>
		/// Destroying This component is completely destroyed.
		/// </summary>
		public event EventHandler Destroying;

		/// <summary>
		/// SqlUpdated Event which occur when SQL Updated.
		/// </summary>
		public event EventHandler SqlUpdated;

		/// <summary>
		/// IsUpdating This component is updating.
		/// </summary>
		[Browsable(false)]
		public bool IsUpdating
		{
			get
			{
				return updatable.IsUpdating;
			}
		}

		/// <summary>
		/// IsDisposing This component is releasing.
		/// </summary>
		[Browsable(false)]
		public bool IsDisposing
		{
			get
			{
				return this.isDisposing || updatable.IsDisposing;
			}
			protected set
			{
				this.isDisposing = value;
			}
		}

		/// <summary>
		/// QueryBuilder Binded QueryBuilder.
		/// </summary>
		[Browsable(true)]
		public QueryBuilder QueryBuilder
		{
			get
			{
				return this.boundQueryBuilder;
			}
			set
			{
				if (this.boundQueryBuilder != value)
				{
					BeginUpdate();
					try
					{
						if (this.boundQueryBuilder != null)
						{
							this.boundQueryBuilder.Destroying -= new EventHandler(OnQueryBuilderDestroying);
							boundQueryBuilder.SQLContext.SyntaxProviderChanged -= new EventHandler(OnSyntaxProviderChanged);
							this.boundQueryBuilder.SQLUpdated -= new EventHandler(OnQueryBuilderSqlUpdated);
							this.SetSourceAst(null);
						}
						this.boundQueryBuilder = value;
						this.NotifyUpdated();
						if (this.boundQueryBuilder != null)
						{
							this.boundQueryBuilder.SQLUpdated += new EventHandler(OnQueryBuilderSqlUpdated);
							boundQueryBuilder.SQLContext.SyntaxProviderChanged += new EventHandler(OnSyntaxProviderChanged);
							this.boundQueryBuilder.Destroying += new EventHandler(OnQueryBuilderDestroying);
							this.SetSourceAst(this.boundQueryBuilder.ResultQueryAST);
						}
					}
					finally
					{
						EndUpdate();
					}
				}
			}
		}

		private void OnQueryBuilderDestroying(object sender, EventArgs e)
		{
			this.QueryBuilder = null;
		}

		private void OnSyntaxProviderChanged(object sender, EventArgs e)
		{
			BeginUpdate();
			try
			{
				NotifyUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		private void OnQueryBuilderSqlUpdated(object sender, EventArgs e)
		{
			this.SetSourceAst(this.QueryBuilder.ResultQueryAST);
		}

		/// <summary>
		/// SqlBuilder Sql Builder.
		/// </summary>
		[Browsable(true)]
		public BaseSQLBuilder SqlBuilder
		{
			get
			{
				return this.boundSqlBuilder;
			}
			set
			{
				if (this.boundSqlBuilder != value)
				{
					BeginUpdate();
					try
					{
						if (this.boundSqlBuilder != null)
						{
							this.boundSqlBuilder.SQLBuilder.Updated -= new EventHandler(OnSqlBuilderUpdated);
							this.boundSqlBuilder.SQLBuilder.Destroying -= new EventHandler(OnSqlBuilderDestroying);
						}
						this.boundSqlBuilder = value;
						NotifyUpdated();
						if (this.boundSqlBuilder != null)
						{
							this.boundSqlBuilder.SQLBuilder.Updated += new EventHandler(OnSqlBuilderUpdated);
							this.boundSqlBuilder.SQLBuilder.Destroying += new EventHandler(OnSqlBuilderDestroying);
						}
					}
					finally
					{
						EndUpdate();
					}
				}
			}
		}

		private void OnSqlBuilderUpdated(object sender, EventArgs e)
		{
			BeginUpdate();
			try
			{
				NotifyUpdated();
			}
			finally
			{
				EndUpdate();
			}
		}

		private void OnSqlBuilderDestroying(object sender, EventArgs e)
		{
			this.SqlBuilder = null;
		}

		/// <summary>
		/// Columns This query allowed output columns.
		/// </summary>
		[Browsable(false)]
		public OutputColumnList Columns
		{
			get
			{
				return this.columns;
			}
		}

		/// <summary>
		/// Filters This query filter conditions.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public FilterConditionJunction Filters
		{
			get
			{
				return this.filters;
			}
			set
			{
				if (this.filters != value)
				{
					this.filters.Assign(value);
				}
			}
		}

		/// <summary>
		/// Sortings This query sorting conditions.
		/// </summary>
		[Browsable(false)]
		public SortedColumnList Sortings
		{
			get
			{
				return this.sortings;
			}
			set
			{
				if (this.sortings != value)
				{
					this.sortings.Assign(value);
				}
			}
		}

		/// <summary>
		/// IsSupportLimitOffset This query is query belongs to the type supporting Offset.
		/// </summary>
		[Browsable(false)]
		public bool IsSupportLimitOffset
		{
			get
			{
				if (this.QueryBuilder != null && this.QueryBuilder.SQLContext != null && this.QueryBuilder.SQLContext.SyntaxProvider != null)
				{
					return this.QueryBuilder.SQLContext.SyntaxProvider.IsSupportLimitOffset();
				}
				return false;
			}
		}

		/// <summary>
		/// IsSupportLimitCount This query is query belongs to the type supporting Count.
		/// </summary>
		[Browsable(false)]
		public bool IsSupportLimitCount
		{
			get
			{
				if (this.QueryBuilder != null && this.QueryBuilder.SQLContext != null && this.QueryBuilder.SQLContext.SyntaxProvider != null)
				{
					return this.QueryBuilder.SQLContext.SyntaxProvider.IsSupportLimitCount();
				}
				return false;
			}
		}

		/// <summary>
		/// ResultOffset Parameters or values Offset for resulting query. Depends on SQL dialect.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string ResultOffset
		{
			get
			{
				return this.resultOffset;
			}
			set
			{
				if (this.resultOffset != value)
				{
					this.BeginUpdate();
					try
					{
						this.resultOffset = value;
						this.NotifyUpdated();
					}
					finally
					{
						this.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// ResultCount Parameters or value Count for the resulting query. Depends on SQL dialect.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string ResultCount
		{
			get
			{
				return this.resultCount;
			}
			set
			{
				if (this.resultCount != value)
				{
					BeginUpdate();
					try
					{
						this.resultCount = value;
						NotifyUpdated();
					}
					finally
					{
						EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// Aggregations This query aggregates input columns.
		/// </summary>
		[Browsable(false)]
		public SelectedColumnList Aggregations
		{
			get
			{
				return this.aggregations;
			}
			set
			{
				if (this.aggregations != value)
				{
					this.aggregations.Assign(value);
				}
			}
		}

		/// <summary>
		/// ResultAst Result query.
		/// </summary>
		[Browsable(false)]
		public SQLSubSelectStatement ResultAst
		{
			get
			{
				if (this.resultAst == null)
				{
					this.BuildResultAst();
				}
				return this.resultAst;
			}
		}

		/// <summary>
		/// Sql This query SQL.
		/// </summary>
		[Browsable(false)]
		public string Sql
		{
			get
			{
				if (this.ResultAst != null && !Helpers.IsSubQueryEmpty(this.ResultAst))
				{
					if (this.SqlBuilder != null)
					{
						return this.ResultAst.SimpleSQL(this.SqlBuilder.SQLBuilder);
					}
					return this.ResultAst.SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderExpressionForServer);
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// SelectMode Select mode.
		/// </summary>
		public QueryTransformerSelectMode SelectMode
		{
			get
			{
				return this.selectMode;
			}
			set
			{
				if (this.selectMode != value)
				{
					BeginUpdate();
					try
					{
						this.selectMode = value;
						NotifyUpdated();
					}
					finally
					{
						EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// QueryTransformer Constructor.
		/// </summary>
		public QueryTransformer()
		{
			this.updatable = new UpdatablePersistent((UpdatablePersistent) null);
			this.updatable.Updated += new EventHandler(OnUpdated);
			this.columns = new OutputColumnList();
			this.filters = new FilterConditionJunction(FilterConditionJunctionType.And);
			this.filters.Parent = this.updatable;
			this.sortings = new SortedColumnList(this.updatable);
			this.aggregations = new SelectedColumnList(this.updatable);
		}

		/// <summary>
		/// QueryTransformer Constructor.
		/// </summary>
		/// <param name="container">IContainer</param>
		public QueryTransformer(IContainer container)
			: this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Releasing.
		/// </summary>
		/// <param name="disposing">Disposing</param>
		protected override void Dispose(bool disposing)
		{
			this.isDisposing = true;
			if (this.Destroying != null)
			{
				this.Destroying(this, EventArgs.Empty);
			}
			this.QueryBuilder = null;
			this.SqlBuilder = null;
			Helpers.Free<SelectedColumnList>(ref this.aggregations);
			Helpers.Free<FilterConditionJunction>(ref this.filters);
			Helpers.Free<SortedColumnList>(ref this.sortings);
			Helpers.Free<UpdatablePersistent>(ref this.updatable);
			Helpers.Free<OutputColumnList>(ref this.columns);
			this.FreeResultAst();
			base.Dispose(disposing);
		}

		/// <summary>
		/// NotifyUpdated Send notify this component about update.
		/// </summary>
		private void NotifyUpdated()
		{
			this.updatable.NotifyUpdated();
		}

		/// <summary>
		/// BeginUpdate Begins the updating.
		/// </summary>
		public void BeginUpdate()
		{
			this.updatable.BeginUpdate();
		}

		/// <summary>
		/// EndUpdate Terminates the updating.
		/// </summary>
		public void EndUpdate()
		{
			this.updatable.EndUpdate();
		}

		/// <summary>
		/// GetFilterByCondition This query Filters.
		/// </summary>
		/// <returns></returns>
		private string GetFilterCondition()
		{
			return this.Filters.Condition;
		}

		private void RebindFilters(FilterConditionJunction junction, IList oldColumns)
		{
			for (int index1 = junction.Count - 1; index1 >= 0; --index1)
			{
				FilterCondition filterCondition = junction[index1];
				FilterColumnCondition filterColumnCondition = filterCondition as FilterColumnCondition;
				if (filterColumnCondition != null)
				{
					OutputColumn column = filterColumnCondition.Column;
					if (column != null)
					{
						string statisticsColumnExpressionForFiltration = filterColumnCondition.ColumnExpression;
						bool flag = true;
						for (int index2 = 0; index2 < this.Columns.Count; ++index2)
						{
							flag = (statisticsColumnExpressionForFiltration != this.Columns[index2].GetStatisticsColumnExpressionForFiltration());
							if (!flag)
							{
								filterColumnCondition.Column = this.Columns[index2];
								break;
							}
						}
						if (flag)
							junction.Delete(index1);
					}
				}
				else if (filterCondition is FilterConditionJunction)
				{
					this.RebindFilters((FilterConditionJunction)filterCondition, oldColumns);
					if (((FilterConditionJunction)filterCondition).Count == 0)
						junction.Delete(index1);
				}
			}
		}

		/// <summary>
		/// Where Constructs a query that provides <see cref="FilterCondition"/> filters. Condition should be specified in the SyveVio's filters syntax that is similar to SQL's conditional expression excluding the sub-queries. Because the objects in filter conditions are being resolved by aliases, in the SyveVio syntax such an object is a valid alias in selected columns in the <see cref="QueryBuilder"/>'s currently active UnionSubQuery object, or a valid reference to a column.
		/// </summary>
		/// <param name="condition">FilterCondition Condition.</param>
		/// <returns>a query that provides Filters.</returns>
		public QueryTransformer Where(FilterCondition condition)
		{
			this.Filters.Add(condition);
			return this;
		}

		/// <summary>
		/// Where Constructs a query that provides a filters. Condition should be specified in the SyveVio's filters syntax that is similar to SQL's conditional expression excluding the sub-queries. Because the objects in filter conditions are being resolved by aliases, in the SyveVio syntax such an object is a valid alias in selected columns in the <see cref="QueryBuilder"/>'s currently active UnionSubQuery object, or a valid reference to a column.
		/// </summary>
		/// <param name="condition">condition.</param>
		/// <returns>a query that provides Filters</returns>
		public QueryTransformer Where(string condition)
		{
			this.Filters.Add(new FilterColumnCondition((OutputColumn) null, condition));
			return this;
		}

		private void RebindSortings(IList oldColumns)
		{
			for (int index1 = this.Sortings.Count - 1; index1 >= 0; --index1)
			{
				SortedColumn sortedColumn = this.Sortings[index1];
				OutputColumn column = sortedColumn.Column;
				if (column != null)
				{
					string sortingColumnExpression = sortedColumn.statisticsExpression;
					bool flag = true;
					for (int index2 = 0; index2 < this.Columns.Count; ++index2)
					{
						flag = (sortingColumnExpression != this.Columns[index2].GetStatisticsColumnExpressionForSorting());
						if (!flag)
						{
							sortedColumn.Column = this.Columns[index2];
							break;
						}
					}
					if (flag)
						this.Sortings.Delete(index1);
				}
			}
		}

		/// <summary>
		/// OrderBy This query adds sorting.
		/// </summary>
		/// <param name="sorting">SortedColumn Object that defines the condition of sorting columns and methods of sorting columns of the query.</param>
		/// <returns>This query sorting.</returns>
		public QueryTransformer OrderBy(SortedColumn sorting)
		{
			this.Sortings.Add(sorting);
			return this;
		}

		/// <summary>
		/// OrderBy This query adds  sorting.
		/// </summary>
		/// <param name="column">OutputColumn Object for sorting.</param>
		/// <param name="ascending">bool True if its ascending, false if its descending.</param>
		/// <returns>This query sorting.</returns>
		public QueryTransformer OrderBy(OutputColumn column, bool ascending)
		{
			return this.OrderBy(ascending ? column.Asc() : column.Desc());
		}

		/// <summary>
		/// OrderBy This query adds sorting.
		/// </summary>
		/// <param name="column">OutputColumn Object for sorting.</param>
		/// <returns>This query sorting.</returns>
		public QueryTransformer OrderBy(OutputColumn column)
		{
			return this.OrderBy(column, true);
		}

		/// <summary>
		/// OrderBy This query adds  sorting.
		/// </summary>
		/// <param name="expression">Expression.</param>
		/// <param name="ascending">bool True if its ascending, false if its descending.</param>
		/// <returns>This query sorting.</returns>
		public QueryTransformer OrderBy(string expression, bool ascending)
		{
			ItemSortType itemSortType = ascending ? ItemSortType.Asc : ItemSortType.Desc;
			return this.OrderBy(new SortedColumn((OutputColumn) null, expression, itemSortType));
		}

		/// <summary>
		/// OrdreBy This query adds ascending sorting.
		/// </summary>
		/// <param name="expression">Expression.</param>
		/// <returns>This query sorting</returns>
		public QueryTransformer OrderBy(string expression)
		{
			return this.OrderBy(expression, true);
		}

		/// <summary>
		/// Skip This query makes Offset.
		/// </summary>
		/// <param name="offset">Parameters or values Offset for resulting query.</param>
		/// <returns>This query.</returns>
		public QueryTransformer Skip(string offset)
		{
			if (this.resultOffset != offset)
			{
				this.BeginUpdate();
				try
				{
					this.resultOffset = offset;
					this.NotifyUpdated();
				}
				finally
				{
					this.EndUpdate();
				}
			}
			return this;
		}

		/// <summary>
		/// Take This query makes Count.
		/// </summary>
		/// <param name="count">Parameters or value Count for resulting query.</param>
		/// <returns>This query.</returns>
		public QueryTransformer Take(string count)
		{
			if (this.resultCount != count)
			{
				BeginUpdate();
				try
				{
					this.resultCount = count;
					NotifyUpdated();
				}
				finally
				{
					EndUpdate();
				}
			}
			return this;
		}

		/// <summary>
		/// Select This query Aggregates Output columns.
		/// </summary>
		/// <param name="select">SelectedColumn.</param>
		/// <param name="alias">Alias.</param>
		/// <returns>This query.</returns>
		public QueryTransformer Select(SelectedColumn select, string alias)
		{
			this.Aggregations.Add(select, alias);
			return this;
		}

		/// <summary>
		/// Select This query Aggreagates Output columns.
		/// </summary>
		/// <param name="select">SelectedColumn.</param>
		/// <returns>This query.</returns>
		public QueryTransformer Select(SelectedColumn select)
		{
			return this.Select(select, "");
		}

		/// <summary>
		/// SelectRecordsCount This query returns the total number of all output values.
		/// </summary>
		/// <param name="alias">Alias.</param>
		/// <returns>This query.</returns>
		public QueryTransformer SelectRecordsCount(string alias)
		{
			this.Aggregations.Add(new SelectedColumn((OutputColumn) null, "COUNT(*)"), alias);
			return this;
		}

		/// <summary>
		/// SelectRecordsCount This query returns the total number of all output values.
		/// </summary>
		/// <returns>This query.</returns>
		public QueryTransformer SelectRecordsCount()
		{
			return this.SelectRecordsCount("");
		}

		protected void SetSourceAst(SQLSubSelectStatement value)
		{
			if (this.sourceAst != value)
			{
				BeginUpdate();
				try
				{
					this.sourceAst = value;
					List<OutputColumn> list = Columns.DetachColumns();
					Columns.RefreshFromQuery(this.QueryBuilder);
					RebindFilters(this.Filters, (IList) list);
					RebindSortings((IList) list);
					list.Clear();
					this.NotifyUpdated();
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		private void FreeResultAst()
		{
			if (this.resultAst != null)
				this.resultAst.Dispose();
			this.resultAst = null;
		}

		private bool HasQueryLimits(QueryBuilder queryBuilder)
		{
			string text1;
			string text2;
			return queryBuilder.SyntaxProvider.GetQueryLimits(queryBuilder.ResultQueryAST, out text1, out text2);
		}

		private void WrapIntoSubQuery(QueryBuilder queryBuilder)
		{
			bool flag1 = queryBuilder.Query.IsQueryWithUnions();
			bool flag2;
			if (flag1)
				flag2 = true;
			else
				flag2 = !this.HasQueryLimits(queryBuilder);
			bool flag3 = flag2 && !queryBuilder.Query.IsQueryWithUnions();
			if (flag3)
				queryBuilder.Query.Add();
			SQLSubSelectStatement subQuery = (SQLSubSelectStatement) queryBuilder.ResultQueryAST.Clone(queryBuilder.SQLContext);
			subQuery.RestoreColumnPrefixRecursive(true);
			BaseSQLContext sqlContext = queryBuilder.SQLContext;
			SQLSubSelectStatement sqlSubSelectStatement = new SQLSubSelectStatement(sqlContext);
			string sql;
			try
			{
				SQLSubQuerySelectExpression selectExpression = new SQLSubQuerySelectExpression(sqlContext);
				sqlSubSelectStatement.Add(selectExpression);
				sqlSubSelectStatement.WithClause = subQuery.WithClause;
				subQuery.WithClause = null;
				SQLSelectItems sqlSelectItems1 = new SQLSelectItems(sqlContext);
				selectExpression.SelectItems = sqlSelectItems1;
				SQLSelectItems sqlSelectItems2 = sqlSelectItems1;
				SQLSelectItemAllColumns selectItemAllColumns = new SQLSelectItemAllColumns(sqlContext);
				sqlSelectItems2.Add((SQLSelectItem) selectItemAllColumns);
				SQLFromClause sqlFromClause = new SQLFromClause(sqlContext);
				selectExpression.From = sqlFromClause;
				SQLFromQuery sqlFromQuery = new SQLFromQuery(sqlContext);
				sqlFromClause.Add((SQLJoin) sqlFromQuery);
				sqlFromQuery.SubQuery = subQuery;
				sqlFromQuery.Alias = new SQLAliasObjectAlias(sqlContext);
				sqlFromQuery.Alias.Alias = new AstTokenIdentifier(sqlContext, "Tmp");
				if (flag3)
					subQuery.Delete(1);
				if (flag2 && subQuery.OrderBy != null)
				{
					sqlSubSelectStatement.OrderBy = subQuery.OrderBy;
					ArrayList referencedColumns = new ArrayList();
					sqlSubSelectStatement.OrderBy.GetReferencedColumnsRecursive(referencedColumns);
					IEnumerator enumerator = referencedColumns.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							SQLObjectColumn sqlObjectColumn = (SQLObjectColumn) enumerator.Current;
							while (sqlObjectColumn.Count > 1)
								sqlObjectColumn.RemoveFirstPrefix();
							sqlObjectColumn.AddPrefix((AstToken) new AstTokenIdentifier(sqlContext, "Tmp"));
						}
					}
					finally
					{
						var disposable = (enumerator as IDisposable);
						if (disposable != null)
							disposable.Dispose();
					}
					subQuery.OrderBy = null;
				}
				sql = sqlSubSelectStatement.SimpleSQL(sqlContext.SQLBuilderExpression);
			}
			finally
			{
				sqlSubSelectStatement.Dispose();
			}
			queryBuilder.SQL = sql;
		}

		private void ApplySortings(QueryBuilder queryBuilder, bool wrapped)
		{
			UnionSubQuery unionSubQuery = queryBuilder.Query.FirstSelect();
			queryBuilder.BeginUpdate();
			try
			{
				for (int index = 0; index < unionSubQuery.CriteriaList.Count; ++index)
				{
					CriteriaItem criteriaItem = unionSubQuery.CriteriaList[index];
					criteriaItem.SortType = ItemSortType.None;
				}
				int index1 = 0;
				while (index1 < this.Sortings.Count)
				{
					SortedColumn sortedColumn = this.Sortings[index1];
					CriteriaItem criteriaItem;
					if (wrapped)
					{
						using (SQLSelectItemExpression columnExpressionAST = new SQLSelectItemExpression(queryBuilder.SQLContext))
						{
							columnExpressionAST.Expression = queryBuilder.SQLContext.ParseExpression(sortedColumn.Expression);
							ArrayList args = new ArrayList();
							columnExpressionAST.GetReferencedColumnsRecursive(args);
							IEnumerator enumerator = args.GetEnumerator();
							try
							{
								while (enumerator.MoveNext())
								{
									SQLObjectColumn sqlObjectColumn = (SQLObjectColumn) enumerator.Current;
									while (sqlObjectColumn.Count > 1)
										sqlObjectColumn.RemoveFirstPrefix();
									sqlObjectColumn.AddPrefix((AstToken) new AstTokenIdentifier(queryBuilder.SQLContext, "Tmp"));
								}
							}
							finally
							{
								var disposable = (enumerator as IDisposable);
								if (disposable != null)
									disposable.Dispose();
							}
							criteriaItem = unionSubQuery.CriteriaList.AddASTExpression((SQLSelectItem) columnExpressionAST);
						}
					}
					else
						criteriaItem = unionSubQuery.CriteriaList.AddExpression(sortedColumn.Expression);
					if (criteriaItem != null)
					{
						criteriaItem.SortType = sortedColumn.SortType;
					}
					++index1;
				}
			}
			finally
			{
				queryBuilder.EndUpdate();
			}
		}

		private void ApplyFilters(QueryBuilder queryBuilder, bool wrapped)
		{
			string condition = this.GetFilterCondition();
			SQLExpressionItem sqlExpressionItem = queryBuilder.SQLContext.ParseLogicalExpression(condition);
			if (wrapped)
			{
				ArrayList columnObjects = new ArrayList();
				sqlExpressionItem.GetReferencedColumnsRecursive(columnObjects);
				foreach (SQLObjectColumn sqlObjectColumn in columnObjects)
				{
					while (sqlObjectColumn.Count > 1)
						sqlObjectColumn.RemoveFirstPrefix();
					sqlObjectColumn.AddPrefix((AstToken) new AstTokenIdentifier(queryBuilder.SQLContext, "Tmp"));
				}
			}
			UnionSubQuery unionSubQuery = queryBuilder.Query.FirstSelect();
			SQLExpressionItem conditionTree = unionSubQuery.CriteriaList.GetConditionTree(ConditionType.Where);
			if (conditionTree != null)
			{
				conditionTree.RestoreColumnPrefixRecursive(true);
				while (conditionTree is SQLExpressionLogicalCollection && ((SQLExpressionLogicalCollection) conditionTree).Count == 1)
				{
					SQLExpressionLogicalCollection logicalCollection = (SQLExpressionLogicalCollection) conditionTree;
					try
					{
						conditionTree = logicalCollection.Extract(0);
					}
					finally
					{
						if (logicalCollection != null)
							logicalCollection.Dispose();
					}
				}
			}
			SQLExpressionAnd sqlExpressionAnd = new SQLExpressionAnd(queryBuilder.SQLContext);
			if (conditionTree != null)
				sqlExpressionAnd.Add(conditionTree);
			sqlExpressionAnd.Add(sqlExpressionItem);
			ArrayList sourceASTList = new ArrayList();
			ArrayList arrayList = new ArrayList();
			try
			{
				unionSubQuery.GatherPrepareAndFixupContext(sourceASTList, arrayList, true);
				sqlExpressionAnd.PrepareAndFixupRecursive(sourceASTList, arrayList);
			}
			finally
			{
				sourceASTList.Clear();
				arrayList.Clear();
			}
			queryBuilder.BeginUpdate();
			try
			{
				for (int index1 = 0; index1 < unionSubQuery.CriteriaList.Count; ++index1)
				{
					CriteriaItem criteriaItem = unionSubQuery.CriteriaList[index1];
					if (criteriaItem.ConditionType == ConditionType.Where)
					{
						for (int index2 = 0; index2 < criteriaItem.ConditionCount; ++index2)
							criteriaItem.ConditionStrings[index2] = "";
					}
				}
				unionSubQuery.CriteriaList.LoadConditionFromAST(sqlExpressionAnd, ConditionType.Where);
			}
			finally
			{
				queryBuilder.EndUpdate();
			}
		}

		private void ApplyLimits(QueryBuilder queryBuilder)
		{
			if (queryBuilder.SyntaxProvider.IsSupportLimitOffset() || queryBuilder.SyntaxProvider.IsSupportLimitCount())
			{
				queryBuilder.BeginUpdate();
				try
				{
					using (SQLSubSelectStatement limitedAst = queryBuilder.SyntaxProvider.TransformQueryLimits(queryBuilder.ResultQueryAST, this.ResultOffset, this.ResultCount))
					{
						string simpleSQL = limitedAst.SimpleSQL(queryBuilder.SQLContext.SQLBuilderExpression);
						queryBuilder.SQL = simpleSQL;
					}
				}
				finally
				{
					queryBuilder.EndUpdate();
				}
			}
		}

		private void ApplyAggregations(QueryBuilder queryBuilder)
		{
			CriteriaList criteriaList = queryBuilder.Query.FirstSelect().CriteriaList;
			queryBuilder.BeginUpdate();
			try
			{
				for (int index = 0; index < criteriaList.Count; ++index)
					criteriaList[index].Select = false;
				for (int index = 0; index < this.Aggregations.Count; ++index)
				{
					SelectedColumn selectedColumn = this.Aggregations[index];
					string alias = this.Aggregations.GetAlias(index);
					CriteriaItem criteriaItem = criteriaList.AddExpression(selectedColumn.Expression);
					criteriaItem.Select = true;
					if (!string.IsNullOrEmpty(alias) && criteriaItem.IsSupportsAlias())
						criteriaItem.AliasString = alias;
				}
			}
			finally
			{
				queryBuilder.EndUpdate();
			}
		}

		private void ClearSortings(QueryBuilder queryBuilder)
		{
			CriteriaList criteriaList = queryBuilder.Query.FirstSelect().CriteriaList;
			queryBuilder.BeginUpdate();
			try
			{
				int index = 0;
				while (index < criteriaList.Count)
				{
					CriteriaItem criteriaItem = criteriaList[index];
					criteriaItem.SortType = ItemSortType.None;
					++index;
				}
			}
			finally
			{
				queryBuilder.EndUpdate();
			}
		}

		private void ApplySelectMode(QueryBuilder queryBuilder)
		{
			if (this.SelectMode == QueryTransformerSelectMode.Default)
				return;
			UnionSubQuery unionSubQuery = queryBuilder.Query.FirstSelect();
			unionSubQuery.BeginUpdate();
			try
			{
				Helpers.Free<SQLSubQuerySelectMode>(ref unionSubQuery.QueryAST.SelectMode);
				switch (this.SelectMode)
				{
					case QueryTransformerSelectMode.All:
						unionSubQuery.QueryAST.SelectMode = new SQLSubQuerySelectModeAll(queryBuilder.SQLContext);
						break;
					case QueryTransformerSelectMode.Distinct:
						unionSubQuery.QueryAST.SelectMode = new SQLSubQuerySelectModeDistinct(queryBuilder.SQLContext);
						break;
				}
				unionSubQuery.NotifySQLUpdated();
			}
			finally
			{
				unionSubQuery.EndUpdate();
			}
		}

		private bool AllColumnsVisible()
		{
			for (int index = 0; index < this.Columns.Count; ++index)
			{
				if (!this.Columns[index].Visible)
					return false;
			}
			return true;
		}

		private void ApplyVisibleColumns(QueryBuilder queryBuilder)
		{
			CriteriaList criteriaList = queryBuilder.Query.FirstSelect().CriteriaList;
			queryBuilder.BeginUpdate();
			try
			{
				for (int index = 0; index < this.Columns.Count; ++index)
				{
					if (this.Columns[index].Visible)
						criteriaList.AddExpression(this.Columns[index].GetColumnReference()).Select = true;
				}
			}
			finally
			{
				queryBuilder.EndUpdate();
			}
		}

		private void BuildResultAst()
		{
			if (this.QueryBuilder == null || this.QueryBuilder.SQLContext.SyntaxProvider == null)
				return;
			using (QueryBuilder queryBuilder1 = new QueryBuilder(true))
			{
				BaseSyntaxProvider syntaxProvider = this.QueryBuilder.SyntaxProvider;
				queryBuilder1.SyntaxProvider = syntaxProvider;
				queryBuilder1.OfflineMode = true;
				queryBuilder1.AllowSleepMode = false;
				try
				{
					queryBuilder1.SQL = this.QueryBuilder.SQL;
				}
				catch (Exception)
				{
					return;
				}
				bool flag = queryBuilder1.Query.IsQueryWithUnions() || this.HasQueryLimits(queryBuilder1) || !this.AllColumnsVisible();
				if (flag)
					this.WrapIntoSubQuery(queryBuilder1);
				if (this.Filters.Count > 0)
					this.ApplyFilters(queryBuilder1, flag);
				if (this.SelectMode != QueryTransformerSelectMode.Default)
					this.ApplySelectMode(queryBuilder1);
				if (this.Sortings.Count > 0)
					this.ApplySortings(queryBuilder1, flag);
				if (!string.IsNullOrEmpty(this.ResultOffset) || !string.IsNullOrEmpty(this.ResultCount))
					this.ApplyLimits(queryBuilder1);
				if (!this.AllColumnsVisible())
					this.ApplyVisibleColumns(queryBuilder1);
				if (this.Aggregations.Count > 0)
				{
					this.WrapIntoSubQuery(queryBuilder1);
					this.ClearSortings(queryBuilder1);
					this.ApplyAggregations(queryBuilder1);
				}
				this.resultAst = (SQLSubSelectStatement) queryBuilder1.ResultQueryAST.Clone(this.QueryBuilder.SQLContext);
				ArrayList sourceASTList = new ArrayList();
				ArrayList astList = new ArrayList();
				try
				{
					this.resultAst.RestoreColumnPrefixRecursive(true);
					this.resultAst.PrepareAndFixupRecursive(sourceASTList, astList);
				}
				finally
				{
					sourceASTList.Clear();
					astList.Clear();
				}
			}
		}

		private void OnUpdated(object sender, EventArgs e)
		{
			this.FreeResultAst();
			if (this.SqlUpdated == null || this.IsDisposing)
				return;
			this.SqlUpdated(this, EventArgs.Empty);
		}
	}
}
