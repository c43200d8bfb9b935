/*
 * Models one row of the query column grid. Each row holds an expression tree, an optional alias,
 * an aggregate wrapper kept apart from its argument, sort settings, a grouping flag, a
 * WHERE/HAVING condition kind and a sparse list of condition trees, one per condition column.
 * Public properties forward to private *Internal methods, and the "UI" variants add follow-up
 * changes such as auto grouping, unique aliases and user messages. Each change runs inside an
 * UpdateRegion and ends with NotifySQLUpdated; DoSQLUpdated then drops any setting the current
 * expression cannot carry. Loading runs StartConditionsLoading, LoadFromAST or SetASTExpression,
 * the condition setters and then FinalizeLoading, which splits a loaded aggregate call into
 * aggregate and argument. GetSelectItem, GetExpression, GetOrderByItem and GetGroupByItem build
 * fresh cloned trees for query generation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// One grid row of a QueryColumnList, hidden from the designer toolbox. The stored AST pieces
    /// (expression, alias, aggregate, conditions, sort template) belong to the item and are
    /// disposed by Clear or Dispose, while the output methods always hand out clones.
    /// </summary>
    [ToolboxItem(false)]
    public class QueryColumnListItem : ControlOwner
    {
        /// <summary>
        /// The list that created this item, passed to the constructor and never reassigned; most
        /// logic reads list-wide state (grouping, order-by list, loading flag) through it.
        /// </summary>
        private QueryColumnList _owner;
        /// <summary>
        /// The FROM source of the expression, recomputed by CalcColumnAndDatasource: set for a
        /// plain column reference or a table.* item, null for anything else, and retargeted when a
        /// datasource is replaced.
        /// </summary>
        private SQLFromSource _columnDatasourceAst;
        /// <summary>
        /// Points at the column node inside expressionAst when the expression, with brackets
        /// removed, is a single column reference; Clear only nulls it, because the node belongs to
        /// the expression tree.
        /// </summary>
        private SQLObjectColumn _columnAst;
        /// <summary>
        /// Output flag; written through SelectInternal, which refuses unselectable expressions, or
        /// directly by SelectUIInternal.
        /// </summary>
        private bool _select;
        /// <summary>
        /// The owned expression node. It is either an SQLExpressionItem or an SQLSelectItem such as
        /// * or table.*, and when an aggregate is set it holds only the aggregate's argument.
        /// </summary>
        internal AstNode expressionAst;
        /// <summary>
        /// Aggregate wrapper stored without parameters; GetExpression clones it and inserts a clone
        /// of expressionAst as its single parameter, so COUNT(DISTINCT x) is kept as aggregate
        /// COUNT with prefix Distinct plus expression x.
        /// </summary>
        internal SQLExpressionAggregate aggregateExpression;
        /// <summary>
        /// Owned alias node; its Alias token supplies AliasString and is cloned into generated
        /// select, order-by and group-by items.
        /// </summary>
        internal SQLAliasExpression aliasExpression;

        /// <summary>
        /// Sort direction; a value other than None means the item is also listed in
        /// QueryColumnList.OrderByItems, whose index gives SortOrder.
        /// </summary>
        private ItemSortType _sort;
        /// <summary>
        /// NULLS FIRST/LAST choice copied into each generated order-by item.
        /// </summary>
        private SQLOrderByNullOrdering _sortNullOrdering;
        /// <summary>
        /// Order-by template without an expression: created when sorting is switched on, or taken
        /// over from a loaded AST, and cloned by GetOrderByItem before the expression is filled in.
        /// </summary>
        private SQLOrderByItem _orderBy;
        private bool _grouping;
        /// <summary>
        /// WHERE or HAVING placement of the conditions; None is set by StartConditionsLoading as a
        /// "not decided yet" marker that FinalizeLoading and SetConditionFromText resolve.
        /// </summary>
        internal ConditionType conditionKind;
        /// <summary>
        /// Sparse list of condition trees indexed by grid condition column; slots may be null and
        /// trailing nulls are trimmed by ShrinkConditionList, so Count can exceed the number of
        /// real conditions.
        /// </summary>
        internal ArrayList conditionList;
        /// <summary>
        /// Among the code shown here, only AliasStringSetInternal writes this flag, resetting it to
        /// false.
        /// </summary>
        internal bool subqueryRefreshPending;

        /// <summary>
        /// Строковые значения условий колонки.
        /// </summary>
        public readonly ConditionWrapper ConditionStrings;

        /// <summary>
        /// Создает объект "Элемент списка колонок результирующего набора запроса"
        /// </summary>
        /// <param name="owner">Владелец колонки</param>
        /// <param name="queryBuilder">Связанный конструктор</param>
        public QueryColumnListItem(QueryColumnList owner, QueryBuilder queryBuilder)
            : base(owner, owner, queryBuilder)
        {
            // The base constructor receives the list both as owner and as parent; the item then
            // starts unselected, ungrouped, with WHERE conditions and an empty condition list.
            this._owner = owner;
            this.conditionList = new ArrayList();
            this._grouping = false;
            this.conditionKind = ConditionType.Where;
            // Built last because the wrapper is handed this item.
            this.ConditionStrings = new ConditionWrapper(this);
        }

        /// <summary>
        /// Список колонок, которому принадлежит элемент
        /// </summary>
        public QueryColumnList QueryColumnList
        {
            get
            {
                return this._owner;
            }
        }

        /// <summary>
        /// Признак необходимости отображения выражения
        /// </summary>
        public bool Select
        {
            get
            {
                return this._select;
            }

            set
            {
                // Programmatic setter: throws QueryBuilderException when selecting an expression
                // that IsCanSelect rejects and makes no further changes.
                SelectInternal(value);
            }
        }

        /// <summary>
        /// Признак необходимости отображения выражения (изменение из интерфейса)
        /// </summary>
        public bool SelectUI
        {
            get
            {
                return this._select;
            }

            set
            {
                // Grid setter: stores the flag without the selectability check, then may switch on
                // grouping, assign a default or unique alias, or raise naming-conflict messages.
                SelectUIInternal(value);
            }
        }

        /// <summary>
        /// Получает выражение колонки
        /// </summary>
        public AstNode Expression
        {
            get
            {
                // Returns the owned node itself, not a copy and without the aggregate; use
                // GetExpression for a standalone expression.
                return this.expressionAst;
            }
        }

        /// <summary>
        /// Строковое представление выражения колонки
        /// </summary>
        public string ExpressionString
        {
            get
            {
                // SQL text of expressionAst alone, without alias or aggregate, or an empty string
                // when there is no expression.
                return ExpressionStringInternal();
            }

            set
            {
                // Programmatic setter that reparses the text and rebuilds alias, aggregate
                // validity, column and subqueries, but never changes Select or Grouping.
                ExpressionStringSetInternal(value);
            }
        }

        /// <summary>
        /// Строковое представление выражения колонки (изменение из интерфейса)
        /// </summary>
        public string ExpressionStringUI
        {
            get
            {
                return ExpressionStringInternal();
            }

            set
            {
                // Grid setter that also auto-selects a newly filled row and resolves grouping and
                // alias conflicts.
                ExpressionStringSetUIInternal(value);
            }
        }

        /// <summary>
        /// Агрегатная функция выражения
        /// </summary>
        public SQLExpressionAggregate Aggregate
        {
            get
            {
                // Returns the stored instance; the setter copies the given value, so the caller
                // keeps ownership of what it assigns.
                return this.aggregateExpression;
            }

            set
            {
                AggregateSetInternal(value);
            }
        }

        /// <summary>
        /// Имя агрегатной функции
        /// </summary>
        public SQLQualifiedName AggregateName
        {
            get
            {
                // Null when no aggregate is set.
                return AggregateNameInternal();
            }

            set
            {
                // Accepts only names found in the aggregate lists valid for the current
                // expression.
                AggregateNameSetInternal(value);
            }
        }

        /// <summary>
        /// Префикс параметра агрегатной функции
        /// </summary>
        public SQLAggregateParamPrefix AggregatePrefix
        {
            get
            {
                // Reports All when there is no aggregate, matching the default of
                // ExtractPrefixFromString.
                return AggregatePrefixInternal();
            }

            set
            {
                AggregatePrefixSetInternal(value);
            }
        }

        /// <summary>
        /// Строковое представление агрегатной функции
        /// </summary>
        public string AggregateString
        {
            get
            {
                // Function name built without quoting plus a Distinct or Unique suffix; empty when
                // no aggregate is set.
                return AggregateStringInternal();
            }

            set
            {
                // Parses a name with an optional trailing prefix keyword; empty input removes the
                // aggregate, unknown text changes nothing.
                AggregateStringSetInternal(value);
            }
        }

        /// <summary>
        /// Строковое представление агрегатной функции (изменение из интерфейса)
        /// </summary>
        public string AggregateStringUI
        {
            get
            {
                return AggregateStringInternal();
            }

            set
            {
                // Grid setter that also sets grouping across the list and may add an alias for an
                // unnamed column.
                AggregateStringSetUIInternal(value);
            }
        }

        /// <summary>
        /// Получает AST псевдонима
        /// </summary>
        public SQLAliasExpression Alias
        {
            get
            {
                // The owned alias node, or null.
                return this.aliasExpression;
            }
        }

        /// <summary>
        /// Псевдоним выражения
        /// </summary>
        public string AliasString
        {
            get
            {
                // Empty string when there is no alias node or it has no token.
                return AliasStringInternal();
            }

            set
            {
                // Programmatic setter; trims the text and keeps an alias only when IsSupportsAlias
                // allows it.
                AliasStringSetInternal(value);
            }
        }

        /// <summary>
        /// Псевдоним выражения (изменение из интерфейса)
        /// </summary>
        public string AliasStringUI
        {
            get
            {
                return AliasStringInternal();
            }

            set
            {
                // Grid setter that also raises a user message when the resulting name clashes with
                // another column.
                AliasStringSetUIInternal(value);
            }
        }

        /// <summary>
        /// Типо используемой сортировки для данного выражения
        /// </summary>
        public ItemSortType SortType
        {
            get
            {
                return this._sort;
            }

            set
            {
                // Setting a direction adds the item to the end of OrderByItems when it is not yet
                // there; setting None removes it.
                SetSortTypeInternal(value);
            }
        }

        /// <summary>
        /// Строковое представление типа сортировки
        /// </summary>
        public string SortTypeString
        {
            get
            {
                // Direction name plus any null-ordering suffix, e.g. the Desc name followed by the
                // NULLS FIRST constant.
                return this.SortTypeStringInternal();
            }

            set
            {
                this.SortTypeStringSetInternal(value);
            }
        }

        /// <summary>
        /// Порядковый номер выражения в сортировке
        /// </summary>
        public int SortOrder
        {
            get
            {
                // Zero-based position in OrderByItems, or -1 when the item is not sorted.
                return GetSortOrderInternal();
            }

            set
            {
                // Moves the item to the given zero-based position, switching on ascending sort
                // first if needed.
                SetSortOrderInternal(value);
            }
        }

        /// <summary>
        /// Строковое представление порядка сортировки
        /// </summary>
        public string SortOrderString
        {
            get
            {
                // One-based text of SortOrder, empty when not sorted.
                return this.SortOrderInternal();
            }

            set
            {
                // Parses a one-based position, clamps it into the list and moves the item.
                this.SortOrderStringSetInternal(value);
            }
        }

        /// <summary>
        /// Признак группировки по выражению
        /// </summary>
        public bool Grouping
        {
            get
            {
                return this._grouping;
            }

            set
            {
                // Programmatic setter that only flips the flag and notifies.
                GroupingInternal(value);
            }
        }

        /// <summary>
        /// Признак группировки по выражению (изменение из интерфейса)
        /// </summary>
        public bool GroupingUI
        {
            get
            {
                return this._grouping;
            }

            set
            {
                // Grid setter that keeps aggregate, condition kind, selection and sort consistent
                // with the grouping state of the query.
                GroupingSetUIInternal(value);
            }
        }

        /// <summary>
        /// Тип условия выражения
        /// </summary>
        public ConditionType ConditionType
        {
            get
            {
                return this.conditionKind;
            }

            set
            {
                // Programmatic setter that only stores the value.
                ConditionTypeSetInternal(value);
            }
        }

        /// <summary>
        /// Тип условия выражения (изменение из интерфейса)
        /// </summary>
        public ConditionType ConditionTypeUI
        {
            get
            {
                return this.conditionKind;
            }

            set
            {
                // Grid setter: WHERE removes the aggregate, HAVING on a non-aggregated expression
                // switches on grouping.
                ConditionTypeSetUIInternal(value);
            }
        }

        /// <summary>
        /// Строковое представление типа группировки
        /// </summary>
        public string GroupingTypeString
        {
            get
            {
                // Grid text for the grouping column: a grouping label, a where or having label, or
                // the aggregate text.
                return this.GroupingTypeStringInternal();
            }

            set
            {
                // Accepts one of those labels or an aggregate text.
                this.GroupingTypeStringSetInternal(value);
            }
        }

        /// <summary>
        /// Получает количество условных выражений для данной колонки
        /// </summary>
        public int ConditionCount
        {
            get
            {
                // Raw slot count including null slots inside the list.
                return this.GetConditionCount();
            }
        }

        /// <summary>
        /// Nulls ordering for ORDER BY; only SortTypeStringSetInternal parses it from text, and
        /// only when the syntax provider supports null ordering.
        /// </summary>
        public SQLOrderByNullOrdering SortNullOrdering
        {
            get
            {
                return this._sortNullOrdering;
            }
            set
            {
                // Unchanged values are ignored; otherwise stores and notifies.
                SortNullOrderingSetInternal(value);
            }
        }


        /// <summary>
        /// Field types for which numeric-looking condition text stays a quoted string, so 42
        /// against a text column becomes = '42'.
        /// </summary>
        private readonly List<DbType> stringTypes = new List<DbType>(new []{DbType.AnsiString, DbType.AnsiStringFixedLength, DbType.String, DbType.StringFixedLength });

        /// <summary>
        /// Field types for which date-looking condition text is turned into a provider date
        /// literal.
        /// </summary>
        private readonly List<DbType> dateTypes = new List<DbType>(new []{ DbType.Date, DbType.DateTime, DbType.DateTime2, DbType.DateTimeOffset, DbType.Time });

        /// <summary>
        /// Получает таблицу-источник выражения колонки
        /// </summary>
        public SQLFromSource ExpressionDatasourceAST
        {
            get
            {
                // Datasource AST recomputed by CalcColumnAndDatasource; null for computed
                // expressions.
                return this._columnDatasourceAst;
            }
        }

        /// <summary>
        /// Получает источник данных выражения колонки
        /// </summary>
        public DataSource ExpressionDatasource
        {
            get
            {
                // The DataSource stored in the Data slot of ExpressionDatasourceAST, or null.
                return GetExpressionDatasource();
            }
        }

        /// <summary>
        /// Получает AST колонки выражения
        /// </summary>
        public SQLObjectColumn ExpressionColumnAST
        {
            get
            {
                // Column node of a plain column expression, otherwise null.
                return this._columnAst;
            }
        }

        /// <summary>
        /// Поле из таблицы-источника записи, если выражение указывает на это поле
        /// </summary>
        public MetadataField ExpressionField
        {
            get
            {
                // Metadata field of a plain column expression, looked up by name in the datasource
                // metadata; null for other expressions.
                return GetExpressionField();
            }
        }

        /// <summary>
        /// Обработка уничтожения объекта.
        /// </summary>
        public override void Dispose()
        {
            // при уничтожении просматриваемого запроса, уничтожать колонки избыточно, так как всё равно произойдет вложенное разрушение
            if (!this.QueryBuilder.IsDisposing)
            {
                // When the list itself is being torn down it removes its rows on its own;
                // otherwise the item unlinks itself from both the row list and the sort list in
                // one list update.
                if (!this._owner.IsDisposing)
                {
                    using (new UpdateRegion(this.QueryColumnList))
                    {
                        this.QueryColumnList.Items.Remove(this);

                        // если выражение еще в списке сортировки удаляем его и оттуда
                        this.QueryColumnList.OrderByItems.Remove(this);

                        // Sent while still inside the list update region, so listeners see one
                        // change for removal from both lists.
                        this.QueryColumnList.NotifySQLUpdated();
                    }
                }
                // Clear disposes the expression, alias, aggregate, conditions and sort template
                // and removes the item from OrderByItems.
                Clear();

                Helpers.Free(ref this.expressionAst);
                Helpers.Free(ref this.aggregateExpression);
                Helpers.Free(ref this.aliasExpression);
            }

            // Runs even while the whole builder is disposing, unlike the tree cleanup above.
            Helpers.Free(ref this._orderBy);

            // The base class is disposed last, after the item has left its list.
            base.Dispose();
        }

        #region AliasString internal methods

        /// <summary>
        /// Reads the token of the alias identifier; an alias node without a token gives an empty
        /// string just like no alias.
        /// </summary>
        private string AliasStringInternal()
        {
            if (this.aliasExpression != null
                && this.aliasExpression.Alias != null
                )
                return this.aliasExpression.Alias.Token;

            return string.Empty;
        }

        private void AliasStringSetInternal(string aliasstring)
        {
            // List loading sets aliases from ASTs directly, so text edits are ignored meanwhile.
            if (this._owner.IsListLoading)
                return;

            this.subqueryRefreshPending = false;

            // Null or empty input becomes null, which never equals AliasString; with no existing
            // alias the else branch finds nothing to drop, so clearing an empty alias is a no-op.
            string aliasstrorg = string.IsNullOrEmpty(aliasstring) ? null : aliasstring.Trim();
            if (aliasstrorg != this.AliasString)
            {
                // A non-empty alias is applied only when the expression accepts one; empty text,
                // or an expression that cannot take an alias, drops an existing alias instead.
                if (this.IsSupportsAlias() && !string.IsNullOrEmpty(aliasstrorg))
                {
                    using (new UpdateRegion(this))
                    {
                        if (this.aliasExpression == null)
                        {
                            // The alias node is created once, with the AS keyword, and later edits
                            // only swap its identifier token.
                            this.aliasExpression = new SQLAliasExpressionAlias(this.SQLContext);
                            ((SQLAliasExpressionAlias)this.aliasExpression).AsKeyword = true;
                        }
                        // The old identifier token is disposed before being replaced.
                        if (this.aliasExpression.Alias != null)
                            this.aliasExpression.Alias.Dispose();
                        this.aliasExpression.Alias = new AstTokenIdentifier(this.SQLContext, aliasstrorg, true);
                        this.NotifySQLUpdated();
                    }
                }
                else if (this.aliasExpression != null)
                {
                    using (new UpdateRegion(this))
                    {
                        // The alias node reference is cleared here and the change notified inside
                        // the update region.
                        this.aliasExpression = null;
                        this.NotifySQLUpdated();
                    }
                }
            }

            // Runs whether or not the alias changed: each open subquery inside the expression
            // refreshes its caption, since a caption may show the alias.
            if (this.Expression != null &&
                this.GetSubqueryCountByRootNode(this.Expression) > 0)
            {
                // обновляем заголовки открытых подзапросов в случае, если у выражения есть псевдоним на них
                ArrayList proxies = new ArrayList();
                this.CollectSubqueryProxiesByRootNode(proxies, this.Expression);
                for (int i = 0; i < proxies.Count; i++)
                {
                    ((SubSelectStatementProxy)proxies[i]).SubQuery.UpdateCaption();
                }
            }
        }

        /// <summary>
        /// Sets the alias through the normal path, then only reports conflicts; the new value is
        /// kept even when it clashes.
        /// </summary>
        private void AliasStringSetUIInternal(string aliasstring)
        {
            using (new UpdateRegion(this))
            {
                this.AliasString = aliasstring;

                if (this.IsSupportsAlias() && this.IsColumnNamesConflict())
                {
                    // A missing alias after the edit means the user deleted it and the bare name
                    // now clashes; otherwise the typed alias itself is taken.
                    if (this.Alias == null)
                        this.QueryBuilder.RaiseUserMessage(UserMessageId.DeletingAliasCausesConflict);
                    else
                        this.QueryBuilder.RaiseUserMessage(UserMessageId.ColumnNameAlreadyUsed);
                }
            }
        }

        #endregion

        #region SelectString internal methods

        private void SelectInternal(bool select)
        {
            // Same value is a no-op, so no notification is sent.
            if (select == this.Select)
                return;

            using (new UpdateRegion(this))
            {
                if (select)
                {
                    // Selecting requires an expression that IsCanSelect accepts, e.g. not a plain
                    // logical expression under a provider without universal expressions.
                    if (!this.IsCanSelect())
                        throw new QueryBuilderException(Helpers.Localizer.GetString(
                                        "strCantSelectExpressionFromThisItem",
                                        Constants.strCantSelectExpression));

                    this._select = true;
                }
                else
                {
                    this._select = false;
                }

                // Sent for both directions inside the update region.
                this.NotifySQLUpdated();
            }
        }

        /// <summary>
        /// Grid path: the flag is written directly, so unlike SelectInternal it never throws.
        /// </summary>
        private void SelectUIInternal(bool select)
        {
            if (select == this.Select)
                return;

            using (new UpdateRegion(this))
            {
                this._select = select;

                // In a grouped query a newly selected, non-aggregated column must also be grouped.
                if (this.QueryColumnList.IsQueryWithGrouping() && this.Select &&
                    !this.IsAggregatedExpression())
                    this.Grouping = this.Select;

                // Inside a subquery, a selected virtual field without an alias gets one built from
                // its field name.
                if (this.QueryColumnList.UnionSubQuery.RootQuery.IsSubQuery &&
                    this.Select &&
                    this.ExpressionField != null &&
                    this.ExpressionField.IsVirtual() &&
                    string.IsNullOrEmpty(this.AliasString))
                    this.SetAliasDefaultValueInternal();

                // Only a selected item without an alias can clash on its bare name: with alias
                // support a unique alias is made, otherwise the behavior option decides between a
                // message and renaming duplicates across the whole list.
                if (this.Select && this.IsColumnNamesConflict() && this.Alias == null)
                {
                    if (IsSupportsAlias())
                    {
                        this.CreateUniqueAlias();
                    }
                    else if (!this.QueryBuilder.BehaviorOptions.ResolveColumnNamingConflictsAutomatically)
                    {
                        this.QueryBuilder.RaiseUserMessage(UserMessageId.SelectingExpressionCausesConflict);
                    }
                    else
                    {
                        this.QueryColumnList.AssignAliasesToDuplicateColumnNames();

                        // List-wide renaming can still leave this item clashing, and then the user
                        // is told.
                        if (this.IsColumnNamesConflict())
                            this.QueryBuilder.RaiseUserMessage(UserMessageId.SelectingExpressionCausesConflict);
                    }
                }

                // With the option on, a selected expression that occupies no column name, such as
                // a computed value, receives a generated unique alias.
                if (this.Select && 
                    this.Expression != null &&
                    this.QueryBuilder.QueryColumnListOptions.CreateColumnAliasesForUnnamedColumns && 
                    this.IsSupportsAlias())
                {
                    if (this.IsUnnamedColumn())
                        this.CreateUniqueAlias();
                }

                // One notification at the end of the region covers all the changes above.
                this.NotifySQLUpdated();
            }
        }

        #endregion

        #region ExpressionString internal methods
        /// <summary>
        /// Builds SQL text with the expression builder of the context; an empty expression gives an
        /// empty string.
        /// </summary>
        private string ExpressionStringInternal()
        {
            if (this.expressionAst == null)
                return string.Empty;

            return this.expressionAst.GetSQL(this.SQLContext.SQLBuilderExpression);
        }

        private void ExpressionStringSetInternal(string expStr)
        {
            // Trimming before the loading check keeps the comparison below free of surrounding
            // spaces.
            string expStrOrg = expStr == null ? null : expStr.Trim();
            if (this.QueryColumnList.IsListLoading)
                return;

            // Null and empty input both become an empty string, which equals ExpressionString for
            // an empty row, so clearing an empty row returns early.
            if (String.IsNullOrEmpty(expStr))
            {
                expStrOrg = String.Empty;
            }

            // Unchanged text keeps the existing tree, aggregate and conditions.
            if (expStrOrg == this.ExpressionString)
            {
                return;
            }

            // Parsing needs the builder's syntax services, so a detached item throws instead of
            // guessing.
            if (this.QueryBuilder == null)
            {
                throw new QueryBuilderException(Helpers.Localizer.GetString(
                    "strQueryBuilderRequiredForSyntaxProvider",
                    Constants.strNoSyntaxProvider));
            }                             

            using (new UpdateRegion(this))
            {
                // The old tree is disposed before parsing because ParseSelectItem writes straight
                // into the same field.
                if (this.expressionAst != null)
                {
                    this.expressionAst.Dispose();
                    this.expressionAst = null;
                }

                SQLAliasExpression parsedAlias;
                // ParseSelectItem must receive this.expressionAst as its out argument, since its
                // identifier branch reads the new node back through that field.
                if (this.ParseSelectItem(expStrOrg, out this.expressionAst, out parsedAlias))
                {
                    // Success with no tree means empty input, and Clear also drops alias,
                    // aggregate, conditions and sort.
                    if (this.expressionAst == null)
                    {
                        this.Clear();
                    }
                    else if (parsedAlias != null)
                    {
                        // An alias typed after the expression, as in "price AS p", moves into
                        // AliasString and the parsed alias node is disposed.
                        this.AliasString = parsedAlias.Alias.Token;
                        parsedAlias.Dispose();
                    }
                    // Binds identifiers in the new tree to the query's datasources.
                    this.ResolveNamesInExpressionTree(this.expressionAst);
                }
                else
                {
                    // Text that cannot be parsed is kept as a quoted string constant built with
                    // Helpers.SQLQuoteString, so the row still holds a valid expression.
                    this.expressionAst = new SQLExpressionConstant(this.SQLContext);
                    ((SQLExpressionConstant)this.expressionAst).AddString(Helpers.SQLQuoteString(expStrOrg));
                }

                // Checks the existing aggregate against the lists valid for the new expression: a
                // name missing from all three lists removes it, and a name found only in the star
                // or one-parameter lists has its prefix reset to All.
                if (this.aggregateExpression != null)
                {
                    SQLQualifiedNameList starAggregates = new SQLQualifiedNameList(this.SQLContext);
                    SQLQualifiedNameList oneParamAggregates = new SQLQualifiedNameList(this.SQLContext);
                    SQLQualifiedNameList prefixed1ParamAggregates = new SQLQualifiedNameList(this.SQLContext);

                    this.GetAggregateNameList(starAggregates, oneParamAggregates, prefixed1ParamAggregates);

                    int n1 = starAggregates.FindByName(this.AggregateName);
                    int n2 = oneParamAggregates.FindByName(this.AggregateName);
                    int n3 = prefixed1ParamAggregates.FindByName(this.AggregateName);

                    if (n1 == -1 && n2 == -1 && n3 == -1)
                    {
                        this.Aggregate = null;
                    }
                    else if (n3 == -1)
                    {
                        if (n1 != -1 || n2 != -1)
                        {
                            this.AggregatePrefix = SQLAggregateParamPrefix.All;
                        }
                    }
                }

                // The column and datasource must be recomputed after every change of
                // expressionAst.
                this.CalcColumnAndDatasource();
                // Registers subqueries nested in the new expression.
                this.LoadSubQueries(this.expressionAst);
                this.NotifySQLUpdated();
            }
        }

        /// <summary>
        /// Проверяет, является ли выражение колонки логическим
        /// </summary>
        /// <returns></returns>
        public bool IsLogicalExpression()
        {
            // Only expression items can be logical; select items such as * give false.
            SQLExpressionItem exp = this.Expression as SQLExpressionItem;
            if (exp != null)
                return exp.IsLogical();

            return false;
        }

        private void ExpressionStringSetUIInternal(string expStr)
        {
            using (new UpdateRegion(this))
            {
                // Emptiness is captured before the edit so only a row that was empty is
                // auto-selected.
                var exprGridEmpty = this.Expression == null;
#pragma warning disable 618
                this.ExpressionString = expStr;
#pragma warning restore 618
                // если это была пустая строка
                // и в строке добавилась колонка
                if (exprGridEmpty && this.IsCanSelect() && !this.IsLogicalExpression())
                    this.Select = true;

#pragma warning disable 618
                // A selected, non-aggregated expression in a grouped query is also grouped.
                if (this.Select && this.QueryColumnList.IsQueryWithGrouping()
                    && !this.IsAggregatedExpression())
#pragma warning restore 618
                {
                    this.Grouping = true;
                }

                // Для логического выражения, не выводимого в результат, задаём условия
                if (!this.Select && this.Expression != null &&
                    (this.Expression is SQLExpressionItem) &&
                    ((SQLExpressionItem)this.Expression).IsLogical())
                {
                    // For a logical expression that is not output, condition texts are set: with
                    // no condition columns anywhere in the list only index 0 is used.
                    int maxCount = this.QueryColumnList.GetMaxConditionCount();
                    if (maxCount == 0)
                    {
                        this.SetConditionFromText(0, Helpers.Localizer.GetString(
                                        "strASubqueryExpressionNotAllowed", 
                                        Constants.strSubqueryNotSupported));
                    }
                    else
                    {
                        // Marks each condition index that holds a condition on some item with the
                        // same condition kind as this one, then sets that index's condition text
                        // on this item.
                        bool[] isBadExp = new bool[maxCount];
                        for (int i = 0; i < this.QueryColumnList.Count; i++)
                        {
                            QueryColumnListItem item = this.QueryColumnList[i];

                            if (this.ConditionType == item.ConditionType)
                            {
                                for (int c = 0; c < item.GetConditionCount(); c++)
                                {
                                    if (item.GetASTCondition(c) != null)
                                        isBadExp[c] = true;
                                }
                            }
                        }
                        for (int j = 0; j < isBadExp.Length; j++)
                            if (isBadExp[j])
                                this.SetConditionFromText(j, Helpers.Localizer.GetString(
                                                    "strASubqueryExpressionNotAllowed", 
                                                    Constants.strSubqueryNotSupported));
                    }
                }

                // Если выражение колонка с псевдонимом конфликтующим с полем из таблицы
                // давать пользователю возможность переименовывать колоки
                if (this.Select && this.Expression != null &&
                    this.Alias == null && IsColumnNamesConflict())
                {
                    if (IsSupportsAlias())
                    {
                        CreateUniqueAlias();
                    }
                    else if (!this.QueryBuilder.BehaviorOptions.ResolveColumnNamingConflictsAutomatically)
                    {
                        this.QueryBuilder.RaiseUserMessage(UserMessageId.SelectingExpressionCausesConflict);
                    }
                    else
                    {
                        this.QueryColumnList.AssignAliasesToDuplicateColumnNames();

                        if (this.IsColumnNamesConflict())
                            this.QueryBuilder.RaiseUserMessage(UserMessageId.SelectingExpressionCausesConflict);
                    }
                }

                // With the option on, a selected expression that occupies no column name receives
                // a generated unique alias.
                if (this.Select &&
                    this.Expression != null && 
                    this.QueryBuilder.QueryColumnListOptions.CreateColumnAliasesForUnnamedColumns && 
                    this.IsSupportsAlias())
                {
                    if (IsUnnamedColumn())
                        CreateUniqueAlias();
                }
            }
        }
        #endregion

        #region SortTypeString internal methods

        /// <summary>
        /// An empty direction name gets no null-ordering suffix.
        /// </summary>
        private string SortTypeStringInternal()
        {
            string strres = GetSortTypeStringInternal(this.SortType);

            if (!string.IsNullOrEmpty(strres))
            {
                // Default adds nothing and NullsFirst appends strNullsFirst; NullsLast and any
                // other value append strNullsLast.
                switch (this.SortNullOrdering)
                {
                    case SQLOrderByNullOrdering.Default:
                        break;
                    case SQLOrderByNullOrdering.NullsFirst:
                        strres += Constants.strNullsFirst;
                        break;
                    case SQLOrderByNullOrdering.NullsLast:
                    default:
                        strres += Constants.strNullsLast;
                        break;
                }
            }

            return strres;
        }

        private void SortTypeStringSetInternal(string sortStr)
        {
            // Ignored while the list loads.
            if (this.QueryColumnList.IsListLoading)
                return;

            const string strnone = "";
            // Input is trimmed and upper-cased before matching.
            var sortStrOrg = sortStr == null ? strnone : sortStr.Trim().ToUpper();

            // Если строка пустая - ставим сортировку по-умолчанию так как она абсолютно не указана
            if (string.IsNullOrEmpty(sortStrOrg))
            {
                // Empty text resets both direction and null ordering.
                this.SortType = ItemSortType.None;
                this.SortNullOrdering = SQLOrderByNullOrdering.Default;
                return;
            }

            // Compares the input with each direction name, in enum order, by prefix in either
            // direction, and the first match wins: for a name ASC, both "A" and "ASC NULLS FIRST"
            // match; names that are empty are skipped.
            foreach (ItemSortType sortType in Enum.GetValues(typeof(ItemSortType)))
            {
                string typeName = GetSortTypeStringInternal(sortType).ToUpper();
                if (typeName.Length > 0)
                {
                    if (string.Compare(
                            typeName.Substring(0,
                                               Math.Min(sortStrOrg.Length,
                                                        typeName.Length)),
                            sortStrOrg) == 0 ||
                        string.Compare(
                            sortStrOrg.Substring(0,
                                                 Math.Min(sortStrOrg.Length,
                                                          typeName.Length)),
                            typeName) == 0)
                    {
                        this.SortType = sortType;
                        // A column sorted in a grouped query must be grouped unless it is
                        // aggregated.
                        if (!this.IsAggregatedExpression() &&
                            !this.Grouping && this.QueryColumnList.IsQueryWithGrouping())
                            this.Grouping = true;
                        break;
                    }
                }
            }

            // Null ordering is read from the same upper-cased text, and only when the provider
            // supports it; otherwise the current null ordering stays as it is.
            if (this.SQLContext.SyntaxProvider != null &&
                this.SQLContext.SyntaxProvider.IsSupportNullOrdering())
            {
                if (sortStrOrg.IndexOf(Constants.strNullsFirst) != -1)
                {
                    this.SortNullOrdering = SQLOrderByNullOrdering.NullsFirst;
                }
                else if (sortStrOrg.IndexOf(Constants.strNullsLast) != -1)
                {
                    this.SortNullOrdering = SQLOrderByNullOrdering.NullsLast;
                }
                else
                {
                    this.SortNullOrdering = SQLOrderByNullOrdering.Default;
                }
            }
        }

        #endregion

        #region SortOrderString internal methods

        /// <summary>
        /// Position text is one-based, so the first order-by item shows "1"; unsorted items show
        /// nothing.
        /// </summary>
        private string SortOrderInternal()
        {
            if (this._sort == ItemSortType.None)
                return string.Empty;

            return (this.SortOrder + 1).ToString();
        }

        private void SortOrderStringSetInternal(string sortOrderString)
        {
            if (this.QueryColumnList.IsListLoading)
                return;

            using (new UpdateRegion(this))
            {
                // Only trimmed when non-empty, so null stays null for the check below.
                if (!string.IsNullOrEmpty(sortOrderString))
                    sortOrderString = sortOrderString.Trim();

                if (string.IsNullOrEmpty(sortOrderString))
                {
                    // Clearing the position turns sorting off.
                    this.SortType = ItemSortType.None;
                    return;
                }

                // Giving a position to an unsorted item first switches on ascending sort, which
                // appends it to the end of OrderByItems.
                if (this.SortType == ItemSortType.None)
                    this.SortType = ItemSortType.Asc;

                int curSortOrder = this.SortOrder;
                int destSortOrderOrg;

                // Same position or non-numeric text stops here, leaving any sort just switched on.
                if ((curSortOrder + 1).ToString() == sortOrderString ||
                    !int.TryParse(sortOrderString, out destSortOrderOrg))
                    return;

                var destSortOrder = destSortOrderOrg;

                // Clamps the requested position: with 3 sorted items, "7" becomes 3 and then index
                // 2, while "0" or "-4" become index 0.
                if (destSortOrder > QueryColumnList.OrderByItems.Count)
                    destSortOrder = QueryColumnList.OrderByItems.Count;
                if (--destSortOrder < 0)
                    destSortOrder = 0;
                if (destSortOrder != curSortOrder)
                {
                    // Moves the item within the shared order-by list and notifies only when the
                    // position really changes.
                    Helpers.IListMove<QueryColumnListItem>(QueryColumnList.OrderByItems, curSortOrder, destSortOrder);
                    NotifySQLUpdated();
                }
            }
        }

        #endregion

        #region SortType internal methods

        private void SetSortTypeInternal(ItemSortType sort)
        {
            // An unchanged direction keeps both the list position and the template.
            if (this.SortType == sort)
                return;

            using (new UpdateRegion(this))
            {
#pragma warning disable 618
                this._sort = sort;
#pragma warning restore 618

                // For any real direction the item is appended to OrderByItems when IndexOf gives
                // -1, and the order-by template is recreated, so changing Asc to Desc also
                // discards a template loaded by LoadOrderByItemFromAST.
                if (this._sort != ItemSortType.None)
                {
                    // если выражения еще нет в сортировке, добавляем его
                    int oldIndex = this.QueryColumnList.OrderByItems.IndexOf(this);
                    int newIndex = -1;
                    if (oldIndex == newIndex)
                        this.QueryColumnList.OrderByItems.Add(this);

                    Helpers.Free(ref this._orderBy);
                    this._orderBy = new SQLOrderByItem(this.SQLContext);
                }
                else
                {
                    // Turning sorting off removes the item from the sort list and disposes the
                    // template.
                    this.QueryColumnList.OrderByItems.Remove(this);
                    this._orderBy.Dispose();
                    this._orderBy = null;
                }
                NotifySQLUpdated();
            }
        }

        #endregion

        #region internal methods

        private int GetSortOrderInternal()
        {
            // The shared list order is the sort order, so no index is stored on the item.
            return this.QueryColumnList.OrderByItems.IndexOf(this);
        }

        private void SetSortOrderInternal(int sortOrder)
        {
            // -1, the value SortOrder reports for unsorted items, is ignored.
            if (sortOrder == -1)
                return;

            using (new UpdateRegion(this))
            {
                // Sorting is switched on first so the item is in OrderByItems before it is moved.
                if (this.SortType == ItemSortType.None)
                    this.SortType = ItemSortType.Asc;

                int nSortOrder = this.QueryColumnList.OrderByItems.IndexOf(this);
                if (nSortOrder != sortOrder)
                {
                    // No clamping happens here, unlike SortOrderStringSetInternal; the index goes
                    // straight to Helpers.IListMove.
                    Helpers.IListMove<QueryColumnListItem>(this.QueryColumnList.OrderByItems, nSortOrder, sortOrder);
                    this.NotifySQLUpdated();
                }
            }
        }

        /// <summary>
        /// Возвращает true, если у колонки нет условий.
        /// </summary>
        public bool ExpressionOnly()
        {
            // Counts raw slots, so a list holding only null slots still reports conditions;
            // IsExpressionOnly trims trailing nulls first.
            return ConditionCount == 0;
        }

        /// <summary>
        /// Aliases are allowed on non-logical expressions, on any expression when the provider has
        /// universal expressions, and on select items such as * only when an aggregate is set, as
        /// in COUNT(*) AS n.
        /// </summary>
        public bool IsSupportsAlias()
        {
            if (this.expressionAst == null)
                return false;

            SQLExpressionItem expressionItem = this.expressionAst as SQLExpressionItem;
            if (expressionItem != null)
            {
                if (this.SQLContext.SyntaxProvider != null &&
                    this.SQLContext.SyntaxProvider.IsUniversalExpressions())
                    return true;

                // Do not use statement (x = y) AS someAlias
                if (!expressionItem.IsLogical())
                    return true;
            }

            return ((this.expressionAst is SQLSelectItem) && (this.aggregateExpression != null));
        }

        protected bool IsExpressionOnly()
        {
            // Trimming first makes [a, null, null] count as one and [null, null] as none.
            ShrinkConditionList();
            return (this.conditionList.Count == 0);
        }

        /// <summary>
        /// Same rules as IsSupportsAlias, except that non-expression select items can always be
        /// selected, even without an aggregate.
        /// </summary>
        public bool IsCanSelect()
        {
            if (this.expressionAst == null)
                return false;

            SQLExpressionItem expItem = this.expressionAst as SQLExpressionItem;
            if (expItem != null)
            {
                if ((this.SQLContext.SyntaxProvider != null) && 
                    this.SQLContext.SyntaxProvider.IsUniversalExpressions())
                    return true;

                if (!expItem.IsLogical())
                    return true;
            }

            return (this.expressionAst is SQLSelectItem);
        }

        /// <summary>
        /// Same rules as IsSupportsAlias: a select item such as * can be sorted only when wrapped
        /// in an aggregate.
        /// </summary>
        public bool IsCanSort()
        {
            if (this.expressionAst == null)
                return false;

            SQLExpressionItem expItem = this.expressionAst as SQLExpressionItem;
            if (expItem != null)
            {
                if ((this.SQLContext.SyntaxProvider != null) &&
                    this.SQLContext.SyntaxProvider.IsUniversalExpressions())
                    return true;

                if (!expItem.IsLogical())
                    return true;
            }

            return ((this.expressionAst is SQLSelectItem) && (this.aggregateExpression != null));
        }


        /// <summary>
        /// Derives _columnAst and _columnDatasourceAst from the current expression; both are always
        /// reassigned so no stale node is left behind.
        /// </summary>
        protected void CalcColumnAndDatasource()
        {
            if (this.expressionAst is SQLExpressionItem)
            {
                // Brackets are removed first, so "(t.a)" still counts as a plain column.
                SQLExpressionItem exp = Helpers.ExpressionRemoveBrackets((SQLExpressionItem)this.expressionAst);
                if (exp is SQLExpressionColumn)
                {
                    this._columnDatasourceAst = ((SQLExpressionColumn)exp).Column.Datasource;
                    this._columnAst = ((SQLExpressionColumn)exp).Column;
                }
                else
                {
                    this._columnAst = null;
                    this._columnDatasourceAst = null;
                }
                return;
            }
            else if (this.expressionAst is SQLSelectItemAllTableColumns)
            {
                // A table.* item has a datasource but no single column.
                this._columnDatasourceAst = ((SQLSelectItemAllTableColumns)this.expressionAst).DatabaseObject.Datasource;
                this._columnAst = null;
                return;
            }
            this._columnAst = null;
            this._columnDatasourceAst = null;
        }

        /// <summary>
        /// Compares server SQL text, aggregate included, so SUM(a) does not equal a; select items
        /// such as * always give false.
        /// </summary>
        public bool IsEqualExpression(SQLExpressionItem ast)
        {
            if (this.expressionAst == null || ast == null)
                return false;
            if (!(this.expressionAst is SQLExpressionItem))
                return false;

            // GetExpression returns a temporary clone, disposed at the end of the using block.
            using (SQLExpressionItem exp = this.GetExpression())
            {
                return exp.GetSQL(SQLContext.SQLBuilderExpressionForServer) == ast.GetSQL(SQLContext.SQLBuilderExpressionForServer);
            }
        }

        /// <summary>
        /// Adds a conditional expression
        /// </summary>
        /// <param name="index">Index of the condition expression</param>
        /// <param name="expression"></param>
        public void AddCondition(int index, SQLExpressionItem expression)
        {
            // When the item has an expression item, the incoming condition's RemoveLExpression is
            // called with it, the same step SetConditionFromText performs before storing.
            SQLExpressionItem exp = this.expressionAst as SQLExpressionItem;
            if (exp != null)
            {
                SQLExpressionItem inExpression = expression;
                SQLExpressionItem outExpression = (SQLExpressionItem)this.expressionAst;
                inExpression.RemoveLExpression(outExpression);
            }

            // Grows the sparse list with null slots so index is valid.
            if (this.conditionList.Count <= index)
                Helpers.IListSetSize(this.conditionList, index + 1, false);

            if (this.conditionList[index] == null)
            {
                this.conditionList[index] = expression;
            }
            else
            {
                // A slot that already holds an AND is extended; any other existing condition is
                // replaced below by a new two-member AND.
                if (this.conditionList[index] is SQLExpressionAnd)
                {
                    var and = (SQLExpressionAnd)this.conditionList[index];

                    if (expression is SQLExpressionAnd)
                    {
                        var andInput = (SQLExpressionAnd)expression;
                        // Terms of an incoming AND are moved into the existing one one by one,
                        // with their subqueries registered as they go.
                        foreach (SQLExpressionItem item in andInput)
                        {
                            and.Add(item);
                            this.LoadSubQueries(item);
                        }

                        // The moved terms are extracted from the source AND before it is disposed,
                        // so disposing it does not dispose them.
                        for (int i = andInput.Count - 1; i >= 0; i--)
                            andInput.Extract(i);

                        expression.Dispose();
                        // Nulled so the final LoadSubQueries call is skipped, the moved terms
                        // having been registered already.
                        expression = null;
                    }
                    else if (expression is SQLExpressionLogicalCollection)
                    {
                        // OR groups and other logical collections are bracketed so "x AND (y OR
                        // z)" keeps its meaning.
                        and.Add(new SQLExpressionBrackets(this.SQLContext, expression));
                    }
                    else
                    {
                        and.Add(expression);
                    }
                }
                else
                {
                    //Create a two member and-collection
                    //add existing and new term
                    SQLExpressionItem item = (SQLExpressionItem)this.conditionList[index];
                    // The old condition is taken out of its slot and a new AND takes that slot,
                    // containing the old and new terms.
                    this.conditionList.RemoveAt(index);

                    var and = new SQLExpressionAnd(this.SQLContext);
                    this.conditionList.Insert(index, and);

                    if (item is SQLExpressionLogicalCollection)
                    {
                        and.Add(new SQLExpressionBrackets(this.SQLContext, item));
                    }
                    else
                    {
                        and.Add(item);
                    }

                    if (expression is SQLExpressionLogicalCollection)
                    {
                        and.Add(new SQLExpressionBrackets(this.SQLContext, expression));
                    }
                    else
                    {
                        and.Add(expression);
                    }
                }
            }

            // The stored condition now belongs to the item; its subqueries are registered.
            if (expression != null)
                this.LoadSubQueries(expression);
        }

        #endregion

        #region Data

        /// <summary>
        /// Returning true asks for the whole item to be removed when the datasource feeds the
        /// expression; otherwise only conditions that reference it are dropped and false keeps the
        /// item.
        /// </summary>
        protected override bool NotifyDatasourceDestroyingInternal(DataSource datasource)
        {
            // если источник для выражения то уничтожить колонку выражения
            SQLFromSource astSource = this.ExpressionDatasourceAST;
            SQLFromSource removingSource = datasource.FromSource;
            if (astSource == removingSource)
                return true;

            // если источник используется в выражении, уничтожить колонку
            var lst = new ArrayList();
            if (this.expressionAst != null)
            {
                this.expressionAst.GetReferencedDatasourcesRecursive(lst);
                if (lst.IndexOf(datasource.FromSource) != -1)
                    return true;
            }

            // уничтожить условия с этим источником
            using (new UpdateRegion(this))
            {
                // Goes backwards because clearing a slot can trim trailing nulls, which never
                // shifts lower indices.
                for (int i = ConditionCount - 1; i >= 0; i--)
                {
                    var ast = GetASTCondition(i);
                    if (ast != null)
                    {
                        lst.Clear();
                        ast.GetReferencedDatasourcesRecursive(lst);
                        if (lst.IndexOf(datasource.FromSource) != -1)
                            SetASTCondition(i, null);
                    }
                }

                this.NotifySQLUpdated();
            }

            return false;
        }

        protected override void NotifyDatasourceReplacedInternal(DataSource datasourceFrom, DataSource datasourceTo)
        {
            // With no expression the method returns at once.
            if (this.expressionAst == null)
                return;

            // если это источник выражения, заменяем его
            if (this._columnDatasourceAst == datasourceFrom.FromSource)
                this._columnDatasourceAst = datasourceTo.FromSource;

            // Retargets every reference in the expression tree; conditions are then retargeted the
            // same way.
            this.expressionAst.ReplaceReferencesToDatasourceRecursive(datasourceFrom.FromSource, datasourceTo.FromSource);

            // заменяем источник в условиях
            for (int i = ConditionCount - 1; i >= 0; i--)
            {
                var ast = GetASTCondition(i);
                if (ast != null)
                    ast.ReplaceReferencesToDatasourceRecursive(datasourceFrom.FromSource, datasourceTo.FromSource);
            }
        }

        /// <summary>
        /// Removes only trailing null slots: [a, null, b, null, null] becomes [a, null, b].
        /// </summary>
        public void ShrinkConditionList()
        {
            for (int i = this.conditionList.Count - 1; i >= 0; i--)
            {
                if (this.conditionList[i] != null)
                    break;
                this.conditionList.RemoveAt(i);
            }
        }

        /// <summary>
        /// Событие удаление выражения
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        public void MenuHandlerRemove(object sender, System.EventArgs e)
        {
            // BeforeQueryColumnListChanges and AfterQueryColumnListChanges bracket the edit so the
            // grid control can adapt around the removal.
            IQueryColumnListControl control = this.QueryColumnList.QueryColumnListControl;
            control.BeforeQueryColumnListChanges();

            // собственно сам обработчик события
            DisposeInUpdateRegion(sender, e);

            // возвращаем адаптер в нормальное состояние
            this.QueryColumnList.QueryColumnListControl.AfterQueryColumnListChanges();
        }

        /// <summary>
        /// Обработчик события "Вставить выражение"
        /// </summary>
        /// <param name="Sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        public void MenuHandlerInsertEmpty(object Sender, System.EventArgs e)
        {
            var control = this.QueryColumnList.QueryColumnListControl;
            control.BeforeQueryColumnListChanges();

            int index = this.QueryColumnList.Items.IndexOf(this);

            // Inserting at this item's own index puts the new empty row above it.
            this.QueryColumnList.AddEmptyRowAt(index);

            this.QueryColumnList.QueryColumnListControl.AfterQueryColumnListChanges();
        }

        /// <summary>
        /// Обработчик события передвинуть выражение вверх
        /// </summary>
        /// <param name="Sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        public void MenuHandlerMoveUp(object Sender, System.EventArgs e)
        {
            // The first row cannot move up.
            int i = this._owner.IndexOf(this);
            if (i > 0)
            {
                var control = this.QueryColumnList.QueryColumnListControl;
                control.BeforeQueryColumnListChanges();

                this.QueryColumnList.Move(i, i - 1);
                // When the moved row is the current one, the grid cursor follows it to its new
                // index.
                if (this.QueryColumnList.QueryColumnListControl.CurrentRow == i)
                    this.QueryColumnList.QueryColumnListControl.SetCurrentCell(
                                this.QueryColumnList.QueryColumnListControl.CurrentColumn, i - 1);

                this.QueryColumnList.QueryColumnListControl.AfterQueryColumnListChanges();
            }
        }

        /// <summary>
        /// Обработчик события передвинуть выражение вниз
        /// </summary>
        /// <param name="Sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        public void MenuHandlerMoveDown(object Sender, System.EventArgs e)
        {
            // The row at index Count - 1 cannot move down.
            int i = this.QueryColumnList.IndexOf(this);
            int j = this.QueryColumnList.Count - 1;
            if (i < j)
            {
                IQueryColumnListControl control = this.QueryColumnList.QueryColumnListControl;
                control.BeforeQueryColumnListChanges();

                this.QueryColumnList.Move(i, i + 1);
                // When the moved row is the current one, the grid cursor follows it to its new
                // index.
                if (this.QueryColumnList.QueryColumnListControl.CurrentRow == i)
                    this.QueryColumnList.QueryColumnListControl.SetCurrentCell(this.QueryColumnList.QueryColumnListControl.CurrentColumn, i + 1);

                this.QueryColumnList.QueryColumnListControl.AfterQueryColumnListChanges();
            }
        }
        #endregion

        /// <summary>
        /// Reports the owned expression, alias and non-null condition trees as child nodes; the
        /// aggregate and the order-by template are not included.
        /// </summary>
        protected override void GetASTChildren(IList l)
        {
            if (this.expressionAst != null)
            {
                int help = l.Add(this.expressionAst);
            }
            if (this.aliasExpression != null)
            {
                l.Add(aliasExpression);
            }
            for (int i = 0; i < this.conditionList.Count; i++)
            {
                if (this.conditionList[i] != null)
                    l.Add(this.conditionList[i]);
            }
        }

        /// <summary>
        /// Возвращает AST условия по его индексу в списке условий
        /// </summary>
        /// <param name="index">Индекс в списке условий</param>
        /// <returns></returns>
        public SQLExpressionItem GetASTCondition(int index)
        {
            // Returns the stored instance, not a copy; indices past the end give null.
            if (index < this.conditionList.Count)
                return (SQLExpressionItem)this.conditionList[index];

            return null;
        }

        protected override AstNode CreateResultAST()
        {
            // The item's contribution to the result tree is its generated select item.
            return this.GetSelectItem();
        }

        /// <summary>
        /// Resets the item to an empty row: all owned trees are disposed, sort, grouping and
        /// condition kind return to defaults and the item leaves the sort list.
        /// </summary>
        public void Clear()
        {
            using (new UpdateRegion(this))
            {
                if (this.expressionAst != null)
                {
                    this.expressionAst.Dispose();
                    this.expressionAst = null;
                }

                if (this.aliasExpression != null)
                {
                    this.aliasExpression.Dispose();
                    this.aliasExpression = null;
                }

                if (this.aggregateExpression != null)
                {
                    this.aggregateExpression.Dispose();
                    this.aggregateExpression = null;
                }

                // Null slots are skipped; every real condition is disposed before the list is
                // emptied.
                foreach (IDisposable item in this.conditionList)
                    if (item != null)
                        item.Dispose();
                this.conditionList.Clear();

                if (this._orderBy != null)
                {
                    this._orderBy.Dispose();
                    this._orderBy = null;
                }

                // These point into the disposed expression, so they are only nulled.
                this._columnAst = null;
                this._columnDatasourceAst = null;
                this.conditionKind = ConditionType.Where;
                this._sort = ItemSortType.None;
                this._grouping = false;
                this.QueryColumnList.OrderByItems.Remove(this);
                NotifySQLUpdated();
            }
        }

        public void LoadFromAST(AstNode a, bool doFixup)
        {
            // diassemble alias and expression
            if (a is SQLSelectItem)
            {
                // A select item with an expression is taken apart: the expression and alias are
                // detached from the source node, so the item owns them and the caller can dispose
                // the empty shell.
                if (a is SQLSelectItemExpression)
                {
                    SQLSelectItemExpression ast = (SQLSelectItemExpression)a;
                    this.expressionAst = ast.Expression;
                    ast.Expression = null;
                    this.aliasExpression = ast.Alias;
                    ast.Alias = null;
                }
                else
                {
                    // Other select items, such as * or table.*, are cloned whole.
                    this.expressionAst = ((SQLSelectItem)a).Clone(this.SQLContext);
                }
            }
            else if (a is SQLExpressionItem)
            {
                // Plain expressions are cloned and their column prefixes restored.
                this.expressionAst = a.Clone(this.SQLContext);
                this.expressionAst.RestoreColumnPrefixRecursive(true);

                // With doFixup the clone is prepared and fixed up against this item's context.
                if (doFixup)
                {
                    var starAggregates = new ArrayList();
                    var oneParamAggregates = new ArrayList();
                    this.GatherPrepareAndFixupContext(starAggregates, oneParamAggregates, true);

                    this.expressionAst.PrepareAndFixupRecursive(starAggregates, oneParamAggregates, true);
                }
            }

            // Column, datasource and subqueries are refreshed for whatever expression was loaded.
            this.CalcColumnAndDatasource();

            this.LoadSubQueries(this.expressionAst);

            NotifySQLUpdated();
        }

        /// <summary>
        /// Возвращает текущее выражение как элемент сортировки SQLOrderByItem
        /// </summary>
        /// <returns></returns>
        public SQLOrderByItem GetOrderByItem()
        {
            // Starts from a clone of the template, which keeps loaded attributes, or from a new
            // item when there is none; the caller owns the result.
            SQLOrderByItem orderByItem = this._orderBy == null ?
                                         new SQLOrderByItem(this.SQLContext) :
                                         (SQLOrderByItem)this._orderBy.Clone(this.SQLContext);

            // In a query with unions a selected item is ordered by its output name when it
            // occupies exactly one name; otherwise the full expression is used.
            if (this.Select && this.QueryColumnList.UnionSubQuery.RootQuery.IsQueryWithUnions())
            {
                using (AstIdentifierList colList = this.GetOccupiedColumnNames())
                    if (colList.Count == 1)
                    {
                        var exp = new SQLExpressionColumn(this.SQLContext);
                        exp.Column = new SQLObjectColumn(this.SQLContext);
                        exp.Column.Add(colList[0].Clone(this.SQLContext));
                        orderByItem.Expression = exp;
                    }
                    else
                    {
                        orderByItem.Expression = GetExpression();
                    }
            }
            else if ((this.SQLContext.SyntaxProvider.IsSupportOrderByAlias()) &&
                this.Select && this.Alias != null && this.Alias.Alias != null)
            {
                var exp = new SQLExpressionColumn(this.SQLContext);
                var column = new SQLObjectColumn(SQLContext);
                column.Add(Alias.Alias.Clone(SQLContext));
                exp.Column = column;
                orderByItem.Expression = exp;
            }
            else
            {
                orderByItem.Expression = GetExpression();
            }

            // Only Desc is written explicitly; any other direction keeps the sort order of the
            // clone or of the new item.
            if (this.SortType == ItemSortType.Desc)
                orderByItem.Sort = SQLOrderByOrders.Desc;

            orderByItem.NullOrdering = this.SortNullOrdering;
            return orderByItem;
        }

        /// <summary>
        /// Возвращает текущее выражение как элемент группировки, используя псевдоним,
        /// если синтаксис это поддерживает.
        /// </summary>
        /// <returns></returns>
        private SQLObjectColumn NewColumn(AstNode alias)
        {
            var column = new SQLObjectColumn(SQLContext);
            column.Add((AstToken)alias.Clone(SQLContext));
            return column;
        }

        /// <summary>
        /// Groups by the alias when the provider supports it and the item is selected with an alias
        /// token; otherwise groups by a fresh clone of the full expression.
        /// </summary>
        public SQLExpressionItem GetGroupByItem()
        {
            bool isSupportGroupByAlias = SQLContext.SyntaxProvider.IsSupportGroupByAlias();
            if (isSupportGroupByAlias && Select && Alias != null && Alias.Alias != null)
                return new SQLExpressionColumn(SQLContext) {Column = NewColumn(Alias.Alias)};
            return GetExpression();
        }


        public void SetFieldExpression(DataSource ds, string fieldName)
        {
            using (new UpdateRegion(this))
            {
                // An empty field name selects all columns of the datasource as a table.* item.
                if (string.IsNullOrEmpty(fieldName))
                {
                    var select = new SQLSelectItemAllTableColumns(SQLContext);
                    select.DatabaseObject = new SQLDatabaseObject(SQLContext);
                    select.DatabaseObject.Datasource = ds.FromSource;
                    LoadFromAST(select, true);
                }
                else
                {
                    var select = new SQLSelectItemExpression(SQLContext);
                    select.Expression = new SQLExpressionColumn(SQLContext);
                    ((SQLExpressionColumn)select.Expression).Column = new SQLObjectColumn(SQLContext);
                    var column = ((SQLExpressionColumn)select.Expression).Column;

                    // Устанавливаем имя поля
                    string _fieldName = fieldName;
                    // The name is added with the provider's identifier case sensitivity so the
                    // metadata lookup matches the way the database compares names.
                    bool caseSensetive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();

                    column.AddName(_fieldName, caseSensetive);
                    ((SQLExpressionColumn)(select.Expression)).Column.Datasource = ds.FromSource;

                    // When the field exists in metadata, the column name is replaced by the
                    // metadata name and the field is attached.
                    int index = SQLContext.SyntaxProvider.FindFieldInMetadata(((SQLExpressionColumn)(select.Expression)).Column, ds.FromSource.Metadata);
                    if (index != -1)
                    {
                        // get the right attributes from metadata
                        var fieldData = (MetadataField)((SQLExpressionColumn)(select.Expression)).Column.Datasource.Metadata[index];
                        ((SQLExpressionColumn)(select.Expression)).Column.Assign(fieldData.Name);
                        ((SQLExpressionColumn)(select.Expression)).Column.MetadataField = fieldData;
                        // With the option on and an alternate name present, the item gets an AS
                        // alias made unique within the list from that alternate name.
                        if (this.QueryBuilder.BehaviorOptions.CreateColumnAliasesFromAltNames && !string.IsNullOrEmpty(fieldData.AltName))
                        {
                                select.Alias = new SQLAliasExpressionAlias(SQLContext);
                                ((SQLAliasExpressionAlias)select.Alias).AsKeyword = true;
                                select.Alias.Alias = QueryColumnList.CreateUniqueAlias(fieldData.AltName);
                        }
                    }

                    // LoadFromAST detaches the expression and alias from the temporary select
                    // item.
                    LoadFromAST(select, true);

                    // If any row in the list is grouped or uses HAVING, the new field column joins
                    // the grouping with WHERE conditions.
                    for (index = 0; index < QueryColumnList.Count; index++)
                        if (QueryColumnList[index].Grouping || QueryColumnList[index].ConditionType == ConditionType.Having)
                            break;

                    if (index < QueryColumnList.Count)
                    {
                        Grouping = true;
                        ConditionType = ConditionType.Where;
                    }
                }

                NotifySQLUpdated();
            }
        }

        /// <summary>
        /// Get query popup menu
        /// </summary>
        /// <returns></returns>
        public override ICustomContextMenu GetPopupMenu()
        {
            // Enabling depends on the row index: with 5 rows, Move up is enabled for rows 1 to 4,
            // Move down for rows 0 to 2, and Remove and Insert for rows 0 to 3.
            ICustomContextMenu pm = ControlFactory.GetCustomContextMenu();

            pm.AddItem(
                Helpers.Localizer.GetString(
                "MenuMoveUp",
                Constants.strMoveUp),
                this.MenuHandlerMoveUp,
                false,
                _owner.Items.IndexOf(this) > 0,
                null,
                null).ShortcutKeys =
                Keys.Alt |
                Keys.Up;

            pm.AddItem(
                Helpers.Localizer.GetString(
                "MenuMoveDown",
                Constants.strMoveDown),
                this.MenuHandlerMoveDown,
                false,
                _owner.Items.IndexOf(this) < _owner.Count - 2,
                null,
                null).ShortcutKeys =
                    Keys.Alt |
                    Keys.Down;

            pm.AddSeparator();

            pm.AddItem(
                Helpers.Localizer.GetString(
                "MenuRemoveItem",
                Constants.strRemoveItem),
                this.MenuHandlerRemove,
                false,
                _owner.Items.IndexOf(this) < _owner.Count - 1,
                null,
                null).ShortcutKeys =
                Keys.Alt |
                Keys.Delete;

            pm.AddItem(
                Helpers.Localizer.GetString(
                "MenuInsertEmptyItem",
                Constants.strInsertEmtyItem),
                this.MenuHandlerInsertEmpty,
                false,
                _owner.Items.IndexOf(this) < _owner.Count - 1,
                null,
                null).ShortcutKeys =
                Keys.Alt |
                Keys.Insert;

            return pm;
        }

        private string GetSortTypeStringInternal(ItemSortType sortType)
        {
            // Names are indexed by the enum's integer value, so the order of Helpers.SortTypeNames
            // must follow ItemSortType.
            return Helpers.SortTypeNames[(int)sortType];
        }

        /// <summary>
        /// Функция возвращает привязанное к выражению AST выражение
        /// </summary>
        /// <param name="expression">строка</param>
        /// <param name="ast">AST</param>
        /// <param name="aliasExpression"></param>
        /// <returns>true - разбор успешен</returns>
        private bool ParseSelectItem(string expression, out AstNode ast, out SQLAliasExpression aliasExpression)
        {
            // Output set up front so every return path leaves it defined.
            aliasExpression = null;

            if (string.IsNullOrEmpty(expression))
            {
                // Empty text is a success with no tree, which the caller treats as clearing the
                // row.
                ast = null;
                return true;
            }

            // A bare identifier is first looked up as a field of the FROM datasources, last
            // datasource first; the new column node is filled through this.expressionAst, which is
            // the same field as ast because the caller passes it as the out argument.
            if (this.SQLContext.IsValidIdent(expression))
            {
                // variable naming identity
                var dslist = new ArrayList();
                DataSourceGroup group = this.QueryColumnList.UnionSubQuery.FromClause;
                if (group != null)
                    group.GetDatasources(dslist);

                for (int i = dslist.Count - 1; i >= 0; i--)
                {
                    DataSource ds = (DataSource)dslist[i];
                    if (ds.FromSource.Metadata.FindItem<MetadataField>(expression) != null)
                    {
                        ast = new SQLExpressionColumn(this.SQLContext);
                        ((SQLExpressionColumn)this.expressionAst).Column = new SQLObjectColumn(this.SQLContext);
                        ((SQLExpressionColumn)this.expressionAst).Column.Datasource = ds.FromSource;
                        ((SQLExpressionColumn)this.expressionAst).Column.AddName(expression);
                        return true;
                    }
                }
            }

            // Otherwise the text is parsed as a select item; an expression with an alias is split,
            // both parts detached, so the caller owns them separately.
            var selectItem = this.SQLContext.ParseSelectItem(expression);
            if (selectItem != null)
            {
                if (selectItem is SQLSelectItemExpression)
                {
                    if (((SQLSelectItemExpression)selectItem).Alias != null)
                    {
                        aliasExpression = ((SQLSelectItemExpression)selectItem).Alias;
                        ((SQLSelectItemExpression)selectItem).Alias = null;
                    }
                    ast = ((SQLSelectItemExpression)selectItem).Expression;
                    ((SQLSelectItemExpression)selectItem).Expression = null;

                    return true;
                }

                // Other select items, such as *, are returned whole.
                ast = selectItem;
                return true;
            }

            // Last chance: parsing as a logical expression; false only when that fails too.
            ast = this.SQLContext.ParseLogicalExpression(expression, true);
            if (ast != null)
                return true;
            return false;
        }

        /// <summary>
        /// Resolves identifiers to column in expression tree
        /// </summary>
        /// <param name="ast">Ast's to resolve</param>
        private void ResolveNamesInExpressionTree(AstNode ast)
        {
            if (ast == null)
                return;

            // Simplifies the tree before identifiers are bound.
            ast.SimplifyTreeRecursive();

            ArrayList starAggregates = new ArrayList();
            ArrayList oneParamAggregates = new ArrayList();
            this.GatherPrepareAndFixupContext(starAggregates, oneParamAggregates, true);

            // Any source that is a subquery proxy for this item's own root query is removed from
            // the context before fixup.
            SubQuery rootQuery = this.QueryColumnList.UnionSubQuery.RootQuery;
            for (int i = oneParamAggregates.Count - 1; i >= 0; i--)
            {
                var source = (SQLFromSource)oneParamAggregates[i];
                if (source is SQLFromQuery &&
                    ((SQLFromQuery)source).SubQuery is SubSelectStatementProxy &&
                    ((SubSelectStatementProxy)((SQLFromQuery)source).SubQuery).SubQuery == rootQuery)
                {
                    oneParamAggregates.RemoveAt(i);
                }
            }

            ast.PrepareAndFixupRecursive(starAggregates, oneParamAggregates, true);
        }

        /// <summary>
        /// Grouping is allowed for integer constants and for expressions that reference at least
        /// one column: "5" and "t.a + 1" qualify, while "'abc'" or a select item such as * do not.
        /// </summary>
        public bool IsCanGrouping()
        {
            SQLExpressionItem exp = this.expressionAst as SQLExpressionItem;
            if (exp != null)
            {
                if (IsConstantExpression(exp))
                    return true;

                return !IsVirtualExpressionItem(exp);
            }
            return false;
        }

        private static bool IsVirtualExpressionItem(SQLExpressionItem expression)
        {
            // When the tree shows no columns, the lookup is repeated on a clone and only the
            // second result counts.
            List<SQLObjectColumn> columnList = new List<SQLObjectColumn>();
            expression.GetReferencedColumnsRecursive(columnList);

            if (columnList.Count == 0)
            {
                SQLExpressionItem expressionClone = expression.Clone(expression.SQLContext);
                expressionClone.GetReferencedColumnsRecursive(columnList);
            }

            return (columnList.Count == 0);
        }

        private static bool IsConstantExpression(SQLExpressionItem exp)
        {
            // True only for a single number token that int.TryParse accepts: "3" qualifies, "1.5"
            // does not, nor does "99999999999", which overflows int.
            SQLExpressionConstant constantExpression = exp as SQLExpressionConstant;
            if (constantExpression != null &&
                constantExpression.Count == 1 &&
                constantExpression.Items[0] is AstTokenNumber)
            {
                int number;
                return int.TryParse(((AstTokenNumber)constantExpression.Items[0]).Token, out number);
            }
            return false;
        }

        /// <summary>
        /// Conditions fit plain expressions and aggregated select items, the same shapes IsCanSort
        /// accepts under a universal-expressions provider.
        /// </summary>
        public bool IsSupportConditions()
        {
            if (this.expressionAst == null)
                return false;

            if (this.expressionAst is SQLExpressionItem)
                return true;

            if ((this.expressionAst is SQLSelectItem) && (this.aggregateExpression != null))
                return true;

            return false;
        }

        /// <summary>
        /// Stores a condition at index, taking ownership: the previous slot value is disposed, the
        /// list grows only for non-null values, and a null beyond the end does nothing.
        /// </summary>
        protected void SetASTCondition(int index, SQLExpressionItem expression)
        {
            using (new UpdateRegion(this))
            {
                if (expression != null && index >= this.conditionList.Count)
                    Helpers.IListSetSize(this.conditionList, index + 1, false);

                if (index < this.conditionList.Count)
                {
                    if (this.conditionList[index] != null)
                        ((SQLExpressionItem)this.conditionList[index]).Dispose();
                    this.conditionList[index] = expression;
                }

                if (expression == null)
                {
                    // Removing a condition trims trailing empty slots.
                    ShrinkConditionList();
                }
            }
        }

        protected override void DoSQLUpdated()
        {
            // No cleanup during teardown, when the state is being destroyed anyway.
            if (this.IsDisposing)
                return;
            base.DoSQLUpdated();

            // After each change the item drops settings its expression no longer supports:
            // selection, alias, sort, grouping and conditions.
            if (!IsCanSelect())
            {
                // Setting false goes through SelectInternal, which never throws for false.
                Select = false;
            }

            if (!IsSupportsAlias())
                this.AliasString = string.Empty;

            // The sort field is reset directly and the item removed from the sort list; the
            // order-by template is not touched here.
            if (!IsCanSort())
            {
                this.QueryColumnList.OrderByItems.Remove(this);
                this._sort = ItemSortType.None;
            }

            if (!IsCanGrouping())
            {
                this._grouping = false;
            }

            if (!IsSupportConditions())
            {
                // Every real condition is disposed before the list is emptied.
                for (int i = this.conditionList.Count - 1; i >= 0; i--)
                {
                    if (this.conditionList[i] != null)
                        ((SQLExpressionItem)this.conditionList[i]).Dispose();
                }
                this.conditionList.Clear();
            }
        }

        /// <summary>
        /// Builds a new standalone expression the caller must dispose: the aggregate clone wraps a
        /// clone of the expression as its only parameter, e.g. SUM(t.a).
        /// </summary>
        public SQLExpressionItem GetExpression()
        {
            if (this.expressionAst == null)
                return null;

            if (this.aggregateExpression != null)
            {
                var exp = (SQLExpressionAggregate)this.aggregateExpression.Clone(this.SQLContext);
                // When the expression is a select item such as *, the aggregate clone is returned
                // with no parameter list built here.
                if (this.expressionAst is SQLExpressionItem)
                {
                    exp.Params = new SQLExpressionList(this.SQLContext);
                    exp.Params.Add(((SQLExpressionItem)this.expressionAst).Clone(this.SQLContext));
                }

                return exp;
            }
            // Without an aggregate, plain expressions are cloned and select items give null.
            if (this.expressionAst is SQLExpressionItem)
                return ((SQLExpressionItem)this.expressionAst).Clone(this.SQLContext);
            return null;
        }

        public SQLSelectItem GetSelectItem()
        {
            if (this.expressionAst == null)
                return null;

            // Aggregated and plain expressions are wrapped in a new select item with a cloned
            // alias.
            SQLExpressionItem ch = this.GetExpression();
            if (ch != null)
            {
                var res = new SQLSelectItemExpression(this.SQLContext);
                res.Expression = ch;
                if (this.aliasExpression != null)
                    res.Alias = (SQLAliasExpression)this.aliasExpression.Clone(this.SQLContext);
                // Data links the generated node back to this item so result nodes can be traced to
                // their grid row.
                res.Data = this;
                return res;
            }
            if (this.expressionAst is SQLSelectItem)
            {
                // Select items such as * or table.* are cloned as they are.
                var result = (SQLSelectItem)this.expressionAst.Clone(this.SQLContext);
                result.Data = this;
                return result;
            }
            return null;
        }

        /// <summary>
        /// Функция извлекать префикс из выражения
        /// </summary>
        /// <param name="text">Строка</param>
        /// <returns>Префикс</returns>
        private SQLAggregateParamPrefix ExtractPrefixFromString(ref string text)
        {
            int tlen = text.Length;

            if (tlen >= Constants.strSQLAggregateParamPrefixAll.Length)
            {
                if (text.Substring(text.Length - Constants.strSQLAggregateParamPrefixAll.Length,
                                   Constants.strSQLAggregateParamPrefixAll.Length) == Constants.strSQLAggregateParamPrefixAll)
                {
                    text = text.Substring(0, text.Length - Constants.strSQLAggregateParamPrefixAll.Length);
                    return SQLAggregateParamPrefix.All;
                }

                if (tlen >= Constants.strSQLAggregateParamPrefixDistinct.Length)
                {
                    if (text.Substring(text.Length - Constants.strSQLAggregateParamPrefixDistinct.Length,
                                       Constants.strSQLAggregateParamPrefixDistinct.Length) == Constants.strSQLAggregateParamPrefixDistinct)
                    {
                        text = text.Substring(0, text.Length - Constants.strSQLAggregateParamPrefixDistinct.Length);
                        return SQLAggregateParamPrefix.Distinct;
                    }
                }
                if (tlen >= Constants.strSQLAggregateParamPrefixUnique.Length)
                {
                    if (text.Substring(text.Length - Constants.strSQLAggregateParamPrefixUnique.Length,
                                       Constants.strSQLAggregateParamPrefixUnique.Length) == Constants.strSQLAggregateParamPrefixUnique)
                    {
                        text = text.Substring(0, text.Length - Constants.strSQLAggregateParamPrefixUnique.Length);
                        return SQLAggregateParamPrefix.Unique;
                    }
                }
            }

            return SQLAggregateParamPrefix.All;
        }

        #region AggregateExpression internal methods

        private void AggregateSetInternal(SQLExpressionAggregate value)
        {
            // Same reference is a no-op.
            if (value == this.Aggregate)
                return;

            using (new UpdateRegion(this))
            {
                if (value == null)
                {
                    Helpers.Free(ref this.aggregateExpression);
                }
                else
                {
                    // An aggregate of the same runtime type is updated in place with Assign; a
                    // different type replaces the stored one with a clone, so the caller keeps
                    // ownership of value in both cases.
                    SQLExpressionAggregate valueType = value;
                    SQLExpressionAggregate fAggregateType = this.aggregateExpression;
                    var t1 = valueType.GetType();
                    var t2 = fAggregateType == null ? null : fAggregateType.GetType();

                    if (t2 == t1)
                    {
                        if (fAggregateType == null)
                            this.aggregateExpression = (SQLExpressionAggregate)value.Clone(this.SQLContext);
                        else
                            fAggregateType.Assign(value);
                    }
                    else
                    {
                        Helpers.Free(ref this.aggregateExpression);
                        this.aggregateExpression = (SQLExpressionAggregate)value.Clone(this.SQLContext);
                    }
                }
                // An aggregated column cannot be grouped and filters with HAVING; without an
                // aggregate conditions go back to WHERE.
                if (this.aggregateExpression != null)
                {
                    this.Grouping = false;
                    this.ConditionType = ConditionType.Having;
                }
                else
                {
                    this.ConditionType = ConditionType.Where;
                }

                // Column and datasource are recomputed after the aggregate changes.
                this.CalcColumnAndDatasource();
                NotifySQLUpdated();
            }
        }

        #endregion

        #region AggregateName internal methods

        private SQLQualifiedName AggregateNameInternal()
        {
            // Null when there is no aggregate.
            if (this.Aggregate == null)
                return null;

            return this.Aggregate.Name;
        }

        private void AggregateNameSetInternal(SQLQualifiedName aggregateName)
        {
            // A real change is looked up first among prefixed, then one-parameter, then star
            // aggregates for the current expression; a name found in none of them leaves
            // everything unchanged.
            if (aggregateName != this.AggregateName &&
                !SQLContext.IsQualifiedNamesEqual(aggregateName, this.AggregateName))
            {
                var starAggregates = new SQLQualifiedNameList(SQLContext);
                var oneParamAggregates = new SQLQualifiedNameList(SQLContext);
                var prefixed1ParamAggregates = new SQLQualifiedNameList(SQLContext);
                this.GetAggregateNameList(starAggregates, oneParamAggregates, prefixed1ParamAggregates);

                using (new UpdateRegion(this))
                {
                    foreach (SQLQualifiedName n in prefixed1ParamAggregates)
                    {
                        if (SQLContext.IsQualifiedNamesEqual(aggregateName, n))
                        {
                            // An existing aggregate is renamed in place, keeping its prefix, since
                            // prefixed aggregates accept one.
                            if (this.Aggregate != null)
                            {
                                this.Aggregate.Name.Assign(aggregateName);
                                NotifySQLUpdated();
                                return;
                            }

                            // Without an existing aggregate a new one is built and assigned
                            // through Aggregate, which stores a clone.
                            var exp = new SQLExpressionAggregate(this.SQLContext);
                            exp.Name = aggregateName.Clone(SQLContext);
                            this.Aggregate = exp;
                            return;
                        }
                    }

                    foreach (SQLQualifiedName n in oneParamAggregates)
                    {
                        if (SQLContext.IsQualifiedNamesEqual(aggregateName, n))
                        {
                            // One-parameter aggregates have no prefix, so renaming into one resets
                            // it to All.
                            if (this.Aggregate != null)
                            {
                                this.Aggregate.Name.Assign(aggregateName);
                                this.AggregatePrefix = SQLAggregateParamPrefix.All;
                                NotifySQLUpdated();
                                return;
                            }

                            var exp = new SQLExpressionAggregate(this.SQLContext);
                            exp.Name = aggregateName.Clone(SQLContext);
                            this.Aggregate = exp;
                            return;
                        }
                    }

                    foreach (SQLQualifiedName n in starAggregates)
                    {
                        if (SQLContext.IsQualifiedNamesEqual(aggregateName, n))
                        {
                            // Star aggregates have no prefix either, so renaming into one also
                            // resets it to All.
                            if (this.Aggregate != null)
                            {
                                this.Aggregate.Name.Assign(aggregateName);
                                this.AggregatePrefix = SQLAggregateParamPrefix.All;
                                NotifySQLUpdated();
                                return;
                            }

                            var exp = new SQLExpressionAggregate(this.SQLContext);
                            exp.Name = aggregateName.Clone(SQLContext);
                            this.Aggregate = exp;
                            return;
                        }
                    }
                }
            }
            else
            {
                this.Aggregate = null;
            }
        }

        #endregion

        #region AggregatePrefix internal methods

        private SQLAggregateParamPrefix AggregatePrefixInternal()
        {
            // No aggregate reports All.
            if (this.Aggregate == null)
                return SQLAggregateParamPrefix.All;
            return this.Aggregate.Prefix;
        }

        private void AggregatePrefixSetInternal(SQLAggregateParamPrefix prefix)
        {
            // Ignored without an aggregate or when unchanged.
            if (this.aggregateExpression == null || prefix == this.AggregatePrefix)
                return;

            using (new UpdateRegion(this))
            {
                this.aggregateExpression.Prefix = prefix;
                NotifySQLUpdated();
            }
        }

        #endregion

        #region AggregateString internal methods

        private string AggregateStringInternal()
        {
            // Empty when there is no aggregate name.
            if (this.AggregateName == null)
                return "";

            // The name is rendered with the non-quoting builder so it matches the entries of
            // GetAggregateStringList.
            string strResult = this.GetSQLFunctionName(this.SQLContext.SQLBuilderExpressionNonQuoted, this.AggregateName);
            switch (this.AggregatePrefix)
            {
                case SQLAggregateParamPrefix.Distinct:
                    strResult += Constants.strSQLAggregateParamPrefixDistinct;
                    break;
                case SQLAggregateParamPrefix.Unique:
                    strResult += Constants.strSQLAggregateParamPrefixUnique;
                    break;
                case SQLAggregateParamPrefix.All:
                    break;
                default:
                    break;
            }
            return strResult;
        }

        private void AggregateStringSetInternal(string aggregateString)
        {
            const string strnone = "";
            // Normalized to trimmed upper case so suffix stripping and list comparison agree.
            var aggregateStringOrg = aggregateString == null ?
                            strnone : aggregateString.Trim().ToUpper();

            if (!string.IsNullOrEmpty(aggregateStringOrg))
            {
                // The prefix keyword is split off first, then the bare name is compared
                // case-insensitively with the list names.
                var orgPrefix = this.ExtractPrefixFromString(ref aggregateStringOrg);
                var starAggregates = new SQLQualifiedNameList(SQLContext);
                var oneParamAggregates = new SQLQualifiedNameList(SQLContext);
                var prefixed1ParamAggregates = new SQLQualifiedNameList(SQLContext);
                this.GetAggregateNameList(starAggregates, oneParamAggregates, prefixed1ParamAggregates);

                using (new UpdateRegion(this))
                {
                    // Prefixed aggregates are tried first, since only they keep the parsed prefix.
                    for (int i = 0; i < prefixed1ParamAggregates.Count; i++)
                    {
                        // Проверка если функция со спецфикаторами
                        var curAgrre = this.GetSQLFunctionName(this.SQLContext.SQLBuilderExpressionNonQuoted,
                                                               prefixed1ParamAggregates[i]);
                        if (string.Compare(aggregateStringOrg, curAgrre, true) == 0)
                        {
                            var exp = new SQLExpressionAggregate(this.SQLContext);
                            exp.Name = prefixed1ParamAggregates[i].Clone(SQLContext);
                            exp.Prefix = orgPrefix;
                            this.Aggregate = exp;
                            return;
                        }
                    }

                    // One-parameter and star aggregates are tried only when no Distinct or Unique
                    // suffix was given; so a name with such a suffix that matches no prefixed
                    // aggregate changes nothing.
                    if (orgPrefix == SQLAggregateParamPrefix.All)
                    {
                        for (int i = 0; i < oneParamAggregates.Count; i++)
                        {
                            // Проверка если функция 1-параметрическая
                            string curAgrre = this.GetSQLFunctionName(this.SQLContext.SQLBuilderExpressionNonQuoted,
                                                                      oneParamAggregates[i]);
                            if (string.Compare(aggregateStringOrg, curAgrre, true) == 0)
                            {
                                var exp = new SQLExpressionAggregate(this.SQLContext);
                                exp.Name = oneParamAggregates[i].Clone(SQLContext);
                                this.Aggregate = exp;
                                return;
                            }
                        }

                        for (int i = 0; i < starAggregates.Count; i++)
                        {
                            // Проверка если функция 0-параметрическая
                            string curAgrre = this.GetSQLFunctionName(this.SQLContext.SQLBuilderExpressionNonQuoted,
                                                                      starAggregates[i]);
                            if (string.Compare(aggregateStringOrg, curAgrre, true) == 0)
                            {
                                var exp = new SQLExpressionAggregate(this.SQLContext);
                                exp.Name = starAggregates[i].Clone(SQLContext);
                                this.Aggregate = exp;
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Empty input removes the aggregate.
                this.Aggregate = null;
            }
        }

        #endregion

        /// <summary>
        /// Fills the aggregate name lists that fit the current expression; each list that is passed
        /// is cleared first, and null lists are skipped.
        /// </summary>
        public void GetAggregateNameList(
            SQLQualifiedNameList starAggregates,
            SQLQualifiedNameList oneParamAggregates,
            SQLQualifiedNameList prefixed1ParamAggregates)
        {
            if (starAggregates != null)
                starAggregates.Clear();

            if (oneParamAggregates != null)
                oneParamAggregates.Clear();

            if (prefixed1ParamAggregates != null)
                prefixed1ParamAggregates.Clear();

            if (this.expressionAst != null)
            {
                if (this.expressionAst is SQLExpressionItem)
                {
                    // Non-logical expressions, or any expression under a universal-expressions
                    // provider, take one-parameter and prefixed aggregates, the latter extended
                    // with aggregates from the metadata container.
                    if (!(((SQLExpressionItem)this.expressionAst).IsLogical()) || this.SQLContext.SyntaxProvider.IsUniversalExpressions())
                    {
                        if (oneParamAggregates != null)
                            this.SQLContext.SyntaxProvider.Get1ParamAggregateNames(oneParamAggregates);

                        if (prefixed1ParamAggregates != null)
                        {
                            SQLContext.SyntaxProvider.GetPrefixed1ParamAggregateNames(prefixed1ParamAggregates);
                            foreach (MetadataAggregate agg in this.QueryBuilder.MetadataContainer.FindItems<MetadataAggregate>(MetadataType.Aggregate))
                            {
                                prefixed1ParamAggregates.Add(agg.GetSQLQualifiedName(null,
                                    SQLContext.SQLBuilderExpression.UseAltNames,
                                    SQLContext.SQLBuilderExpression.ObjectPrefixSkipping));
                            }
                        }
                    }
                }
                else if (this.expressionAst is SQLSelectItem)
                {
                    if (starAggregates != null)
                        SQLContext.SyntaxProvider.GetStarAggregateNames(starAggregates);
                }
            }
        }

        public void GetAggregateStringList(List<string> list)
        {
            // The three source lists own their names and are disposed when the using blocks end.
            using (var starAggregateList = new SQLQualifiedNameList(SQLContext))
            using (var oneParamAggregateList = new SQLQualifiedNameList(SQLContext))
            using (var prefixed1ParamAggregateList = new SQLQualifiedNameList(SQLContext))
            {
                GetAggregateNameList(starAggregateList, oneParamAggregateList, prefixed1ParamAggregateList);

                // totalList only borrows the source names so they can be sorted together.
                var totalList = new SQLQualifiedNameList(SQLContext);
                try
                {
                    for (int i = starAggregateList.Count - 1; i >= 0; i--)
                        totalList.Add(starAggregateList[i]);

                    for (int i = oneParamAggregateList.Count - 1; i >= 0; i--)
                        totalList.Add(oneParamAggregateList[i]);

                    for (int i = prefixed1ParamAggregateList.Count - 1; i >= 0; i--)
                        totalList.Add(prefixed1ParamAggregateList[i]);

                    totalList.SortByNames();

                    // The output starts with an empty entry meaning "no aggregate".
                    list.Clear();
                    list.Add("");

                    for (int i = 0; i < totalList.Count; i++)
                    {
                        var curAgrre = this.GetSQLFunctionName(this.SQLContext.SQLBuilderExpressionNonQuoted,
                                                               totalList[i]);
                        list.Add(curAgrre);
                        // Prefixed aggregates also get an entry with the Distinct suffix, so a
                        // prefixed COUNT yields both "COUNT" and "COUNT" plus that suffix.
                        if (prefixed1ParamAggregateList.IndexOf(totalList[i]) != -1)
                            list.Add(curAgrre + Constants.strSQLAggregateParamPrefixDistinct);
                    }
                }
                finally
                {
                    // элементы принадлежат исходным спискам
                    for (int i = totalList.Count - 1; i >= 0; i--)
                        totalList.Extract(totalList[i]);
                    totalList.Dispose();
                }
            }
        }

        #region Grouping internal methods

        private void GroupingInternal(bool group)
        {
            // Unchanged value is ignored.
            if (this._grouping == group)
                return;

            using (new UpdateRegion(this))
            {
                this._grouping = group;
                NotifySQLUpdated();
            }
        }

        #endregion

        #region ConditionType internal methods

        private void ConditionTypeSetInternal( ConditionType conditionType)
        {
            // Unchanged value is ignored.
            if (this.conditionKind == conditionType)
                return;

            using (new UpdateRegion(this))
            {
                this.conditionKind = conditionType;
                NotifySQLUpdated();
            }
        }

        #endregion

        #region GroupingTypeString internal methods

        private string GroupingTypeStringInternal()
        {
            // An empty row shows nothing.
            if (this.Expression == null)
                return string.Empty;

            // Checked in order: a grouped column without aggregate shows the grouping label; an
            // ungrouped one with HAVING shows the having label; an aggregate with HAVING shows its
            // aggregate text; without aggregate, WHERE shows the where label; an aggregate
            // combined with WHERE shows nothing.
            if (this.Aggregate == null && this.Grouping)
                return Constants.strGrouping;

            if (this.Aggregate == null && !this.Grouping &&
                this.ConditionType == ConditionType.Having)
                return Helpers.Localizer.GetString(
                                "strHavingExpression",
                                Constants.strHavingExpr);

            if (this.Grouping)
                return string.Empty;

            if (this.Aggregate != null && this.ConditionType == ConditionType.Having)
                return this.AggregateString;

            if (this.Aggregate == null && this.ConditionType == ConditionType.Where)
                return Helpers.Localizer.GetString(
                                "strWhereCondition",
                                Constants.strConditionWhere);

            return string.Empty;
        }

        private void GroupingTypeStringSetInternal(string groupingString)
        {
            string strnone = string.Empty;
            var groupingStringOrg = groupingString == null ?
                            strnone : groupingString.Trim();

            // Empty input is ignored rather than clearing anything.
            if (string.IsNullOrEmpty(groupingStringOrg))
                return;

            using (new UpdateRegion(this))
            {
                // Labels are compared ordinally ignoring case with the localized texts.
                if (string.Compare(groupingStringOrg,
                                   Helpers.Localizer.GetString(
                                       "strConditionWhere",
                                       Constants.strConditionWhere),
                                   StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The where label drops the aggregate and grouping.
                    this.ConditionTypeUI = ConditionType.Where;
                    this.Aggregate = null;
                    GroupingUI = false;
                }
                else if (string.Compare(groupingStringOrg,
                        Helpers.Localizer.GetString(
                            "strGrouping",
                            Constants.strGrouping),
                        StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The grouping label groups without aggregate and keeps WHERE conditions.
                    this.GroupingUI = true;
                    this.Aggregate = null;
                    this.ConditionTypeUI = ConditionType.Where;
                }
                else if (string.Compare(groupingStringOrg,
                        Helpers.Localizer.GetString(
                            "strHavingExpression",
                            Constants.strHavingExpr),
                        StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The having label drops aggregate and grouping but filters with HAVING.
                    this.Aggregate = null;
                    this.GroupingUI = false;
                    this.ConditionType = ConditionType.Having;
                }
                else
                {
                    // Any other text is taken as an aggregate, such as SUM, with HAVING
                    // conditions.
                    this.Grouping = false;
                    this.ConditionType = ConditionType.Having;
                    this.AggregateString = groupingStringOrg;
                }
            }
        }

        public void GetGroupingTypeStringList(List<string> list)
        {
            // Reuses the aggregate entries but removes their leading blank entry.
            GetAggregateStringList(list);

            if (list.Count > 0 && string.IsNullOrEmpty(list[0]))
                list.RemoveAt(0);

            // Labels are placed before the aggregates in the order where, grouping, having; the
            // where and having labels appear only when the expression supports conditions.
            int doffset = 0;
            if (this.IsSupportConditions())
            {
                list.Insert(doffset, Helpers.Localizer.GetString(
                                "strConditionWhere", Constants.strConditionWhere)); // "Where"
                doffset++;
            }

            list.Insert(doffset, Helpers.Localizer.GetString(
                            "strGrouping", Constants.strGrouping)); // "Group By"
            doffset++;

            if (this.IsSupportConditions())
            {
                list.Insert(doffset, Helpers.Localizer.GetString(
                                "strHavingExpression", Constants.strHavingExpr)); // "Having"
            }
        }

        #endregion

        internal int GetConditionCount()
        {
            // Raw slot count, including null slots inside the list.
            return this.conditionList.Count;
        }

        internal string GetConditionString(int index)
        {
            // SQL text of the condition, or an empty string for empty or missing slots.
            var condition = this.GetASTCondition(index);
            if (condition != null)
                return condition.GetSQL(this.SQLContext.SQLBuilderExpression);
            return "";
        }

        private bool IsNumeric(string value)
        {
            double doubleVal;
            // Uses double.TryParse with its default number styles and the current culture, so
            // "1e3" counts as numeric.
            return double.TryParse(value, out doubleVal);
        }

        // date and time written year first, and day first ("backwards"), with the '-' separators the patterns below use
        private string[] ExtendedDateTimePattern
        {
            get { return new[] { "yyyy-MM-dd HH-mm", "yyyy-MM-dd HH-mm-ss", "yyyy-MM-dd H-mm", "yyyy-MM-dd H-mm-ss", "yyyy-MM-dd hh-mm tt", "yyyy-MM-dd h-mm tt" }; }
        }

        private string[] ExtendedDateTimePatternBackwards
        {
            get { return new[] { "dd-MM-yyyy", "dd-MM-yyyy HH-mm", "dd-MM-yyyy HH-mm-ss", "dd-MM-yyyy hh-mm tt" }; }
        }

        /// <summary>
        /// Exact matching only, with the invariant culture and no whitespace allowance, so the text
        /// must fit one of the listed patterns from the first to the last character.
        /// </summary>
        private bool IsDateTime(string value)
        {
            DateTime dateVal;
            return DateTime.TryParseExact(value, this.ExtendedDateTimePattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, this.ExtendedDateTimePatternBackwards, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "hh-mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "h-mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "HH-mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "H-mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "HH-mm-ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "H-mm-ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "dd-MMM-yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "dd-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal) ||
                   DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateVal);
        }

        private SQLExpressionItem StringToExpression(string text)
        {
            // Text containing the LIKE wildcard becomes a LIKE pattern; quoted text is unquoted
            // and quoted again, bare text is just quoted.
            if (text.IndexOf(Constants.strLikeWildCard) != -1)
            {
                var like = new SQLExpressionLikeTemplate(this.SQLContext);
                var c = new SQLExpressionConstant(this.SQLContext);

                if (text.Length > 1 && text[0] == '\'' && text[text.Length - 1] == '\'')
                {
                    c.AddString(Helpers.SQLQuoteString(Helpers.SQLUnquoteString(text)));
                }
                else
                {
                    c.AddString(Helpers.SQLQuoteString(text));
                }
                like.LikeOperator = Constants.strSQLLike;
                like.Like = c;
                return like;
            }

            // Otherwise it becomes an equality with a string constant: text already wrapped in
            // single quotes is kept verbatim, anything else is quoted.
            var cmp = new SQLExpressionOperatorBinary(this.SQLContext, Constants.strSQLEqual);
            var cons = new SQLExpressionConstant(this.SQLContext);
            if (!string.IsNullOrEmpty(text) && text[0] == '\'' && text[text.Length - 1] == '\'')
            {
                cons.AddString(text);
            }
            else
            {
                cons.AddString(Helpers.SQLQuoteString(text));
            }
            cmp.RExpression = cons;
            return cmp;
        }

        /// <summary>
        /// Builds "= column" against a field of the given datasource; the left side is left empty.
        /// </summary>
        private SQLExpressionOperatorBinary StringToExpressionBinaryColumn(DataSource dataSource, string text)
        {
            var cons = new SQLExpressionColumn(this.SQLContext);
            var cmp = new SQLExpressionOperatorBinary(this.SQLContext, Constants.strSQLEqual);
            cons.Column = new SQLObjectColumn(this.SQLContext);
            cons.Column.Datasource = dataSource.FromSource;
            cons.Column.AddName(text);
            cmp.RExpression = cons;
            return cmp;
        }

        /// <summary>
        /// Builds "= number" with the text as a numeric token.
        /// </summary>
        private SQLExpressionOperatorBinary StringToExpressionBinaryNumeric(string text)
        {
            var cmp = new SQLExpressionOperatorBinary(this.SQLContext, Constants.strSQLEqual);
            var cons = new SQLExpressionConstant(this.SQLContext);
            cons.AddNumber(text);
            cmp.RExpression = cons;
            return cmp;
        }

        /// <summary>
        /// Builds "= date literal", quoted by the syntax provider.
        /// </summary>
        private SQLExpressionOperatorBinary StringToExpressionBinaryDateTime(string text)
        {
            var cmp = new SQLExpressionOperatorBinary(this.SQLContext, Constants.strSQLEqual);
            var cons = new SQLExpressionConstant(this.SQLContext);
            cons.AddString(this.SQLContext.SyntaxProvider.QuoteDateLiteral(text));
            cmp.RExpression = cons;
            return cmp;
        }

        /// <summary>
        /// The operator is cut off the front and the rest trimmed, unquoted if quoted, and quoted
        /// again: with op "&gt;=" the text "&gt;= 'abc'" becomes &gt;= 'abc'.
        /// </summary>
        private SQLExpressionOperatorBinary StringToExpressionWithOperationHigherOrder(string op, string text)
        {
            var cmp = new SQLExpressionOperatorBinary(this.SQLContext, op);
            var cons = new SQLExpressionConstant(this.SQLContext);
            string unquoted = text.Substring(op.Length).Trim();
            if (unquoted.Length > 1 && unquoted[0] == '\'' && unquoted[unquoted.Length - 1] == '\'')
                unquoted = Helpers.SQLUnquoteString(unquoted);
            cons.AddString(Helpers.SQLQuoteString(unquoted));
            cmp.RExpression = cons;
            return cmp;
        }

        /// <summary>
        /// Same as the previous method, but the value becomes a provider date literal.
        /// </summary>
        private SQLExpressionOperatorBinary StringToExpressionWithOperationHigherOrderDate(string op, string text)
        {
            var cmp = new SQLExpressionOperatorBinary(this.SQLContext, op);
            var cons = new SQLExpressionConstant(this.SQLContext);
            string unquoted = text.Substring(op.Length).Trim();
            if (unquoted.Length > 1 && unquoted[0] == '\'' && unquoted[unquoted.Length - 1] == '\'')
                unquoted = Helpers.SQLUnquoteString(unquoted);
            cons.AddString(this.SQLContext.SyntaxProvider.QuoteDateLiteral(unquoted));
            cmp.RExpression = cons;
            return cmp;
        }

        /// <summary>
        /// Assumes the text starts with the LIKE keyword, which the caller checks; the rest becomes
        /// the quoted pattern.
        /// </summary>
        private SQLExpressionLikeTemplate StringToExpressionWithOperatorLike(string text)
        {
            var cons = new SQLExpressionConstant(this.SQLContext);
            var like = new SQLExpressionLikeTemplate(this.SQLContext);
            like.LikeOperator = Constants.strSQLLike;
            string quoted = text.Substring(Constants.strSQLLike.Length).Trim();
            if (quoted.Length > 1 &&
                quoted.StartsWith(Constants.strSQLStringDelimiter) &&
                quoted.EndsWith(Constants.strSQLStringDelimiter))
                quoted = Helpers.SQLUnquoteString(quoted);
            cons.AddString(Helpers.SQLQuoteString(quoted));
            like.Like = cons;
            return like;
        }

        /// <summary>
        /// Accepts an optional leading NOT keyword, then requires the IN keyword and a value list
        /// that starts with the opening bracket and ends with the closing bracket, all matched
        /// without regard to case.
        /// </summary>
        private bool IsValueInSet(string text)
        {
            int hlen = text.Length;
            int rlen = 5;

            string notText;
            if (hlen >= rlen &&
                text.StartsWith(Constants.strSQLNot,
                                StringComparison.InvariantCultureIgnoreCase))
                notText = text.Substring(Constants.strSQLNot.Length).Trim();
            else
                notText = text;

            if (!notText.StartsWith(Constants.strSQLInSet,
                                    StringComparison.InvariantCultureIgnoreCase))
                return false;

            notText = notText.Substring(Constants.strSQLInSet.Length).Trim();
            if (notText.StartsWith(Constants.strOpeningBracket,
                StringComparison.InvariantCultureIgnoreCase))
                return notText.EndsWith(Constants.strClosingBracket,
                    StringComparison.InvariantCultureIgnoreCase);

            return false;
        }

        private SQLExpressionInSet StringToExpressionInSetOfValues(MetadataField fieldMeta, string text)
        {
            string unquoted;
            var expr = new SQLExpressionInSet(this.SQLContext);
            expr.SetItems = new SQLExpressionList(this.SQLContext);

            int hlen = text.Length;
            int rlen = 5;

            // A leading NOT keyword sets HaveNot and is stripped.
            if (hlen >= rlen &&
                text.StartsWith(Constants.strSQLNot,
                                StringComparison.InvariantCultureIgnoreCase))
            {
                expr.HaveNot = true;
                unquoted = text.Substring(Constants.strSQLNot.Length).Trim();
            }
            else
            {
                unquoted = text;
            }
            // Cuts the IN keyword, then the first and last characters, which IsValueInSet checked
            // to be the brackets.
            unquoted = unquoted.Substring(Constants.strSQLInSet.Length).Trim();
            unquoted = unquoted.Substring(1, unquoted.Length - 2);
            // Values are split at every comma, and empty pieces are dropped.
            string[] strs = unquoted.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < strs.Length; i++)
            {
                var curstr = strs[i];
                var cons = new SQLExpressionConstant(this.SQLContext);

                unquoted = curstr.Trim();

                // Each value is a number unless the field is a string type, a date literal when
                // the field is unknown or a date type, and a quoted string otherwise.
                if ((fieldMeta == null || !this.stringTypes.Contains(fieldMeta.FieldType)) &&
                    this.IsNumeric(unquoted))
                {
                    cons.AddNumber(unquoted);
                }
                else if ((fieldMeta == null || this.dateTypes.Contains(fieldMeta.FieldType)) &&
                         this.IsDateTime(unquoted))
                {
                    cons.AddString(this.SQLContext.SyntaxProvider.QuoteDateLiteral(unquoted));
                }
                else
                {
                    if (!string.IsNullOrEmpty(unquoted) &&
                        unquoted.Length >= 2 &&
                        unquoted.StartsWith(Constants.strSQLStringDelimiter) &&
                        unquoted.EndsWith(Constants.strSQLStringDelimiter))
                        unquoted = Helpers.SQLUnquoteString(unquoted);
                    cons.AddString(Helpers.SQLQuoteString(unquoted));
                }

                expr.SetItems.Add(cons);
            }

            return expr;
        }

        internal void SetConditionFromText(int index, string expStr)
        {
            const string strnone = "";
            // Classifies free text typed in a condition cell, in this order: empty, numeric, date,
            // IN list, identifier, parsed expression, LIKE, comparison prefix, function call, and
            // finally a plain string equality.
            var expStrOrg = expStr == null ? strnone : expStr.Trim();

            if (this.QueryColumnList.IsListLoading)
                return;

            // The target field's type decides how numbers and dates are read.
            MetadataField fieldMeta = this.ExpressionField;

            if (string.IsNullOrEmpty(expStrOrg))
            {
                // Empty text removes the condition at index.
                this.SetASTCondition(index, null);
            }
            else if (this.IsNumeric(expStrOrg))
            {
                // Numbers compare as numbers except against string fields: 42 becomes = 42 for a
                // numeric column and = '42' for a text column.
                if (fieldMeta == null || !this.stringTypes.Contains(fieldMeta.FieldType))
                    this.SetASTCondition(index, this.StringToExpressionBinaryNumeric(expStrOrg));
                else
                    this.SetASTCondition(index, this.StringToExpression(expStrOrg));
            }
            else if ((fieldMeta == null || this.dateTypes.Contains(fieldMeta.FieldType)) &&
                     this.IsDateTime(expStrOrg))
            {
                // Date text becomes an equality with a provider date literal when the field is
                // unknown or a date type.
                this.SetASTCondition(index, this.StringToExpressionBinaryDateTime(expStrOrg));
            }
            else if (this.IsValueInSet(expStrOrg))
            {
                // IN lists are first tried through the parser, keeping subquery and expression
                // forms.
                var ast = this.SQLContext.ParseLogicalExpression(expStrOrg, false, false);
                if (ast is SQLExpressionInSet)
                {
                    var exList = ((SQLExpressionInSet)ast).SetItems;
                    for (int i = 0; i < exList.Count; i++)
                    {
                        var exItem = exList[i];
                        if (exItem is SQLExpressionColumn)
                        {
                            var col = (SQLExpressionColumn)exItem;
                            // A one-part, non-case-sensitive identifier that names no field of any
                            // FROM datasource is turned into a string constant, so IN (abc, def)
                            // means IN ('abc', 'def').
                            Boolean noTable = col.Column.Count == 1 && (col.Column[0] is AstTokenIdentifier) && 
                                              !((AstTokenIdentifier)col.Column[0]).CaseSensitive;
                            if (noTable)
                            {
                                var dslist = new ArrayList();
                                DataSourceGroup group = this.QueryColumnList.UnionSubQuery.FromClause;
                                if (group != null)
                                    group.GetDatasources(dslist);

                                foreach (DataSource ds in dslist)
                                {
                                    if (ds.FromSource.Metadata.FindItem<MetadataField>(col.Column[0].Token) != null)
                                    {
                                        noTable = false;
                                        break;
                                    }
                                }
                            }

                            if (noTable)
                            {
                                exItem = new SQLExpressionConstant(this.SQLContext);
                                ((SQLExpressionConstant) exItem).AddString(Helpers.SQLQuoteString(col.Column[0].Token));
                                exList[i] = exItem;
                            }
                        }
                    }

                    ResolveNamesInExpressionTree(ast);

                    // RemoveLExpression is called with this item's expression before the list is
                    // stored.
                    if (this.Expression is SQLExpressionItem)
                        ast.RemoveLExpression((SQLExpressionItem)this.Expression);
                    this.SetASTCondition(index, ast);

                    // Subqueries are registered inside BeginUpdate and EndUpdate so they produce
                    // one update.
                    BeginUpdate();
                    try
                    {
                        this.LoadSubQueries(ast);
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }
                else if (ast is SQLExpressionInSubQuery)
                {
                    // IN over a subquery is bound and stored as parsed.
                    ResolveNamesInExpressionTree(ast);
                    using (new UpdateRegion(this))
                    {
                        this.SetASTCondition(index, ast);
                        this.LoadSubQueries(ast);
                    }
                }
                else
                {
                    // If the parser gives neither form, the list is built by hand from the
                    // comma-separated values.
                    this.SetASTCondition(index, this.StringToExpressionInSetOfValues(fieldMeta, expStrOrg));
                }
            }
            else
            {
                SQLExpressionItem exp = null;
                // A bare identifier becomes "= column" when some FROM datasource has that field,
                // searched last to first, and "= 'text'" otherwise.
                if (this.SQLContext.IsValidIdent(expStrOrg))
                {
                    // variable naming identity
                    var dslist = new ArrayList();
                    DataSourceGroup group = this.QueryColumnList.UnionSubQuery.FromClause;
                    if (group != null)
                        group.GetDatasources(dslist);

                    for (int i = dslist.Count - 1; i >= 0; i--)
                    {
                        DataSource ds = (DataSource)dslist[i];
                        if (ds.FromSource.Metadata.FindItem<MetadataField>(expStrOrg) != null)
                        {
                            exp = this.StringToExpressionBinaryColumn(ds, expStrOrg);
                            break;
                        }
                    }

                    if (exp == null)
                        exp = this.StringToExpression(expStrOrg);
                }

                if (exp == null)
                {
                    // The NOT NULL spellings are normalized to one canonical text before parsing;
                    // the NULL spellings below are handled the same way.
                    if (String.Compare(expStrOrg, Constants.strNotNull, StringComparison.OrdinalIgnoreCase) == 0 || 
                        String.Compare(expStrOrg, Constants.strNotNull1, StringComparison.OrdinalIgnoreCase) == 0 || 
                        String.Compare(expStrOrg, Constants.strNotNull2, StringComparison.OrdinalIgnoreCase) == 0 )
                    {
                        expStrOrg = Constants.strNotNullUni;
                    }
                    else if (String.Compare(expStrOrg, Constants.strNull, StringComparison.OrdinalIgnoreCase) == 0 || 
                        String.Compare(expStrOrg, Constants.strNull1, StringComparison.OrdinalIgnoreCase) == 0 ||
                        String.Compare(expStrOrg, Constants.strNull2, StringComparison.OrdinalIgnoreCase) == 0 || 
                        String.Compare(expStrOrg, Constants.strNull3, StringComparison.OrdinalIgnoreCase) == 0 || 
                        String.Compare(expStrOrg, Constants.strNull4, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        expStrOrg = Constants.strNullUni;
                    }

                    // Whether the column itself is logical is passed to the parser.
                    var isLogicalExpression = (this.Expression is SQLExpressionItem) &&
                                              ((SQLExpressionItem)this.Expression).IsLogical();
                    exp = this.SQLContext.ParseLogicalExpression(expStrOrg, false, isLogicalExpression);
                    if (exp != null)
                    {
                        // Simplified and stripped of outer brackets; the bracketed original is
                        // disposed when a new node comes back.
                        exp = Helpers.SimplifyExpression(exp);
                        SQLExpressionItem newExp = Helpers.ExpressionExtractFromBrackets(exp);
                        if (!ReferenceEquals(newExp, exp))
                        {
                            exp.Dispose();
                            exp = newExp;
                        }

                        // Looks for a binary operator with no left operand, the shape a partial
                        // condition such as "> 5" parses to.
                        IList children = new ArrayList();
                        exp.GetMyChildrenRecursive(children);

                        SQLExpressionOperatorBinary operatorExp = null;
                        foreach (object o in children)
                        {
                            var operatorBinary = o as SQLExpressionOperatorBinary;
                            if (operatorBinary != null && operatorBinary.LExpression == null)
                            {
                                operatorExp = operatorBinary;
                                break;
                            }
                        }

                        // With no such operator, a non-logical value, or a binary expression with
                        // both sides present, the whole thing becomes the right side of "=", so "a
                        // + 1" becomes = a + 1.
                        if (operatorExp == null &&
                            (!exp.IsLogical() ||
                             (exp is SQLExpressionOperatorBinary &&
                              ((SQLExpressionOperatorBinary)exp).LExpression != null)))
                        {
                            newExp = new SQLExpressionOperatorBinary(this.SQLContext, Constants.strSQLEqual);
                            ((SQLExpressionOperatorBinary)newExp).RExpression = exp;
                            exp = newExp;
                        }
                        else if (exp is SQLExpressionOperatorBinary &&
                            ((SQLExpressionOperatorBinary)exp).RExpression != null &&
                            ((SQLExpressionOperatorBinary)exp).RExpression is SQLExpressionColumn)
                        {
                            var col = (SQLExpressionColumn)((SQLExpressionOperatorBinary)exp).RExpression;
                            Boolean noTable = col.Column.Count == 1 && (col.Column[0] is AstTokenIdentifier) && 
                                              !((AstTokenIdentifier)col.Column[0]).CaseSensitive;
                            if (noTable)
                            {
                                var dslist = new ArrayList();
                                DataSourceGroup group = this.QueryColumnList.UnionSubQuery.FromClause;
                                if (group != null)
                                    group.GetDatasources(dslist);

                                for (int i = dslist.Count - 1; i >= 0; i--)
                                    if (((DataSource)dslist[i]).FromSource.Metadata.FindItem<MetadataField>(col.Column[0].Token) != null)
                                    {
                                        noTable = false;
                                        break;
                                    }
                            }

                            if (noTable)
                            {
                                newExp = new SQLExpressionConstant(this.SQLContext);
                                ((SQLExpressionConstant) newExp).AddString(Helpers.SQLQuoteString(col.Column[0].Token));
                                ((SQLExpressionOperatorBinary) exp).RExpression.Dispose();
                                ((SQLExpressionOperatorBinary) exp).RExpression = newExp;
                            }
                        }
                    }
                    else if (expStrOrg.Length > Constants.strSQLLike.Length &&
                             expStrOrg.StartsWith(Constants.strSQLLike, true, null) &&
                             expStrOrg[Constants.strSQLLike.Length] == ' ')
                    {
                        exp = this.StringToExpressionWithOperatorLike(expStrOrg);
                    }
                    else
                    {
                        // Otherwise a leading comparison operator from the provider's list is
                        // looked for, scanning that list from the end; for an unknown or date
                        // field the value becomes a date literal, else a quoted string.
                        var supportedComparisons = new List<string>();
                        this.SQLContext.SyntaxProvider.GetComparisonOperators(supportedComparisons);

                        for (int i = supportedComparisons.Count - 1; i >= 0; i--)
                            if (expStrOrg.StartsWith(supportedComparisons[i]))
                            {
                                if (fieldMeta == null || this.dateTypes.Contains(fieldMeta.FieldType))
                                {
                                    exp = this.StringToExpressionWithOperationHigherOrderDate(supportedComparisons[i], expStrOrg);
                                    break;
                                }

                                exp = this.StringToExpressionWithOperationHigherOrder(supportedComparisons[i], expStrOrg);
                                break;
                            }

                        // Without universal expressions, text starting with a built-in function
                        // name and an opening bracket, ignoring case, is parsed as an expression
                        // and compared with "=".
                        if (exp == null &&
                            !this.SQLContext.SyntaxProvider.IsUniversalExpressions())
                        {
                            bool isFunctionExpressionMaybe = false;

                            var functionNames = new SQLQualifiedNameList(SQLContext);
                            try
                            {
                                this.SQLContext.SyntaxProvider.GetBuiltinFunctionNames(functionNames);

                                for (int i = 0; i < functionNames.Count; i++)
                                {
                                    var curFuncText = functionNames[i].GetSQL(this.SQLContext.SQLBuilderExpressionNonQuoted) +
                                                      Constants.strOpeningBracket;
                                    if (expStrOrg.StartsWith(curFuncText,
                                                             StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        isFunctionExpressionMaybe = true;
                                        break;
                                    }
                                }
                            }
                            finally
                            {
                                Helpers.Free(ref functionNames);
                            }

                            if (isFunctionExpressionMaybe)
                            {
                                exp = this.SQLContext.ParseExpression(expStrOrg);
                                if (exp != null)
                                {
                                    var newexp = new SQLExpressionOperatorBinary(this.SQLContext, Constants.strSQLEqual);
                                    newexp.RExpression = exp;
                                    exp = newexp;
                                }
                            }
                        }

                        // Anything still unrecognized is compared with the text as a string.
                        if (exp == null)
                            exp = this.StringToExpression(expStrOrg);
                    }
                }

                // Bound to datasources, passed with this item's expression to RemoveLExpression,
                // then stored and its subqueries registered in one update.
                ResolveNamesInExpressionTree(exp);

                if (this.Expression is SQLExpressionItem)
                    exp.RemoveLExpression((SQLExpressionItem)this.Expression);

                using (new UpdateRegion(this))
                {
                    this.SetASTCondition(index, exp);
                    this.LoadSubQueries(exp);
                }
            }

            // A None kind left by StartConditionsLoading is settled here: HAVING when grouped or
            // aggregated, WHERE otherwise.
            if (this.ConditionType == ConditionType.None)
            {
                if (this.Grouping || this.Aggregate != null)
                    this.ConditionType = ConditionType.Having;
                else
                    this.ConditionType = ConditionType.Where;
            }

            // Trailing empty slots are trimmed and one notification covers the whole edit.
            ShrinkConditionList();
            NotifySQLUpdated();
        }

        public void SetASTExpression(SQLSelectItem expression)
        {
            using (new UpdateRegion(this))
            {
                // Loads with fixup inside the region so the whole load produces one update.
                LoadFromAST(expression, true);
                NotifySQLUpdated();
            }
        }

        public void FinalizeLoading()
        {
            // A loaded aggregate call is split back into aggregate and argument when the column is
            // not grouped, its conditions are HAVING or it has no conditions and no decided kind,
            // and the call has zero or one parameter.
            var aggregate = this.expressionAst as SQLExpressionAggregate;
            if (aggregate != null && !this.Grouping &&
                (conditionList.Count==0 && this.ConditionType == ConditionType.None || this.ConditionType == ConditionType.Having) &&
                (aggregate.Params == null || aggregate.Params.Count == 1))
            {
                aggregateExpression = aggregate;
                if (aggregateExpression.Params == null)
                {
                    // With no parameter list the argument becomes a *, as for COUNT(*).
                    expressionAst = new SQLSelectItemAllColumns(SQLContext);
                }
                else
                {
                    // The single parameter is extracted, so disposing the emptied parameter list
                    // does not dispose it, and it becomes the expression: SUM(t.a) becomes
                    // aggregate SUM over t.a.
                    expressionAst = aggregateExpression.Params.Extract(0);
                    aggregateExpression.Params.Dispose();
                    aggregateExpression.Params = null;
                }
                CalcColumnAndDatasource();
            }

            // A kind left undecided becomes HAVING for aggregated columns and WHERE for the rest.
            if (conditionKind == ConditionType.None)
            {
                if (Aggregate != null || expressionAst is SQLExpressionAggregate)
                    conditionKind = ConditionType.Having;
                else
                    conditionKind =
                                     ConditionType.Where;
            }
        }

        public void StartConditionsLoading()
        {
            // None marks the kind as undecided until conditions are set or loading finishes.
            conditionKind = ConditionType.None;
        }

        private DataSource GetExpressionDatasource()
        {
            // The DataSource is stored in the Data slot of the FROM source AST.
            if (this.ExpressionDatasourceAST != null)
                return (DataSource)ExpressionDatasourceAST.Data;
            return null;
        }

        public void FillQueriesMenuItems(ICustomContextMenu menu, IList subQueries)
        {
            // Adds one item per subquery, captioned with its truncated SQL and tagged with the
            // proxy for the edit handler; each temporary AST is disposed after use.
            for (int i = 0; i < subQueries.Count; i++)
            {
                SQLSubSelectStatement ast = ((SubSelectStatementProxy)subQueries[i]).GenerateASTTree(SQLContext);
                try
                {
                    menu.AddItem(Helpers.TruncateIdentifier(ast.GetSQL(SQLContext.SQLBuilderExpression)),
                        this.EditSubqueryHandler, false, true, null, subQueries[i]);
                }
                finally
                {
                    ast.Dispose();
                }
            }
        }

        #region UI Setters (Grid)

        private void GroupingSetUIInternal(bool group)
        {
            if (this.Grouping == group)
                return;

            using (new UpdateRegion(this))
            {
                // The grouping state of the query is read before the flag changes, so the branch
                // follows the query as it was.
                bool queryWithGrouping = this.QueryColumnList.IsQueryWithGrouping();
#pragma warning disable 612,618
                // Written directly to avoid the Grouping setter's notification; one notification
                // follows at the end.
                this._grouping = group;
#pragma warning restore 612,618

                // In an already grouped query: grouping drops the aggregate; ungrouping a
                // non-aggregated column also unselects and unsorts it; ungrouping an aggregated
                // one moves its conditions to HAVING.
                if (queryWithGrouping)
                {
                    if (this.Grouping)
                    {
                        this.Aggregate = null;
                        this.ConditionType = ConditionType.Where;
                    }
                    else if (!this.IsAggregatedExpression())
                    {
                        this.ConditionType = ConditionType.Where;
                        this.Select = false;
                        this.SortType = ItemSortType.None;
                    }
                    else
                    {
                        this.ConditionType = ConditionType.Having;
                    }
                }
                else if (this.Grouping)
                {
                    // Drop any aggregates at this expression
                    this.Aggregate = null;
                    this.ConditionType = ConditionType.Where;
                    // Set grouping attribute on other expressions
                    for (int i = 0; i < this.QueryColumnList.Count; i++)
                    {
                        QueryColumnListItem col = this.QueryColumnList[i];
                        // Non-select and non-sort expressions don't requare grouping
                        if (!col.Select && col.SortType == ItemSortType.None)
                            continue;
                        // Grouping can't be on an aggregated expressions
                        if (col.IsAggregatedExpression())
                            continue;
                        col.Grouping = true;
                        col.ConditionType = this.QueryBuilder.QueryColumnListOptions.UseMSStyleGrouping
                                                ? ConditionType.Having
                                                : ConditionType.Where;
                    }
                }
                else
                {
                    // Ungrouping in an ungrouped query only adjusts the condition kind.
                    if (this.IsAggregatedExpression())
                        this.ConditionType = ConditionType.Having;
                    else
                    {
                        this.ConditionType = ConditionType.Where;
                    }

                }

                NotifySQLUpdated();
            }
        }

        private void AggregateStringSetUIInternal(string aggregateString)
        {
            // The region covers the whole list because the grouping of other rows may change.
            using (new UpdateRegion(this.QueryColumnList))
            {
                this.AggregateStringSetInternal(aggregateString);

                // The first aggregate in an ungrouped query groups each selected non-aggregated
                // row and clears grouping on every other non-aggregated row.
                if (this.IsAggregatedExpression() && !this.QueryColumnList.IsQueryWithGrouping())
                {
                    for (int i = 0; i < this.QueryColumnList.Count; i++)
                    {
                        QueryColumnListItem item = this.QueryColumnList[i];
                        item.Grouping = item.Select && !item.IsAggregatedExpression();
                    }
                }
                else
                {
                    // In an already grouped query a selected non-aggregated column is grouped.
                    if (!IsAggregatedExpression() && this.QueryColumnList.IsQueryWithGrouping() && Select)
                        Grouping = true;
                }

                // Если колонка выражения без имени, создать псевдоним
                if (this.Select &&
                    this.Expression != null && 
                    this.QueryBuilder.QueryColumnListOptions.CreateColumnAliasesForUnnamedColumns && 
                    this.IsSupportsAlias())
                {
                    if (IsUnnamedColumn())
                        this.CreateUniqueAlias();
                }
            }
        }

        private void ConditionTypeSetUIInternal(ConditionType conditionType)
        {
            if (this.ConditionType == conditionType)
                return;

            using (new UpdateRegion(this))
            {
                // The field is written directly; the follow-up setters then keep aggregate and
                // grouping in line.
                this.conditionKind = conditionType;

                // WHERE cannot filter an aggregate, so the aggregate is removed; HAVING on a
                // non-aggregated column requires grouping it.
                if (this.ConditionType == ConditionType.Where)
                {
                    this.Aggregate = null;
                }
                else if (!this.IsAggregatedExpression())
                {
                    this.Grouping = true;
                }
                NotifySQLUpdated();
            }
        }
        #endregion

        private MetadataField GetExpressionField()
        {
            // Null unless the expression is a plain column with a datasource.
            var dataSource = this.ExpressionDatasource;
            if (dataSource == null)
                return null;

            var column = this.ExpressionColumnAST;
            if (column == null || column.Count == 0)
                return null;

            // The first token of the column is converted to text by the provider and looked up by
            // name in the datasource metadata.
            string fieldName = this.SQLContext.SyntaxProvider.TokenToString(column[0]);
            return dataSource.Metadata.FindItem<MetadataField>(fieldName);
        }

        #region SortNullOrderingSetInternal

        private void SortNullOrderingSetInternal(SQLOrderByNullOrdering sortNullOrdering)
        {
            // Unchanged value is ignored.
            if (sortNullOrdering == this.SortNullOrdering)
                return;

            using (new UpdateRegion(this))
            {
                this._sortNullOrdering = sortNullOrdering;
                NotifySQLUpdated();
            }
        }

        #endregion

        public void LoadOrderByItemFromAST(SQLOrderByItem orderByItem)
        {
            // Any order other than Asc counts as Desc.
            this._sort = orderByItem.Sort == SQLOrderByOrders.Asc ? ItemSortType.Asc : ItemSortType.Desc;
            this._sortNullOrdering = orderByItem.NullOrdering;

            // The given item becomes the item's order-by template, the previous one being freed;
            // its expression is disposed and cleared because GetOrderByItem rebuilds it.
            Helpers.Free(ref this._orderBy);
            this._orderBy = orderByItem;

            if (this._orderBy.Expression != null)
                this._orderBy.Expression.Dispose();
            this._orderBy.Expression = null;
        }

        /// <summary>
        /// Searches the direct children recursively for an aggregate call but does not descend into
        /// subselects, so an aggregate inside a subquery does not count.
        /// </summary>
        private bool HasAggregateReference(AstNodeBase node)
        {
            ArrayList children = new ArrayList();
            node.GetMyChildren(children);

            foreach (AstNodeBase node1 in children)
            {
                bool bFoundAggregateReference = false;

                if (node1 is SQLExpressionAggregate)
                {
                    bFoundAggregateReference = true;
                }
                else if (!(node1 is SQLSubSelectStatement))
                {
                    bFoundAggregateReference = HasAggregateReference(node1);
                }

                if (bFoundAggregateReference)
                    return true;
            }

            return false;
        }

        public bool IsAggregatedExpression()
        {
            // Aggregated means an aggregate wrapper is set, the expression is an aggregate call,
            // or an aggregate call appears inside the expression outside subqueries.
            if (this.Expression == null)
                return false;

            if (this.Aggregate != null)
                return true;

            if (this.Expression is SQLExpressionAggregate)
                return true;

            return this.HasAggregateReference(this.expressionAst);
        }

        private string GetSQLFunctionName(SQLBuilder builder, SQLQualifiedName nameAst)
        {
            // A temporary aggregate borrows nameAst only to render the function name with the
            // given builder.
            var newAggregate = new SQLExpressionAggregate(this.SQLContext);
            try
            {
                newAggregate.Name = nameAst;
                try
                {
                    builder.BeginBuild();
                    try
                    {
                        newAggregate.BuildFunctionName(builder, builder.MainQueryFormat);
                    }
                    finally
                    {
                        builder.EndBuild();
                    }

                    return builder.Result;
                }
                finally
                {
                    // The borrowed name is detached before the temporary aggregate is disposed so
                    // the caller's name survives.
                    newAggregate.Name = null;
                }
            }
            finally
            {
                newAggregate.Dispose();
            }
        }

        /// <summary>
        /// Sets alias to column name
        /// </summary>
        private void SetAliasDefaultValueInternal()
        {
            // Uses the field name as the alias base, made unique within the list; the temporary
            // identifier is disposed after its token is copied.
            var expressionField = this.ExpressionField;
            if (expressionField != null)
            {
                using (var identifyer = this.QueryColumnList.CreateUniqueAlias(this.ExpressionField.Name))
                    this.AliasString = identifyer.Token;
            }
        }

        #region NameList manipulation routines

        private void AddToNameList(MetadataField field, AstIdentifierList list)
        {
            // Adds the field's name identifier to the list.
            list.Add(field.GetNameIdentifier());
        }

        private void AddToNameList(IList<MetadataField> fields, AstIdentifierList list)
        {
            foreach (MetadataField md in fields)
                AddToNameList(md, list);
        }
        #endregion

        #region Is column names conflict
        /// <summary>
        /// True when any name this item occupies is not unique in the list, checked with this item
        /// passed to IsUniqueColumnName; an empty row never conflicts.
        /// </summary>
        public bool IsColumnNamesConflict()
        {
            if (this.Expression == null)
                return false;

            using (AstIdentifierList occupiedNames = this.GetOccupiedColumnNames())
            {
                for (int i = 0; i < occupiedNames.Count; i++)
                {
                    if (!this.QueryColumnList.IsUniqueColumnName(occupiedNames[i], this))
                        return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Return a list of identifiers, which are occupied by this item
        /// </summary>
        /// <returns></returns>
        public AstIdentifierList GetOccupiedColumnNames()
        {
            // The caller owns the returned list and must dispose it.
            var resList = new AstIdentifierList(SQLContext);

            if (this.Expression != null)
            {
                // An identifier alias takes precedence; then a plain field's own name when no
                // aggregate is set; then all fields of the table for table.*; then all fields of
                // every FROM datasource for *.
                if (this.Alias != null &&
                    this.Alias.Alias != null &&
                    this.Alias.Alias is AstTokenIdentifier)
                    resList.Add(((AstTokenIdentifier)this.Alias.Alias).Clone(this.SQLContext));
                else if (this.ExpressionField != null &&
                         this.Aggregate == null)
                {
                    AddToNameList(this.ExpressionField, resList);
                }
                else if (this.Expression is SQLSelectItemAllTableColumns &&
                         this.ExpressionDatasource != null)
                {
                    AddToNameList(this.ExpressionDatasource.Metadata.Fields.GetItems(), resList);
                }
                else if (this.Expression is SQLSelectItemAllColumns)
                {
                    var dsList = new ArrayList();
                    this.QueryColumnList.UnionSubQuery.FromClause.GetDatasources(dsList);
                    foreach (DataSource ds in dsList)
                        AddToNameList(ds.Metadata.Fields.GetItems(), resList);
                }
            }
            // Computed expressions without an alias occupy no name, so the list is empty.
            return resList;
        }

        /// <summary>
        /// Gets name which could be used to generate alias for this expression
        /// </summary>
        /// <returns></returns>
        public string GetAliasBaseName()
        {
            // Base name for alias generation: a plain field's name, else the single referenced
            // column's name, else the generic strAlias constant.
            if (this.Expression == null)
                return string.Empty;

            if (this.ExpressionField != null && this.Aggregate == null)
                return this.ExpressionField.Name;

            var refs = new ArrayList();
            this.Expression.GetReferencedColumnsRecursive(refs);
            string exprName;
            if (refs.Count == 1 && ((SQLObjectColumn)refs[0]).Count > 0)
                exprName = ((SQLObjectColumn)refs[0])[0].Token;
            else
                exprName = Constants.strAlias;

            // An aggregate prefixes its unquoted name and the strAlias constant, so SUM over
            // t.price gives "SUM" + strAlias + "price".
            if (this.Aggregate != null)
                exprName = this.Aggregate.Name.QualifiedNameWithoutQuotes + Constants.strAlias + exprName;

            return exprName;
        }

        /// <summary>
        /// Returns true if the expression is definately unnamed, false otherwise
        /// </summary>
        public bool IsUnnamedColumn()
        {
            // Unnamed means the item occupies no column name.
            using (var occupied = this.GetOccupiedColumnNames())
                return occupied.Count == 0;
        }

        /// <summary>
        /// Returns the position since the alias should start
        /// </summary>
        public int GetAliasStartIndex()
        {
            // 0 when the base name comes from a real field or column, 1 when the generic strAlias
            // base is used; the value goes to CreateUniqueAlias as its start index.
            if (this.Expression == null)
                return 0;

            if (this.ExpressionField != null && this.ExpressionField.Name.Length > 0)
                return 0;

            var refs = new ArrayList();
            this.Expression.GetReferencedColumnsRecursive(refs);

            if (refs.Count == 1 && ((SQLObjectColumn)refs[0]).Count > 0)
                return 0;

            return 1;
        }

        public void CreateUniqueAlias()
        {
            // Sets an alias made unique within the list from the base name and start index; the
            // temporary identifier is disposed after its token is copied.
            using (var identifyer = this.QueryColumnList.CreateUniqueAlias(this.GetAliasBaseName(), this.GetAliasStartIndex()))
                this.AliasString = identifyer.Token;
        }
    }
}
