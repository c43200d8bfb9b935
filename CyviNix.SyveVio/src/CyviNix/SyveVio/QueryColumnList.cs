/*
 * Keeps the rows of one union subquery's column grid and converts between those rows and the
 * SELECT list, WHERE/HAVING conditions, GROUP BY and ORDER BY syntax trees. The Load…FromAST
 * methods spread an incoming tree over the rows, then empty the tree's node and keep it as a
 * shell. The Get…/CreateResultAST methods later clone that shell and refill it from the rows.
 * Items holds every row in grid order, and OrderByItems holds the rows that ORDER BY refers to, in
 * sort order. A single grid control shows the rows, and DoAfterUpdated keeps exactly one empty row
 * at the end. Most changes run inside an UpdateRegion and end with a NotifyUpdated or
 * NotifySQLUpdated call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Query column list consist of QueryColumnListItems and control it visualisation
    /// </summary>
    [ToolboxItem(false)]
    public class QueryColumnList : ControlOwner, IEnumerable<QueryColumnListItem>
    {
        #region Fields

        /// <summary>
        /// List of QueryColumnListRows
        /// </summary>
        public readonly List<QueryColumnListItem> Items = new List<QueryColumnListItem>();

        /// <summary>
        /// List of QueryColumnListRows involved in ORDER BY clause.
        /// </summary>
        public readonly List<QueryColumnListItem> OrderByItems = new List<QueryColumnListItem>();

        /// <summary>
        /// Parent UnionSubQuery object
        /// </summary>
        private readonly UnionSubQuery FUnionSubQuery;

        /// <summary>
        /// True - while the list is being filled into the control
        /// </summary>
        private bool FIsListLoading;

        /// <summary>
        /// SELECT list node stored by LoadQueryColumnListFromAST after its items are deleted.
        /// CreateResultAST clones it as the shell for the rebuilt list, so that method needs this
        /// field to be set. The node is freed on every reload and in Dispose.
        /// </summary>
        protected SQLSelectItems astQueryColumnList;

        /// <summary>
        /// GROUP BY node stored by LoadGroupByListFromAST, or an empty one when null was passed.
        /// GetGroupByTree clones it as the shell and adds the grouped rows to the clone.
        /// </summary>
        protected SQLGroupByList astGroupBy;

        /// <summary>
        /// ORDER BY node stored by LoadOrderByListFromAST after its items are extracted.
        /// GetOrderByClause clones it as the shell when any row is in OrderByItems.
        /// </summary>
        protected SQLOrderByClause astOrderBy;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Query column list is loading into the control or explicit refresh is in progress.
        /// </summary>
        public bool IsListLoading
        {
            get { return FIsListLoading; }
        }

        /// <summary>
        /// Parent UnionSubQuery object
        /// </summary>
        public UnionSubQuery UnionSubQuery
        {
            get { return FUnionSubQuery; }
        }

        /// <summary>
        /// Gets a reference to the IQueryColumnListControl which represents the QueryColumnList.
        /// </summary>
        public IQueryColumnListControl QueryColumnListControl
        {
            // Looks up the control on each read, so it is null until CreateControlInternal has
            // stored the control in slot 0.
            get { return GetQueryColumnListControl(); }
        }

        /// <summary>
        /// No range check of its own; an index outside 0..Count-1 throws from List&lt;T&gt;.
        /// </summary>
        public QueryColumnListItem this[int index]
        {
            get { return Items[index]; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public SQLGroupByList GroupByAST
        {
            get { return astGroupBy; }
        }

        public int OrderByItemsCount
        {
            get { return OrderByItems.Count; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The list starts with one empty row, which is the trailing row that DoAfterUpdated
        /// maintains.
        /// </summary>
        public QueryColumnList(UnionSubQuery owner, QueryBuilder queryBuilder)
            : base(owner, owner, queryBuilder)
        {
            FUnionSubQuery = owner;
            AddEmptyRow();
        }

        #endregion Contructors

        #region Methods

        /// <summary>
        /// The three stored syntax nodes are freed before the base class disposes the control and
        /// the owned state.
        /// </summary>
        public override void Dispose()
        {
            Helpers.Free(ref astOrderBy);
            Helpers.Free(ref astQueryColumnList);
            Helpers.Free(ref astGroupBy);
            base.Dispose();
        }

        /// <summary>
        /// Gets a reference to the IQueryColumnListControl which represents the QueryColumnList.
        /// </summary>
        public IQueryColumnListControl GetQueryColumnListControl()
        {
            // The grid control, when it exists, is always in slot 0. The cast goes through object
            // because the slot is typed as a Control.
            if (controls.Count >= 1)
                return (IQueryColumnListControl)(object)controls[0];
            return null;
        }

        protected override int GetControlsCount()
        {
            // This owner has exactly one control, the grid, and CreateControlInternal builds it
            // for index 0.
            return 1;
        }

        protected override Control CreateControlInternal(int i)
        {
            switch (i)
            {
                case 0:
                    // The factory builds the grid for this list, and the union page places it.
                    // Storing it in slot 0 is what lets GetQueryColumnListControl find it later.
                    // Other indices return null.
                    Control result = ControlFactory.GetQueryColumnListControl(this).GetControl();
                    this.UnionSubQuery.UnionPage.PlaceControl(result);
                    controls[i] = (result);
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Slot 0 gets column 1's width and the font from the builder's options, and its rows are
        /// refilled so it matches Items.
        /// </summary>
        protected override void RestoreControlState(int i)
        {
            switch (i)
            {
                case 0:
                    QueryColumnListControl.SetColumnWidth(1, QueryBuilder.QueryColumnListOptions.ExpressionColumnWidth);
                    QueryColumnListControl.Font = QueryBuilder.QueryColumnListOptions.Font;
                    FillList();
                    break;
            }
        }

        /// <summary>
        /// Fills the control with the list rows
        /// </summary>
        protected void FillList()
        {
            // Does nothing before the control exists. IsListLoading reads true only while the
            // control refills, and the finally block clears it even if FillList throws.
            if (QueryColumnListControl != null)
            {
                FIsListLoading = true;
                try
                {
                    QueryColumnListControl.FillList();
                }
                finally
                {
                    FIsListLoading = false;
                }
            }
        }

        /// <summary>
        /// Skipped while the builder or this list is being disposed, except for the base call. The
        /// first two statements keep one empty row at the end of Items. Example: rows [A, B] get an
        /// empty row appended, giving [A, B, empty]. Rows [A, empty, empty, empty] add nothing, and
        /// the loop removes rows until it reaches [A, empty]. Empty rows in the middle are left in
        /// place.
        /// </summary>
        protected override void DoAfterUpdated()
        {
            if (QueryBuilder.IsDisposing == false && IsDisposing == false)
            {
                // check last row
                if ((Count == 0) || (Items[Count - 1].expressionAst != null))
                    AddEmptyRow();
                // Removes the last row while the one before it is also empty. The Count > 1 guard
                // keeps at least one row.
                while ((Count > 1) && (Items[Count - 2].expressionAst == null))
                    RemoveLastRow();

                // fill columns
                FillList();
                // Refreshes the FROM clause's check marks after the grid has been refilled from
                // the rows.
                UnionSubQuery.FromClause.UpdateChecks();

                // Set unique aliases
                if (UnionSubQuery.RootQuery.IsMainQuery)
                    for (int i = 0; i < Count; i++)
                    {
                        QueryColumnListItem item = Items[i];
                        // subqueryRefreshPending marks items that are waiting for a generated alias
                        // (the query transformer sets it; an alias the user types clears it), so each
                        // marked item is given one once by this loop.
                        if ((item.IsSupportsAlias() == true) && (item.subqueryRefreshPending == true))
                        {
                            item.AliasString = Helpers.GenerateUniqueAliasString();
                            item.subqueryRefreshPending = false;
                        }
                    }
            }
            // Runs even while disposing, so the base class always finishes its own update
            // handling.
            base.DoAfterUpdated();
        }

        #region LoadFromAST

        /// <summary>
        /// Searchs an item representing the specified expression.
        /// </summary>
        /// <param name="compatibleTypes">
        /// 	<para>
        /// Defines a set of conditions types that the search will be restricted to.
        /// </para>
        /// 	<para>
        /// If there is no item found with the specified condition types - a new item
        /// with the last specified condition type will be added.
        /// </para>
        /// </param>
        /// <param name="addType">
        /// Defines the type of the condition for the newly added item
        /// if no item found with the specified parameters.
        /// </param>
        protected QueryColumnListItem FindOrAddCriteriaItem(SQLExpressionItem ei, ConditionType[] compatibleTypes, ConditionType addType, bool doFixup)
        {
            // Same search as FindOrAddCriteriaItemFrom, starting at row 0.
            return FindOrAddCriteriaItemFrom(0, ei, compatibleTypes, addType, doFixup);
        }

        /// <summary>
        /// Linear scan from fromIndex. Rows whose ConditionType is not in compatibleTypes are
        /// skipped, and the first remaining row whose expression IsEqualExpression reports as equal
        /// is returned. Returns -1 when no row matches, including when fromIndex &gt;= Count.
        /// </summary>
        protected int FindSelectItemFrom(int fromIndex, SQLExpressionItem expression, ConditionType[] compatibleTypes)
        {
            for (int i = fromIndex; i < Count; i++)
            {
                bool isContains = Array.IndexOf(compatibleTypes, Items[i].ConditionType) != -1;
                if (isContains == false)
                    continue;
                if (Items[i].IsEqualExpression(expression) == true)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Puts the expression into the first row whose expressionAst is null, so rows [A, empty,
        /// B, empty] use index 1. A row is appended only when no row is empty. The row's
        /// conditionKind is set to type, and the returned value is the row's index.
        /// </summary>
        protected int AddSelectItem(SQLExpressionItem expression, ConditionType type, bool doFixup)
        {
            int lastNotEmptyItemIndex = -1;

            for (int i = 0; i < Count; i++)
            {
                if (Items[i].expressionAst == null)
                {
                    // It's the first empty item
                    lastNotEmptyItemIndex = i;
                    break;
                }
            }

            if (lastNotEmptyItemIndex == -1)
            {
                // need add a new item
                QueryColumnListItem item = AddEmptyRow();
                // The row was just appended, so this index is Count - 1.
                lastNotEmptyItemIndex = IndexOf(item);
            }

            // fill last empty column
            QueryColumnListItem targetItem = Items[lastNotEmptyItemIndex];
            targetItem.LoadFromAST(expression, doFixup);
            targetItem.conditionKind = type;
            return lastNotEmptyItemIndex;
        }

        /// <summary>
        /// When a compatible row holds an equal expression, it is reused, and its ConditionType
        /// changes only if it was None. Otherwise AddSelectItem fills or appends a row. For a None
        /// type, that row keeps its current ConditionType, which is Where for a row made by
        /// AddEmptyRow.
        /// </summary>
        protected QueryColumnListItem FindOrAddCriteriaItemFrom(int fromIndex, SQLExpressionItem expression, ConditionType[] compatibleTypes, ConditionType type, bool doFixup)
        {
            // try to find an item
            int itemIndex = FindSelectItemFrom(fromIndex, expression, compatibleTypes);

            QueryColumnListItem result;
            if (itemIndex == -1)
            {
                // Add a new item
                itemIndex = AddSelectItem(expression, type, doFixup);
                result = Items[itemIndex];
                if (type != ConditionType.None)
                    result.ConditionType = type;
            }
            else
            {
                result = Items[itemIndex];
                if ((result.ConditionType == ConditionType.None) && (type != ConditionType.None))
                    result.ConditionType = type;
            }

            return result;
        }

        #endregion LoadFromAST

        /// <summary>
        /// Adds a new empty row to QueryColumnList.
        /// </summary>
        protected QueryColumnListItem AddEmptyRow()
        {
            // Appends a row with Grouping off and ConditionType Where, without notifying anyone.
            // The row gets its own controls only when this list's controls already exist and the
            // row allows them.
            QueryColumnListItem item = new QueryColumnListItem(this, QueryBuilder);
            Items.Add(item);
            item.Grouping = false;
            item.ConditionType = ConditionType.Where;
            if (ControlsCreated)
                if (item.CanCreateControls())
                {
                    item.CreateControls();
                }
            return item;
        }

        /// <summary>
        /// Appends the row and then moves it. With 3 rows and row = 1, the new row starts at index
        /// 3 and is moved to 1. The UpdateRegion groups the notification that Move raises.
        /// </summary>
        internal QueryColumnListItem AddEmptyRowAt(int row)
        {
            using (new UpdateRegion(this))
            {
                QueryColumnListItem result = AddEmptyRow();
                Move(Items.IndexOf(result), row);
                return result;
            }
        }

        /// <summary>
        /// Removes the last row from QueryColumnList.
        /// </summary>
        protected void RemoveLastRow()
        {
            // Expects Count > 0. The row leaves Items before it is disposed, so nothing reaches it
            // through the list afterwards.
            int i = Count - 1;
            QueryColumnListItem item = Items[i];
            Items.RemoveAt(i);
            item.Dispose();
        }

        /// <summary>
        /// Reports the stored SELECT list and GROUP BY nodes as children when they are set, after
        /// the base class's own children.
        /// </summary>
        protected override void GetASTChildren(IList l)
        {
            base.GetASTChildren(l);

            if (astQueryColumnList != null)
            {
                l.Add(astQueryColumnList);
            }

            if (astGroupBy != null)
            {
                l.Add(astGroupBy);
            }
        }

        /// <summary>
        /// Clones the stored SELECT shell and appends the result node of each row that is selected
        /// and has an expression, in row order.
        /// </summary>
        protected override AstNode CreateResultAST()
        {
            SQLSelectItems result = (SQLSelectItems)astQueryColumnList.Clone(SQLContext);
            for (int i = 0; i < Count; i++)
            {
                if (Items[i].Select == true)
                {
                    AstNode n = Items[i].expressionAst;
                    if (n != null)
                    {
                        result.Add((SQLSelectItem)Items[i].ResultAST);
                    }
                }
            }

            // A query with no selected, non-empty row still gets a valid list: a single
            // all-columns item, as in SELECT *.
            if (result.Count == 0)
                result.Add(new SQLSelectItemAllColumns(SQLContext));

            return result;
        }

        /// <summary>
        /// Adds the specified expression to the QueryColumnList.
        /// </summary>
        /// <returns>
        /// 	<para>New added QueryColumnListItem.</para>
        /// </returns>
        public QueryColumnListItem AddASTExpression(SQLSelectItem expression)
        {
            // Always appends a new row, even when an empty row is free, and loads the item into it
            // with fixup on.
            QueryColumnListItem result = AddEmptyRow();
            result.LoadFromAST(expression, true);
            return result;
        }

        /// <summary>
        /// Same as AddASTExpression, but the new row is placed at index through AddEmptyRowAt.
        /// </summary>
        public QueryColumnListItem InsertASTExpression(int index, SQLSelectItem expression)
        {
            QueryColumnListItem result = AddEmptyRowAt(index);
            result.LoadFromAST(expression, true);
            return result;
        }

        public int IndexOf(QueryColumnListItem item)
        {
            return Items.IndexOf(item);
        }

        /// <summary>
        /// Empties each row's content but keeps the rows, so Count does not change here. A single
        /// SQL-updated notification is raised inside the region.
        /// </summary>
        public void Clear()
        {
            using (new UpdateRegion(this))
            {
                for (int i = Count - 1; i >= 0; i--)
                {
                    QueryColumnListItem item = Items[i];
                    item.Clear();
                }

                NotifySQLUpdated();
            }
        }

        /// <summary>
        /// Reorders Items through Helpers.IListMove and then reports the change as a SQL update.
        /// </summary>
        public void Move(int oldIndex, int newIndex)
        {
            Helpers.IListMove<QueryColumnListItem>(Items, oldIndex, newIndex);
            NotifySQLUpdated();
        }

        /// <summary>
        /// Replaces the stored SELECT node with sl and loads its items into rows 0..sl.Count-1.
        /// Rows are appended when needed, and rows beyond sl.Count keep their content. Example:
        /// SELECT a, b with one empty row loads a into row 0, then appends row 1 for b. Each loaded
        /// row gets ConditionType None and Select true.
        /// </summary>
        public void LoadQueryColumnListFromAST(SQLSelectItems sl)
        {
            Helpers.Free(ref astQueryColumnList);
            using (new UpdateRegion(this))
            {
                // If select is NULL, we replace it on the list for identification of emptiness
                if (sl == null)
                    sl = new SQLSelectItems(SQLContext);

                astQueryColumnList = sl;

                // A list that is only * or only one expression item with no expression loads no
                // rows. It counts as an empty select.
                if (!((sl.Count == 1) && ((sl[0] is SQLSelectItemAllColumns) || ((sl[0] is SQLSelectItemExpression) && ((SQLSelectItemExpression)sl.Items[0]).Expression == null))))
                {
                    for (int i = 0; i < sl.Count; i++)
                    {
                        if (i >= Count)
                            AddEmptyRow();
                        Items[i].ConditionType = ConditionType.None;
                        Items[i].LoadFromAST(sl[i], true);
                        Items[i].Select = true;
                    }
                }

                // Deletes every item, from last to first, so the stored node keeps only its shell
                // and the rows hold the column content.
                for (int i = sl.Count - 1; i >= 0; i--)
                    sl.Delete(i);

                NotifySQLUpdated();
            }
        }

        /// <summary>
        /// With GROUP BY star, when the syntax provider supports it, every selected non-aggregated
        /// row is marked as grouped. Otherwise each group item is matched to a row and that row is
        /// marked. A group item that is a bare one-part column name goes to the first groupable row
        /// that is not in OrderByItems and whose occupied names contain it. Any other item is found
        /// or added among rows with condition type None or Having, without fixup. Ends with
        /// NotifyUpdated rather than a SQL-updated notification.
        /// </summary>
        public void LoadGroupByListFromAST(SQLGroupByList gl)
        {
            using (new UpdateRegion(this))
            {
                if (gl != null)
                {
                    if (SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsSupportGroupByStar() && gl.GroupByStar == true)
                    {
                        foreach (QueryColumnListItem item in Items)
                        {
                            if ((item.Select == true) && (item.IsAggregatedExpression() == false))
                                item.Grouping = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < gl.Count; i++)
                        {
                            QueryColumnListItem item = null;
                            // firstly, try to identify row by column name
                            SQLExpressionColumn ec = gl[i] as SQLExpressionColumn;
                            // Only a column reference with exactly one name part and no datasource
                            // qualifier can be matched against row column names.
                            if ((ec != null) && (ec.Column != null) && (ec.Column.Count == 1) && (ec.Column.Datasource == null))
                            {
                                AstToken id = ec.Column[0];

                                for (int j = 0; j < Count; j++)
                                {
                                    QueryColumnListItem criteriaItem = Items[j];
                                    if (criteriaItem.IsCanGrouping())
                                        using (AstIdentifierList ail = criteriaItem.GetOccupiedColumnNames())
                                        {
                                            // Rows already listed in OrderByItems are passed over
                                            // here, so the match falls to another row or to
                                            // FindOrAddCriteriaItem.
                                            if ((OrderByItems.IndexOf(criteriaItem) == -1) && (ail.FindByToken(id) != -1))
                                            {
                                                item = criteriaItem;
                                                break;
                                            }
                                        }
                                }
                            }
                            if (item == null)
                                item = FindOrAddCriteriaItem(gl[i], new ConditionType[] { ConditionType.None, ConditionType.Having }, ConditionType.None, false);
                            item.Grouping = true;
                        }

                        // Items are deleted only in the non-star branch. What is stored then is an
                        // empty GROUP BY shell.
                        for (int i = gl.Count - 1; i >= 0; i--)
                        {
                            gl.Delete(i);
                        }
                    }
                }

                Helpers.Free(ref astGroupBy);
                // Stores the list, or a new empty one when gl was null, after freeing the previous
                // node.
                astGroupBy = gl != null ? gl : new SQLGroupByList(SQLContext);
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Loads with fixup on.
        /// </summary>
        public void LoadOrderByListFromAST(SQLOrderByClause ob)
        {
            LoadOrderByListFromAST(ob, true);
        }

        /// <summary>
        /// Each ORDER BY item is matched to a row in three steps: by bare column name, then by
        /// output column number, then by FindOrAddCriteriaItem over None, Where or Having rows. The
        /// row is appended to OrderByItems, which is not reset here, and reads its sort settings
        /// from the item. The items are then extracted from the clause, and the empty clause is
        /// stored as the shell for GetOrderByClause.
        /// </summary>
        public void LoadOrderByListFromAST(SQLOrderByClause orderByClause, bool doFixup)
        {
            using (new UpdateRegion(this))
            {
                if (orderByClause != null)
                {
                    for (int i = 0; i < orderByClause.Count; i++)
                    {
                        QueryColumnListItem item = null;

                        // firstly, try to identify row by column name
                        SQLExpressionColumn ec = orderByClause[i].Expression as SQLExpressionColumn;
                        // Only a one-part column name with no datasource qualifier is compared
                        // with the rows' occupied column names. Rows already in OrderByItems are
                        // skipped.
                        if ((ec != null) && (ec.Column != null) && (ec.Column.Count == 1) && (ec.Column.Datasource == null))
                        {
                            AstToken id = ec.Column[0];

                            foreach (QueryColumnListItem criteriaItem in Items)
                                if (criteriaItem.IsCanSort())
                                    using (AstIdentifierList ail = criteriaItem.GetOccupiedColumnNames())
                                    {
                                        if ((OrderByItems.IndexOf(criteriaItem) == -1) && (ail.FindByToken(id) != -1))
                                        {
                                            item = criteriaItem;
                                            break;
                                        }
                                    }
                        }

                        // Secondary, try to identify row by column number
                        SQLExpressionConstant constant = (orderByClause[i].Expression as SQLExpressionConstant);
                        int columnNumber;
                        // A position such as ORDER BY 2 is used only when no row matched by name.
                        // The expression must be a single numeric token that parses as an int.
                        if (item == null && (constant != null) && (constant.Count == 1) && (constant[0] is AstTokenNumber) && int.TryParse(((AstTokenNumber)constant[0]).Token, out columnNumber))
                        {
                            // The subquery's result tree gives the output column statistics, which
                            // map a position to a row. Both are disposed after the lookup.
                            using (SQLSubQuerySelectExpression ast = this.UnionSubQuery.ResultQueryAST)
                            {
                                using (StatisticsOutputColumnList statOutColList = new StatisticsOutputColumnList(this))
                                {
                                    statOutColList.ReloadStatistics(ast);
                                    // ORDER BY 2 reads output column index 1, which needs at least
                                    // two output columns.
                                    if (statOutColList.Count > columnNumber - 1)
                                    {
                                        StatisticsOutputColumn soc = statOutColList[columnNumber - 1];
                                        if (soc.QueryColumnListItem != null)
                                        {
                                            item = soc.QueryColumnListItem;
                                        }
                                        else
                                        {
                                            // An output column that no row represents gets a new
                                            // field row built from its data source and metadata
                                            // field name.
                                            item = AddField(soc.DataSource, soc.MetadataField.Name);
                                        }
                                    }
                                }
                            }
                        }

                        if (item == null)
                            item = FindOrAddCriteriaItem(orderByClause[i].Expression, new ConditionType[] { ConditionType.None, ConditionType.Where, ConditionType.Having }, ConditionType.None, doFixup);
                        // OrderByItems keeps clause order, which GetOrderByClause uses when it
                        // rebuilds the clause.
                        OrderByItems.Add(item);
                        item.LoadOrderByItemFromAST(orderByClause[i]);
                    }

                    for (int i = orderByClause.Count - 1; i >= 0; i--)
                        orderByClause.Extract(i);
                }

                Helpers.Free(ref astOrderBy);
                astOrderBy = orderByClause != null ? orderByClause : new SQLOrderByClause(SQLContext);
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Maps Where and Having to their compatible row types. An existing row with an equal
        /// expression is reused, and a None type changes to the given type. Otherwise a row is
        /// filled or added with that type. The remainder LExpr then becomes the row's condition in
        /// group groupIndex.
        /// </summary>
        private void LoadConditionFromAST(ConditionType type, int groupIndex, SQLExpressionItem e, SQLExpressionItem LExpr)
        {
            ConditionType[] compatibleTypes = null;
            switch (type)
            {
                case ConditionType.Where:
                    compatibleTypes = Helpers.ConditionsWhereCompatible;
                    break;

                case ConditionType.Having:
                    compatibleTypes = Helpers.ConditionsHavingCompatible;
                    break;
            }

            int colIndex = FindSelectItemFrom(0, e, compatibleTypes);
            if (colIndex != -1)
            {
                if (Items[colIndex].ConditionType == ConditionType.None)
                    Items[colIndex].ConditionType = type;
            }

            if (colIndex == -1)
                colIndex = AddSelectItem(e, type, true);

            // AddSelectItem always returns a row index, so a condition is always attached here.
            if (colIndex != -1)
                Items[colIndex].AddCondition(groupIndex, LExpr);
        }

        /// <summary>
        /// Removes enclosing brackets first, disposing the bracket wrapper when a different node
        /// comes back. FindExpressionItem then splits the condition into the row expression,
        /// returned through the out parameter, and the remainder LExpr.
        /// </summary>
        private void LoadSingleConditionFromAST(ConditionType type, int groupIndex, SQLExpressionItem e)
        {
            SQLExpressionItem te = Helpers.ExpressionExtractFromBrackets(e);
            if (te != e)
            {
                e.Dispose();
                e = te;
            }

            SQLExpressionItem expression;
            SQLExpressionItem LExpr = e.FindExpressionItem(out expression);

            LoadConditionFromAST(type, groupIndex, expression, LExpr);
        }

        /// <summary>
        /// All operands of one AND go into the same condition group. Extract(0) removes each
        /// operand before it is loaded, so disposing the emptied AND cannot touch them. A non-AND
        /// expression is loaded as a single condition.
        /// </summary>
        private void LoadAndConditionFromAST(ConditionType type, int groupIndex, SQLExpressionItem e /* is AND with second arg - subexpression */)
        {
            SQLExpressionItem trimExpr = Helpers.ExpressionRemoveBrackets(e);
            if (trimExpr != e)
                e.Dispose();

            if (trimExpr == null)
                return;

            if (trimExpr is SQLExpressionAnd)
            {
                SQLExpressionAnd andExpr = (SQLExpressionAnd)trimExpr;
                while (andExpr.Count > 0)
                {
                    SQLExpressionItem scSingleCond = andExpr.Extract(0);
                    LoadSingleConditionFromAST(type, groupIndex, scSingleCond);
                }
                trimExpr.Dispose();
            }
            else
            {
                LoadSingleConditionFromAST(type, groupIndex, trimExpr);
            }
        }

        /// <summary>
        /// Each OR branch becomes its own condition group, numbered 0, 1, 2…, and AND operands in a
        /// branch share that branch's group. Example: (a=1 AND b=2) OR a=3 gives group 0 a
        /// condition on row a and one on row b, and gives group 1 a second condition on row a. A
        /// null tree after simplification loads nothing but still notifies.
        /// </summary>
        public void LoadConditionFromAST(SQLExpressionItem w, ConditionType group)
        {
            using (new UpdateRegion(this))
            {
                SQLExpressionItem trimExpr = Helpers.SimplifyBracketedExpression(w);
                if (trimExpr != null)
                {
                    SQLExpressionOr expr = trimExpr as SQLExpressionOr;
                    if (expr != null)
                    {
                        int i = 0;
                        while (expr.Count > 0)
                        {
                            SQLExpressionItem c = expr.Extract(0);
                            LoadAndConditionFromAST(group, i, c);
                            i++;
                        }
                        trimExpr.Dispose();
                    }
                    else
                    {
                        if (trimExpr is SQLExpressionAnd)
                            LoadAndConditionFromAST(group, 0, trimExpr);
                        else
                            LoadSingleConditionFromAST(group, 0, trimExpr);
                    }
                }

                NotifySQLUpdated();
            }
        }

        /// <summary>
        /// Fills conditionList with the rows of a listed condition type that have a non-null
        /// condition at conditionIndex. The list is cleared first, so a reused list holds only this
        /// group's rows.
        /// </summary>
        private void CopyItemListByConditions(int conditionIndex, ConditionType[] conditionTypes, IList conditionList)
        {
            conditionList.Clear();
            for (int i = 0; i < Count; i++)
            {
                bool isContains = Array.IndexOf(conditionTypes, Items[i].ConditionType) != -1;
                if (isContains == false)
                    continue;
                if (Items[i].ConditionCount > conditionIndex && Items[i].GetASTCondition(conditionIndex) != null)
                    conditionList.Add(Items[i]);
            }
        }

        /// <summary>
        /// Reverses LoadConditionFromAST. For each group index it ANDs the conditions of the rows
        /// that have one, with each row's expression restored into its condition, and then ORs the
        /// groups. With the example from LoadConditionFromAST this gives (a=1 AND b=2) OR a=3. The
        /// OR passes through Helpers.ExpressionPropagateNot before it is returned. Returns null
        /// when no matching row has a condition.
        /// </summary>
        public SQLExpressionItem GetConditionTree(ConditionType[] conditionTypes)
        {
            // Get maximal condition count
            int maxConditionCount = GetMaxConditionCount(conditionTypes);

            if (maxConditionCount > 0)
            {
                SQLExpressionLogicalCollection logOr;
                SQLExpressionItem e;
                SQLExpressionItem LExpr;

                List<SQLExpressionItem> tmpAndList = new List<SQLExpressionItem>();
                List<SQLExpressionItem> tmpAndList2 = new List<SQLExpressionItem>();
                ArrayList al = new ArrayList();
                for (int i = 0; i < maxConditionCount; i++)
                {
                    CopyItemListByConditions(i, conditionTypes, al);
                    if (al.Count > 0)
                    {
                        tmpAndList2.Clear();
                        for (int j = 0; j < al.Count; j++)
                        {
                            QueryColumnListItem item = (QueryColumnListItem)al[j];
                            // The stored condition is cloned so that building the tree leaves the
                            // row's own copy unchanged. An OR is bracketed so it keeps its meaning
                            // inside the surrounding AND.
                            e = item.GetASTCondition(i).Clone(SQLContext);
                            if (e is SQLExpressionOr)
                                e = new SQLExpressionBrackets(SQLContext, e);
                            LExpr = item.GetExpression();
                            try
                            {
                                // LExpr is disposed after the restore, even when
                                // RestoreLExpression throws.
                                e.RestoreLExpression(LExpr);
                            }
                            finally
                            {
                                LExpr.Dispose();
                            }
                            // A nested AND is flattened into the group's operand list. Its
                            // operands are extracted before the emptied AND is disposed, so the
                            // list keeps live nodes.
                            if (e is SQLExpressionAnd)
                            {
                                foreach (SQLExpressionItem sqlExpr in (SQLExpressionAnd)e)
                                {
                                    tmpAndList2.Add(sqlExpr);
                                }
                                SQLExpressionAnd se = (SQLExpressionAnd)e;
                                for (int seIndex = se.Count - 1; seIndex >= 0; seIndex--)
                                {
                                    se.Extract(seIndex);
                                }
                                e.Dispose();
                            }
                            else
                                tmpAndList2.Add(e);
                        }

                        // logOr holds this group's AND here and is reused for the final OR below.
                        // A group with no conditions adds nothing to tmpAndList.
                        logOr = new SQLExpressionAnd(SQLContext);

                        for (int j = 0; j < tmpAndList2.Count; j++)
                            logOr.Add(tmpAndList2[j]);
                        tmpAndList.Add(logOr);
                    }
                }

                logOr = new SQLExpressionOr(SQLContext);
                for (int i = 0; i < tmpAndList.Count; i++)
                    logOr.Add(tmpAndList[i]);

                return Helpers.ExpressionPropagateNot(logOr);
            }
            else
                return null;
        }

        /// <summary>
        /// Clones the stored shell. When GROUP BY star is supported, the star is used if at least
        /// one row is grouped and every selected row is grouped or aggregated, and no unselected
        /// row is grouped. Example: [a selected and grouped, SUM(b) selected] gives the star with
        /// no listed items. Adding an unselected grouped row c ends the loop early and lists a and
        /// c explicitly. Returns null when nothing is listed and the star is off.
        /// </summary>
        public SQLGroupByList GetGroupByTree()
        {

            bool allItemsSelected = true;
            SQLGroupByList result;
            if (astGroupBy != null)
                result = (SQLGroupByList)astGroupBy.Clone(SQLContext);
            else
                result = new SQLGroupByList(SQLContext);

            if (SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsSupportGroupByStar())
            {
                bool isAgregates = false;
                foreach (QueryColumnListItem item in Items)
                {
                    isAgregates |= item.Grouping;
                    if (item.Select)
                    {
                        // A selected row keeps the star possible only if it is grouped or
                        // aggregated. An unselected row keeps it possible only if it is not
                        // grouped.
                        allItemsSelected &= (item.Grouping || item.IsAggregatedExpression());
                    }
                    else
                    {
                        allItemsSelected &= !item.Grouping;
                    }
                    if (allItemsSelected == false)
                        break;
                }
                result.GroupByStar = isAgregates && allItemsSelected;
            }
            else
                allItemsSelected = false;

            // When the star is not used, each grouped row adds its group-by item, in row order.
            if (allItemsSelected == false)
                foreach (QueryColumnListItem item in Items)
                {
                    if (item.Grouping == true)
                        result.Add(item.GetGroupByItem());
                }

            if (result.Count == 0)
            {
                if (result.GroupByStar == false)
                {
                    result.Dispose();
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when no row is in OrderByItems. Otherwise the stored shell is cloned, or a
        /// new clause is used, and one item is added per OrderByItems entry, in that list's order
        /// rather than grid order.
        /// </summary>
        public SQLOrderByClause GetOrderByClause()
        {
            SQLOrderByClause result = null;

            int orderByItemCount = OrderByItems.Count;

            if (orderByItemCount > 0)
            {
                if (astOrderBy != null)
                    result = (SQLOrderByClause)astOrderBy.Clone(SQLContext);
                else
                    result = new SQLOrderByClause(SQLContext);

                for (int i = 0; i < OrderByItems.Count; i++)
                {
                    result.Add(OrderByItems[i].GetOrderByItem());
                }
            }

            return result;
        }

        /// <summary>
        /// Find QueryColumnListItem by name in a specific datasource.
        /// </summary>
        public QueryColumnListItem FindField(DataSource datasource, AstToken fieldName)
        {
            // Turns the token into text with the syntax provider and then searches by string.
            return FindField(datasource, SQLContext.SyntaxProvider.TokenToString(fieldName));
        }

        /// <summary>
        /// Find QueryColumnListItem by name in a specific datasource.
        /// </summary>
        public QueryColumnListItem FindField(DataSource datasource, string fieldName)
        {
            // An empty or null name finds the first row of that datasource that has no column
            // part. Any other name needs a one-part column whose token text equals fieldName under
            // string.Compare's culture-sensitive, case-sensitive rules. Returns null when no row
            // matches.
            if (string.IsNullOrEmpty(fieldName))
            {
                for (int i = 0; i < Count; i++)
                {
                    QueryColumnListItem item = this[i];

                    if (item.ExpressionDatasource != datasource)
                        continue;
                    if (item.ExpressionColumnAST == null)
                        return item;
                }
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    QueryColumnListItem item = this[i];

                    if (item.ExpressionDatasource != datasource)
                        continue;

                    if (item.ExpressionColumnAST != null && item.ExpressionColumnAST.Count == 1)
                    {
                        AstToken id = item.ExpressionColumnAST[0];
                        string name = SQLContext.SyntaxProvider.TokenToString(id);
                        if (string.Compare(fieldName, name) == 0)
                            return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Find QueryColumnListItem by SQLQualifiedName in a specific datasource
        /// </summary>
        public QueryColumnListItem FindField(DataSource datasource, SQLQualifiedName fieldName)
        {
            // Rows are matched by the datasource's FromSource node, and the column is matched with
            // SQLContext.CompareQualifiedNames, so multi-part names can match. A null fieldName
            // matches the first row with no column part.
            QueryColumnListItem result = null;

            foreach (QueryColumnListItem item in this)
            {
                if (item.ExpressionDatasourceAST != datasource.FromSource)
                    continue;

                if ((fieldName == null) && (item.ExpressionColumnAST == null))
                {
                    result = item;
                    break;
                }

                if ((fieldName == null) || (item.ExpressionColumnAST == null))
                    continue;

                if (QueryBuilder.SQLContext.CompareQualifiedNames(item.ExpressionColumnAST, fieldName) == 0)
                {
                    result = item;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts a new row at index and sets its field expression. The UpdateRegion groups the
        /// move and the field change.
        /// </summary>
        public QueryColumnListItem InsertField(int index, DataSource datasource, string fieldName)
        {
            using (new UpdateRegion(this))
            {
                QueryColumnListItem result = AddEmptyRowAt(index);
                result.SetFieldExpression(datasource, fieldName);

                return result;
            }
        }

        /// <summary>
        /// Reuses the last row when its expression text is null or empty, which is the usual
        /// trailing empty row. Otherwise a row is appended. With rows [a, empty], the field goes
        /// into row 1. An empty list always gets a new row.
        /// </summary>
        public QueryColumnListItem AddField(DataSource datasource, string fieldName)
        {
            using (new UpdateRegion(this))
            {
                QueryColumnListItem result = null;
                if (Count > 0)
                {
                    QueryColumnListItem item = Items[Count - 1];
                    if (string.IsNullOrEmpty(item.ExpressionString))
                        result = item;
                    else
                        result = AddEmptyRow();
                }
                if (result == null)
                    result = AddEmptyRow();


                result.SetFieldExpression(datasource, fieldName);

                return result;
            }
        }

        /// <summary>
        /// Inserts a new row at index and assigns the expression text to it.
        /// </summary>
        public QueryColumnListItem InsertExpression(int index, string expression)
        {
            using (new UpdateRegion(this))
            {
                QueryColumnListItem result = AddEmptyRowAt(index);
                result.ExpressionString = expression;

                return result;
            }
        }

        /// <summary>
        /// Same reuse rule as AddField: the last row is filled if its expression text is empty,
        /// otherwise a row is appended and given the text.
        /// </summary>
        public QueryColumnListItem AddExpression(string expression)
        {
            using (new UpdateRegion(this))
            {
                QueryColumnListItem result = null;
                if (Count > 0)
                {
                    QueryColumnListItem item = Items[Count - 1];
                    if (string.IsNullOrEmpty(item.ExpressionString))
                        result = item;
                    else
                        result = AddEmptyRow();
                }
                if (result == null)
                    result = AddEmptyRow();


                result.ExpressionString = expression;

                return result;
            }
        }

        /// <summary>
        /// Clears every row of the datasource that matches fieldName: with an empty name, rows with
        /// no column part; otherwise one-part columns that the syntax provider's CompareNames finds
        /// equal. The rows are kept, and cleared rows are moved toward the end so the remaining
        /// columns stay together.
        /// </summary>
        public void RemoveFields(DataSource datasource, string fieldName)
        {
            using (new UpdateRegion(this))
            {
                List<QueryColumnListItem> tmpItems = new List<QueryColumnListItem>();

                // store items to temp
                if (string.IsNullOrEmpty(fieldName))
                    foreach (QueryColumnListItem item in this)
                    {
                        if ((item.ExpressionDatasource == datasource) && (item.ExpressionColumnAST == null))
                        {
                            tmpItems.Add(item);
                            item.Clear();
                        }
                    }
                else
                    foreach (QueryColumnListItem item in this)
                    {
                        if (item.ExpressionDatasource != datasource)
                            continue;

                        // Only one-part column names are compared, and CompareNames follows the
                        // syntax provider's naming rules.
                        if (item.ExpressionColumnAST != null &&
                            item.ExpressionColumnAST.Count == 1 &&
                            SQLContext.SyntaxProvider.CompareNames(item.ExpressionColumnAST[0], fieldName) == 0)
                        {
                            tmpItems.Add(item);
                            item.Clear();
                        }
                    }

                // ind is the last row that still has an expression. With rows [a, x, b, empty]
                // where x was cleared, ind is 2. When every row is empty, ind stays Count - 1.
                // Only cleared rows that sit before ind are moved to it.
                if (tmpItems.Count > 0)
                {
                    // move cleared columns behind the last non-empty column

                    int ind = Count - 1; // Index of the last non-empty item

                    for (int i = Count - 1; i >= 0; i--)
                    {
                        if (Items[i].expressionAst != null)
                        {
                            ind = i;
                            break;
                        }
                    }

                    for (int i = 0; i < tmpItems.Count; i++)
                    {
                        int from = Items.IndexOf(tmpItems[i]);
                        if (from < ind)
                            Helpers.IListMove<QueryColumnListItem>(Items, from, ind);
                    }

                }
            }
        }

        #region FIXUP functions

        /// <summary>
        /// Refreshes the grid headers, when the grid exists, before the base class processes the
        /// children.
        /// </summary>
        internal override void ProcessChildrenRecursive()
        {
            if (controls.Count >= 1)
                ((IQueryColumnListControl)(object)controls[0]).UpdateHeaders();

            base.ProcessChildrenRecursive();
        }

        private QueryColumnListItem FIXUP_GetQueryColumnListItem(int i)
        {
            return Items[i];
        }

        #endregion FIXUP functions

        #region Copy

        /// <summary>
        /// Passes the start of condition loading to each row, in row order.
        /// </summary>
        public void StartConditionsLoading()
        {
            for (int i = 0; i < Count; i++)
                Items[i].StartConditionsLoading();
        }

        /// <summary>
        /// Passes the end of loading to each row, in row order.
        /// </summary>
        public void FinalizeLoading()
        {
            for (int i = 0; i < Count; i++)
                Items[i].FinalizeLoading();
        }

        #endregion Copy

        #region aux

        /// <summary>
        /// Calculates max count of conditions in items.
        /// </summary>
        public int GetMaxConditionCount()
        {
            // Considers rows of every condition type.
            return GetMaxConditionCount(Helpers.ConditionsAll);
        }

        /// <summary>
        /// Returns the largest condition count among rows of the given types. A row whose count
        /// exceeds the current maximum is shrunk with ShrinkConditionList before it is compared,
        /// and the other rows are left unchanged. Example: counts 3 then 2, where the first shrinks
        /// to 2: the result becomes 2, and the second row is not shrunk because 2 is not greater
        /// than 2.
        /// </summary>
        private int GetMaxConditionCount(ConditionType[] conditionTypes)
        {
            int result = 0;
            for (int i = 0; i < Count; i++)
            {
                bool isContains = Array.IndexOf(conditionTypes, Items[i].ConditionType) != -1;
                if (isContains == false)
                    continue;
                int conditionCount1 = Items[i].ConditionCount;
                int result1 = result;
                if (conditionCount1 > result1)
                {
                    Items[i].ShrinkConditionList();
                    int conditionCount2 = Items[i].ConditionCount;
                    if (conditionCount2 > result)
                        result = conditionCount2;
                }
            }
            return result;
        }

        /// <summary>
        /// Check the column name against other column names in the query
        /// </summary>
        public bool IsAliasAssigned(AstTokenIdentifier alias)
        {
            for (int i = 0; i < Count; i++)
            {
                QueryColumnListItem item = this[i];
                SQLAliasExpression a = item.Alias;
                if (a != null)
                {
                    if (SQLContext.CompareTokens(alias, item.Alias.Alias) == 0)
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Creates a unique column name.
        /// </summary>
        public AstTokenIdentifier CreateUniqueAlias(string prefix)
        {
            return CreateUniqueAlias(prefix, 0);
        }

        /// <summary>
        /// Creates a unique column name.
        /// </summary>
        public AstTokenIdentifier CreateUniqueAlias(string prefix, int startIndex)
        {
            // Tries prefix, then prefix1, prefix2 and so on, from startIndex; index 0 adds no
            // digits. A candidate is taken only if no other selected row occupies it as a column
            // name and no row uses it as an alias. Example: with col taken,
            // CreateUniqueAlias("col") returns col1. The caller owns the returned identifier.
            AstTokenIdentifier result = new AstTokenIdentifier(SQLContext);
            for (int i = startIndex; i < int.MaxValue - 1; i++)
            {
                result.Token = prefix + (i > 0 ? i.ToString() : "");
                if (!IsUniqueColumnName(result))
                    continue;
                if (IsAliasAssigned(result))
                    continue;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Check the column name against other column names in the query
        /// </summary>
        public bool IsUniqueColumnName(AstTokenIdentifier alias)
        {
            return IsUniqueColumnName(alias, null);
        }

        /// <summary>
        /// Check the column name against other column names in the query
        /// </summary>
        public bool IsUniqueColumnName(AstTokenIdentifier alias, QueryColumnListItem forCriteriaItem)
        {
            for (int i = 0; i < Count; i++)
            {
                QueryColumnListItem item = Items[i];
                if (item.Select == false)
                    continue;
                if (forCriteriaItem != item)
                    using (AstIdentifierList ail = item.GetOccupiedColumnNames())
                        if ((ail != null) && (ail.FindByIdToken(alias) != -1))
                            return false;
            }
            return true;
        }

        /// <summary>
        /// True when at least one row is marked for grouping.
        /// </summary>
        public bool IsQueryWithGrouping()
        {
            for (int i = 0; i < Count; i++)
            {
                bool g = this[i].Grouping;
                if (g)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when at least one row has an aggregate, whether or not the row is selected.
        /// </summary>
        public bool IsQueryWithAggregates()
        {
            for (int i = 0; i < Count; i++)
            {
                SQLExpressionAggregate ea = this[i].Aggregate;
                if (ea != null)
                    return true;
            }
            return false;
        }

        #endregion aux

        #region IEnumerable<QueryColumnListItem> Members

        /// <summary>
        /// Enumerates Items directly, so adding or removing rows during a foreach makes
        /// List&lt;T&gt; throw.
        /// </summary>
        public IEnumerator<QueryColumnListItem> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Assigns alias name to columns with duplicated column name
        /// </summary>
        public void AssignAliasesToDuplicateColumnNames()
        {
            foreach (QueryColumnListItem item in this)
            {
                if (!item.Select)
                    continue;
                SQLAliasExpression alias = item.Alias;
                if (alias != null)
                    continue;
                if (item.IsSupportsAlias())
                {
                    if (item.IsColumnNamesConflict())
                    {
                        using (AstTokenIdentifier newAlias = CreateUniqueAlias(item.GetAliasBaseName()))
                        {
                            item.AliasString = newAlias.Token;
                        }
                    }
                }
            }
        }

        #endregion Methods
    }
}
