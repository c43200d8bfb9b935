/*
 * Represents one SELECT inside a union chain. It keeps a DatasourceGroup for the FROM sources and
 * their links, a CriteriaList for the select list, conditions and GROUP BY, and AstQuery as a
 * template for whatever else the SELECT holds. LoadFromAST moves each clause out of the incoming
 * AST into those two objects and nulls it in the template. CreateResultAST does the reverse: it
 * clones the template and fills the clauses back in from the live objects. The class also creates
 * its three controls, keeps RootQuery's active subquery up to date, builds the popup menus and
 * moves itself within its UnionGroup. Object additions run through AddDatasourceHelper, and
 * DoSQLUpdated can prune datasources that no criteria reach.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A subquery joined by the union operator
    /// </summary>
	[ToolboxItem(false)]
    public class UnionSubQuery : QueryBase
    {
        /// <summary>
        /// Backing field for SelectMode; in this class it is only read and written through that
        /// property.
        /// </summary>
        private SQLSubQuerySelectMode selectMode;
        /// <summary>
        /// Created in the constructor and never replaced. It owns the select list, WHERE and HAVING
        /// conditions and GROUP BY, and it also supplies ORDER BY text.
        /// </summary>
        private CriteriaList criteriaList;
        /// <summary>
        /// Root DatasourceGroup of the FROM clause, created in the constructor. Nested groups hang
        /// under it, which is why several helpers below recurse through it.
        /// </summary>
        private DatasourceGroup fromClause;
        /// <summary>
        /// Resolves to controls[0]. It is null until CreateControlInternal has built the panel.
        /// </summary>
        public UnionSubQueryPanel UnionPage
        {
            get { return GetUnionPage(); }
        }
        /// <summary>
        /// Diagram pane of UnionPage. It is null whenever the panel does not exist yet.
        /// </summary>
        public IDiagramPane DiagramPane
        {
            get { return GetDiagramPane(); }
        }
        /// <summary>
        /// Resolves to controls[1], the navigation bar button. It is null while fewer than two
        /// controls exist.
        /// </summary>
        internal IUnionButton UnionButton
        {
            get { return GetUnionButton(); }
        }
        /// <summary>
        /// After LoadFromAST this holds only the parts of the SELECT that were not moved out: From,
        /// SelectItems, GroupBy, Where and Having are nulled. It is the template that
        /// CreateResultAST clones, and it is where datasource references are removed or replaced.
        /// </summary>
        protected SQLSubQuerySelectExpression AstQuery;
        public SQLSubQuerySelectMode SelectMode
        {
            get { return selectMode; }
            set { selectMode = value; }
        }
        public CriteriaList CriteriaList
        {
            get { return criteriaList; }
        }
        public DatasourceGroup FromClause
        {
            get { return fromClause; }
        }
        /// <summary>
        /// Returns the stripped template, not the full query. Callers that need the complete SELECT
        /// should use ResultQueryAST.
        /// </summary>
        public SQLSubQuerySelectExpression QueryAST
        {
            get
            {
                return AstQuery;
            }
        }
        /// <summary>
        /// The complete SELECT, taken from the base class ResultAST and cast to a select
        /// expression.
        /// </summary>
        public SQLSubQuerySelectExpression ResultQueryAST
        {
            get { return GetResultQueryAST(); }
        }
        /// <summary>
        /// Each clause string renders one clause of ResultASTInternal with the expression builder.
        /// It yields an empty string when that AST or the clause is null.
        /// </summary>
        public string SelectListString
        {
            get { return GetSelectListString(); }
        }
        public string FromClauseString
        {
            get { return GetFromClauseString(); }
        }
        public string WhereClauseString
        {
            get { return GetWhereClauseString(); }
        }
        public string GroupByClauseString
        {
            get { return GetGroupByClauseString(); }
        }
        public string HavingClauseString
        {
            get { return GetHavingClauseString(); }
        }
        public string OrderByClauseString
        {
            get { return GetOrderByClauseString(); }
        }
        /// <summary>
        /// The getter renders ResultQueryAST. The setter parses new text and replaces everything
        /// this subquery holds.
        /// </summary>
        public string SQL
        {
            get { return GetSQL(); }
            set { SetSQL(value); }
        }
        /// <summary>
        /// The from clause and criteria list are built before the subquery registers with
        /// RootQuery, so both exist as soon as any RootQuery code sees it.
        /// </summary>
        public UnionSubQuery(ControlOwner owner, QueryBuilder qb) : base(owner, qb)
        {
            fromClause = new DatasourceGroup(this, QueryBuilder);
            criteriaList = new CriteriaList(this, QueryBuilder);
            // Only the first subquery constructed for a root query becomes active. Later ones
            // leave the current active subquery unchanged.
            if (RootQuery.ActiveUnionSubquery == null)
                RootQuery.ActiveUnionSubquery = this;
            RootQuery.RegisterUnionSubQuery(this);
        }
        /// <summary>
        /// Hands the active role to a neighbour and leaves the owning UnionGroup before
        /// unregistering. base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            IsDisposing = true;
            // Both loops end in break, so they run at most once. Together they act as a guard:
            // neighbour selection and removal from the owner happen only when Owner is set and the
            // QueryBuilder is not itself being disposed.
            while (Owner != null)
            {
                while (!QueryBuilder.IsDisposing)
                {
                    // When this is the only plain subquery, there is no neighbour to activate, so
                    // the active subquery is cleared.
                    if (RootQuery.PlainUnionSubQueries.Count == 1)
                        RootQuery.ActiveUnionSubquery = null;
                    else
                    {
                        int idx = RootQuery.PlainUnionSubQueries.IndexOf(this);

                        // The next subquery is preferred and the previous one is the fallback.
                        // With plain subqueries [A, B, C], disposing C (idx 2) fails 3 < 3 and
                        // activates B; disposing A activates B.
                        if (idx + 1 < RootQuery.PlainUnionSubQueries.Count)
                            RootQuery.ActiveUnionSubquery = (UnionSubQuery)RootQuery.PlainUnionSubQueries[idx + 1];
                        else if (idx > 0)
                            RootQuery.ActiveUnionSubquery = (UnionSubQuery)RootQuery.PlainUnionSubQueries[idx - 1];
                    }
                    ((UnionGroup)Owner).Items.Remove(this);
                    break;
                }
                break;
            }
            // Unregistering happens even while the QueryBuilder is being disposed, because it sits
            // outside the guard above.
            RootQuery.UnregisterUnionSubQuery(this);

            base.Dispose();
        }

        /// <summary>
        /// Index 0 is the panel created by CreateControlInternal case 0.
        /// </summary>
        private UnionSubQueryPanel GetUnionPage()
        {
            if (controls.Count >= 1)
                return (UnionSubQueryPanel)controls[0];

            return null;
        }

        private IDiagramPane GetDiagramPane()
        {
            if (UnionPage != null)
                return UnionPage.DiagramPane;

            return null;
        }

        /// <summary>
        /// Index 1 is the navigation button, so at least two controls must exist.
        /// </summary>
        private IUnionButton GetUnionButton()
        {
            if (controls.Count <= 1)
                return null;
            return (IUnionButton)controls[1];
        }
        /// <summary>
        /// The abstract syntax tree of this subquery
        /// </summary>
        private SQLSubQuerySelectExpression GetResultQueryAST()
        {
            return (SQLSubQuerySelectExpression)ResultAST;
        }
        /// <summary>
        /// Three controls exist: 0 is the UnionSubQueryPanel, 1 is the union navigation button and
        /// 2 is the UnionOperator. The getters, RestoreControlParams, UpdateContolParams and
        /// MakeVisible all rely on these indices.
        /// </summary>
        protected override int GetControlsCount()
        {
            return 3;
        }

        protected override Control CreateControlInternal(int i)
        {
            switch (i)
            {
                case 0:
                    // The panel goes onto the root query page. It is stored in controls[i] before
                    // returning, so UnionPage resolves to it right away.
                    UnionSubQueryPanel subQueryPanel = new UnionSubQueryPanel(this, QueryBuilder);

                    RootQuery.QueryPage.GetControl().Controls.Add(subQueryPanel);

                    controls[i] = subQueryPanel;

                    return subQueryPanel;

                case 1:

                    // The button comes from ControlFactory, but its underlying Control is what is
                    // added to the navigation bar and stored.
                    IUnionButton unionButton = ControlFactory.GetUnionButton(this);
                    Control btn = unionButton.GetControl();
                    RootQuery.QueryPage.UnionNavBar.Controls.Add(btn);
                    controls[i] = btn;

                    // The button is checked when this subquery is the root's active one. The check
                    // reads through UnionPage, so control 0 must already exist when control 1 is
                    // created.
                    unionButton.Checked = UnionPage.UnionSubQuery.RootQuery.ActiveUnionSubquery == UnionPage.UnionSubQuery;

                    return btn;

                case 2:
                    // The operator control sits on the same navigation bar as the buttons and is
                    // stored at index 2.
                    UnionOperator op = new UnionOperator(this);
                    RootQuery.QueryPage.UnionNavBar.Controls.Add(op);
                    controls[i] = op;
                    return op;
            }

            return null;
        }

        /// <summary>
        /// Reapplies builder-wide appearance settings to the panel. Only the active subquery's
        /// panel is shown and brought to the front. Index 2 resynchronises the operator, and index
        /// 1 needs nothing here.
        /// </summary>
        protected override void RestoreControlParams(int i)
        {
            switch (i)
            {
                case 0:
                    UnionPage.DiagramPane.FlatBorder = QueryBuilder.FlatBorders;
                    UnionPage.DiagramPane.BackColor = QueryBuilder.DiagramPaneColor;

                    // criteria list options
                    UnionPage.Splitter.SetBottomPanelVisible(QueryBuilder.CriteriaListOptions.CriteriaListVisible);

                    // MakeVisible returns false for the panel, so panels start hidden. This block
                    // makes only the active one visible.
                    if (RootQuery.ActiveUnionSubquery == this)
                    {
                        UnionPage.Visible = true;
                        UnionPage.BringToFront();
                    }

                    // The criteria list control may not exist yet, so its back colour is applied
                    // only when it is present.
                    if (CriteriaList.CriteriaListControl != null)
                        CriteriaList.CriteriaListControl.BackColor = QueryBuilder.CriteriaListOptions.BackColor;

                    break;
                case 2:
                    SyncUnionOperatorControl();
                    break;
            }
        }

        /// <summary>
        /// Like RestoreControlParams for the panel, except that it also applies the configured
        /// criteria list height and leaves visibility alone.
        /// </summary>
        protected override void UpdateContolParams(int i)
        {
            base.UpdateContolParams(i);

            switch (i)
            {
                case 0:
                    UnionPage.DiagramPane.FlatBorder = QueryBuilder.FlatBorders;
                    UnionPage.DiagramPane.BackColor = QueryBuilder.DiagramPaneColor;

                    // criteria list options
                    UnionPage.Splitter.SetBottomPanelVisible(QueryBuilder.CriteriaListOptions.CriteriaListVisible);

                    // The splitter moves only when the splitter control is taller than the
                    // requested height. For example, a height of 300 with CriteriaListHeight 120
                    // gives 180 > 0, so the position becomes 120; a height of 100 skips the move.
                    if (UnionPage.Splitter.GetControl().Height - QueryBuilder.CriteriaListOptions.CriteriaListHeight > 0)
                        UnionPage.Splitter.SetSplitterPosition(QueryBuilder.CriteriaListOptions.CriteriaListHeight);

                    if (CriteriaList.CriteriaListControl != null)
                        CriteriaList.CriteriaListControl.BackColor = QueryBuilder.CriteriaListOptions.BackColor;

                    break;
            }
        }

        /// <summary>
        /// The panel (index 0) is not made visible on creation, because RestoreControlParams
        /// decides that from the active subquery. The button and the operator are visible.
        /// </summary>
        protected override bool MakeVisible(int i)
        {
            switch (i)
            {
                case 0:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the control at index 2, or null until all three controls exist.
        /// </summary>
        internal override UnionOperator GetUnionOperatorControl()
        {
            if (controls.Count >= 3)
            {
                return (UnionOperator)controls[2];
            }

            return null;
        }

        /// <summary>
        /// Adds New, Copy to new, Enclose with brackets and Remove under parent. GetPopupMenu
        /// passes null and GetPopupMenuWA passes its union submenu item.
        /// </summary>
        protected void CreateUnionPopupMenu(MenuItem parent)
        {
            bool enabled;

            // menu items "New", "CopyTo"
            if (SQLContext.SyntaxProvider == null)
                enabled = false;
            else if (RootQuery.IsSubQuery)
                enabled = QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions();
            else
                enabled = QueryBuilder.SyntaxProvider.IsSupportUnions();

            // The flag computed above disables New and Copy to new without a syntax provider.
            // Otherwise it asks for subquery union support when the root query is a subquery, and
            // plain union support otherwise.
            QueryBuilder.PopupMenuAddItem(parent, Helpers.Localizer.GetString("S_1079", Helpers.strNewUnionSubQuery),
                new EventHandler(NewEvent), false, false, enabled, null);
            QueryBuilder.PopupMenuAddItem(parent, Helpers.Localizer.GetString("S_1080", Helpers.strCopyToNewUnionSubQuery),
                new EventHandler(CopyToNewEvent), false, false, enabled, null);
            
            if (SQLContext.SyntaxProvider != null)
            {
                if (RootQuery.IsSubQuery)
                    enabled = QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions();
                else
                    enabled = QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions();
            }
            else
                enabled = false;


            // The bracket item follows the same rule, using the provider's bracket-in-union
            // support for subquery or plain root queries.
            QueryBuilder.PopupMenuAddItem(parent, Helpers.Localizer.GetString("S_1121", Helpers.strEncloseWithBrackets),
                new EventHandler(BracketsEvent), false, false, enabled, null);

            // Remove is enabled only while more than one plain subquery exists, so the last
            // remaining SELECT cannot be removed from this menu.
            enabled = RootQuery.PlainUnionSubQueries.Count > 1;
            QueryBuilder.PopupMenuAddItem(parent, Helpers.Localizer.GetString("S_2013", Helpers.strRemove),
                new EventHandler(RemoveEvent), false, false, enabled, null);
        }

        /// <summary>
        /// The parent group is read before Dispose, because Dispose removes this subquery from it.
        /// A group left empty is disposed as well, and the navigation bar is then realigned.
        /// </summary>
        internal override void RemoveEvent(Object sender, EventArgs e)
        {
            UnionGroup q = ParentQuery;

            Dispose();

            if (q.Count == 0)
                q.Dispose();

            RootQuery.RequestAlignUnionNavbar();
        }

        /// <summary>
        /// A new empty subquery is appended to the parent group inside an update block and becomes
        /// active.
        /// </summary>
        protected void NewEvent(Object sender, EventArgs e)
        {
            UnionGroup q = ParentQuery;
            q.BeginUpdate();

            try
            {
                RootQuery.ActiveUnionSubquery = ParentQuery.Add();
            }
            finally
            {
                ParentQuery.EndUpdate();
            }
            // DiagramPane here is this subquery's own pane, laid out after the update block
            // closes.
            DiagramPane.PerformLayout();

            RootQuery.RequestAlignUnionNavbar();
        }

        /// <summary>
        /// Duplicates this subquery in two passes. The query content goes through the AST, and the
        /// diagram layout goes through a temporary XML document.
        /// </summary>
        protected void CopyToNewEvent(Object sender, EventArgs e)
        {
            ParentQuery.BeginUpdate();
            try
            {
                UnionSubQuery nUnion = ParentQuery.Add();

                // ast is the result AST of this subquery. Its column prefixes are restored and it
                // is fixed up against this subquery's context before the new subquery loads it.
                AstNode ast = (SQLSubQuerySelectExpression)ResultQueryAST;

                ast.RestoreColumnPrefixRecursive(true);

                ArrayList cteList = new ArrayList();
                ArrayList fromSourceList = new ArrayList();
                // Passing false skips this subquery's own FROM sources in the override, so only
                // the base class contributes to the context lists.
                GatherPrepareAndFixupContext(cteList, fromSourceList, false);
                ast.PrepareAndFixupRecursive(cteList, fromSourceList);

                nUnion.LoadFromAST((SQLSubQuerySelectExpression)ast);

                // SaveLayout appends a unionSubQuery element to the temporary subQuery element, so
                // FirstChild is exactly that element when it is handed to the new subquery's
                // LoadLayout.
                XmlDocument document = new XmlDocument();
                XmlElement subQuery = document.CreateElement("subQuery");

                SQLBuilder sqlBuilder = new SQLBuilderFast(null);
                try
                {
                    // The builder copies the server expression settings, with virtual field and
                    // virtual object expansion switched off for the save and load. It is disposed
                    // in the finally block.
                    sqlBuilder.Assign(SQLContext.SQLBuilderExpressionForServer);
                    sqlBuilder.ExpandVirtualFields = false;
                    sqlBuilder.ExpandVirtualObjects = false;

                    SaveLayout(document, subQuery, sqlBuilder);

                    XmlElement unionPage = (XmlElement)subQuery.FirstChild;

                    nUnion.LoadLayout(unionPage, sqlBuilder);
                }
                finally
                {
                    sqlBuilder.Dispose();
                }

                // The copy becomes active while the parent group is still in its update block.
                RootQuery.ActiveUnionSubquery = nUnion;
            }
            finally
            {
                ParentQuery.EndUpdate();
            }
        }

        /// <summary>
        /// Wraps this subquery in a new nested group. AddGroup creates the group, Move places it at
        /// this subquery's index, this subquery's ParentQuery is set to the group, and the group
        /// takes over this subquery's union operator.
        /// </summary>
        protected void BracketsEvent(Object sender, EventArgs e)
        {
            BeginUpdate();
            try
            {
                UnionGroup g = ParentQuery.AddGroup();
                ParentQuery.Move(ParentQuery.Items.IndexOf(g), ParentQuery.Items.IndexOf(this));
                ParentQuery = g;
                g.UnionOperatorFull = this.UnionOperatorFull;
            }
            finally
            {
                EndUpdate();
            }
            DiagramPane.PerformLayout();
        }

        protected void AddObjectEvent(Object sender, EventArgs e)
        {
            // Opens the builder's add object form; the form does the adding.
            QueryBuilder.ShowAddObjectForm();
        }

        /// <summary>
        /// Adds an empty derived table: a FROM subquery whose SELECT has an empty select list and
        /// an empty FROM clause. It gets a unique query name as its alias.
        /// </summary>
        protected void AddSubQueryEvent(Object sender, EventArgs e)
        {
            FromClause.BeginUpdate();

            try
            {
                SQLFromQuery fromQuery = new SQLFromQuery(SQLContext);
                fromQuery.Alias = new SQLAliasObjectAlias(SQLContext);
                fromQuery.Alias.Alias = QueryBuilder.CreateUniqueQueryName();

                fromQuery.SubQuery = new SQLSubSelectStatement(SQLContext);
                SQLSubQuerySelectExpression select = new SQLSubQuerySelectExpression(SQLContext);
                fromQuery.SubQuery.Add(select);
                select.SelectItems = new SQLSelectItems(SQLContext);
                select.From = new SQLFromClause(SQLContext);

                // Point(0, 0) equals Point.Empty, so AddDatasourceHelper places the new datasource
                // at the diagram origin without converting screen coordinates.
                AddDatasourceHelper(fromQuery, new Point(0, 0), typeof(DataSourceQuery));
            }
            finally
            {
                FromClause.EndUpdate();
            }
        }
        
        /// <summary>
        /// The loop body ends in break on every path, so it runs once. If the previous item is a
        /// group, this subquery joins that group's end. If the previous item is a plain item, the
        /// two swap. If this is first in a nested group, it leaves the group from the front.
        /// </summary>
        public void MoveLeftEvent( Object sender, EventArgs e)
        {
            int index = ParentQuery.IndexOf(this);
            while (true)
            {
                if (index > 0)
                {
                    UnionGroup mergeGroup = ParentQuery.Items[index - 1] as UnionGroup;
                    if (mergeGroup != null)
                    {
                        mergeGroup.AddToEnd(this);
                    }
                    else
                    {
                        ParentQuery.BeginUpdate();
                        try
                        {
                            // Moving into position 0 displaces the first item to index 1, so that
                            // item takes over this subquery's operator. For example, in [A, B]
                            // with B marked UNION ALL, moving B left gives A that operator and
                            // then makes B first.
                            if (index - 1 == 0)
                                ParentQuery[index - 1].UnionOperatorFull = UnionOperatorFull;
                            ParentQuery.Move(index, index - 1);
                        }
                        finally
                        {
                            ParentQuery.EndUpdate();
                        }
                        // The root's ordering of plain subqueries is refreshed only after a swap,
                        // not after joining a group.
                        RootQuery.UpdateUnionSubQueriesOrder();
                    }
                    RootQuery.RequestAlignUnionNavbar();
                    break;
                }
                else
                {
                    // At index 0 of a nested group, this subquery takes the group's operator
                    // because it will stand where the group did. It is removed from the group's
                    // beginning, and the group is disposed if that empties it. At index 0 of the
                    // top-level group nothing happens, which matches the disabled menu item.
                    if (ParentQuery.ParentQuery != null)
                    {
                        UnionGroup g = ParentQuery;
                        UnionOperatorFull = g.UnionOperatorFull;

                        ParentQuery.RemoveFromBegin(this);

                        if (g.Count == 0)
                            g.Dispose();
                        RootQuery.RequestAlignUnionNavbar();
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of MoveLeftEvent, and it also runs once. It joins the next group's front, swaps
        /// with the next plain item, or leaves a nested group from its end when it is last.
        /// </summary>
        public void MoveRightEvent(Object sender, EventArgs e)
        {
            int index = ParentQuery.IndexOf(this);
            
            while (true)
            {
                if (index < ParentQuery.Count - 1)
                {
                    UnionGroup mergeGroup = ParentQuery.Items[index + 1] as UnionGroup;
                    if (mergeGroup != null)
                    {
                        // The group's current first item stops being first, so it takes the
                        // group's operator before this subquery is prepended.
                        if (mergeGroup.Count > 0)
                            mergeGroup[0].UnionOperatorFull = mergeGroup.UnionOperatorFull;
                        mergeGroup.AddToBegin(this);
                    }
                    else
                    {
                        ParentQuery.BeginUpdate();
                        try
                        {
                            // When leaving position 0, the item at index 1 becomes first, so this
                            // subquery takes that item's operator before the swap.
                            if (index == 0)
                                UnionOperatorFull = ParentQuery[1].UnionOperatorFull;
                            ParentQuery.Move(index, index + 1);
                        }
                        finally
                        {
                            ParentQuery.EndUpdate();
                        }
                        RootQuery.UpdateUnionSubQueriesOrder();
                    }
                    RootQuery.RequestAlignUnionNavbar();
                    break;
                }
                else
                {
                    // Leaving a nested group from its end keeps this subquery's operator
                    // unchanged. A group emptied by the move is disposed.
                    if (ParentQuery.ParentQuery != null)
                    {
                        UnionGroup g = ParentQuery;
                        ParentQuery.RemoveFromEnd(this);
                        if (g.Count == 0)
                            g.Dispose();
                        RootQuery.RequestAlignUnionNavbar();
                    }

                    break;
                }
            }
        }
        /// <summary>
        /// Save the layout of the subquery to XML file
        /// </summary>
        /// <param name="document">The XML root element</param>
        /// <param name="subQuery">The XML element to save the subquery to</param>
        /// <param name="sqlBuilder">The SQL generator object used to generate SQL</param>
        public void SaveLayout(XmlDocument document, XmlElement subQuery, SQLBuilder sqlBuilder)
        {
            // The unionSubQuery element is appended even when there is no from clause, so
            // LoadLayout callers can rely on finding it as the first child.
            XmlElement unionSubQuery = document.CreateElement("unionSubQuery");
            
            subQuery.AppendChild(unionSubQuery);

            if (FromClause != null)
                FromClause.SaveLayout(document, unionSubQuery, sqlBuilder);
        }
        /// <summary>
        /// Restore the layout of the subquery from XML file
        /// </summary>
        /// <param name="unionSubQuery">The XML element to restore subquery from</param>
        /// <param name="sqlBuilder">The SQL generator object used to generate SQL</param>
        public void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            if (FromClause != null)
                FromClause.LoadLayout(unionSubQuery, sqlBuilder);
        }

        /// <summary>
        /// Clones the template and then replaces each clause with one built from the live objects.
        /// The loop runs once.
        /// </summary>
        protected override AstNode CreateResultAST()
        {
            SQLSubQuerySelectExpression select = (SQLSubQuerySelectExpression)AstQuery.Clone(SQLContext);
            while (true)
            {
                select.SelectItems = (SQLSelectItems)criteriaList.ResultAST;
                select.From = (SQLFromClause)FromClause.ResultAST;
                // The WHERE tree starts from the criteria list's WHERE conditions. Links placed in
                // WHERE are then merged in by the from clause, which mirrors LoadFromAST pulling
                // them out with LoadWhereJoins.
                select.Where = criteriaList.GetConditionTree(new ConditionType[] { ConditionType.Where });
                select.Where = FromClause.AddWhereJoinConditions(select.Where);
                select.GroupBy = criteriaList.GetGroupByTree();
                select.Having = criteriaList.GetConditionTree(new ConditionType[] { ConditionType.Having });
                break;
            }
            return select;
        }
        /// <summary>
        /// Helpers used to add links
        /// </summary>
        /// <param name="name">Table name to search for</param>
        /// <param name="ts">List to store search results</param>
        public void FindTablesByDBName(SQLQualifiedName name, ArrayList ts)
        {
            // Searches the whole from clause and fills ts with matching datasources.
            FromClause.FindTablesByDBName(name, ts);
        }
        public Link FindLink (DataSourceBase left, SQLQualifiedName leftField, DataSourceBase right, SQLQualifiedName rightField)
        {
            // Delegates to the from clause. The argument order matters, which is why
            // AddIdenticalFieldsLinks tries both directions.
            return FromClause.FindLink(left, leftField, right, rightField);
        }

        /// <summary>
        ///	Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObject(string name, string alias)
        {
            // Point(0, 0) is Point.Empty, which places the new datasource at the diagram origin.
            return AddObjectAt(name, new Point(0, 0), alias);
        }	
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <returns>The created data source</returns>
        public DataSource AddObject(string name)
        {
            // An empty alias makes the string overload skip alias parsing, so no alias token is
            // passed on.
            return AddObject(name, "");
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObject(SQLQualifiedName name, AstTokenIdentifier alias)
        {
            return AddObjectAt(name, new Point(0, 0), alias);
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <returns>The created data source</returns>
        public DataSource AddObject(SQLQualifiedName name)
        {
            // The cast selects the AstTokenIdentifier overload, so no alias is given.
            return AddObject(name, (AstTokenIdentifier)null);
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="metadataObject">The object to add</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObject(MetadataObject metadataObject, AstTokenIdentifier alias)
        {
            return AddObjectAt(metadataObject, new Point(0, 0), alias);
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="metadataObject">The object to add</param>
        /// <returns>The created data source</returns>
        public DataSource AddObject(MetadataObject metadataObject)
        {
            return AddObject(metadataObject, (AstTokenIdentifier)null);
        }

        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectAt(string name, Point pos, string alias)
        {
            // Without a syntax provider the name cannot be parsed, so a QueryBuilderException is
            // thrown. The parsed qualified name is disposed by the using block when the call
            // returns.
            BaseSyntaxProvider tmpSyntaxProvider = SQLContext.SyntaxProvider;
            if (tmpSyntaxProvider != null)
            {
                using (SQLQualifiedName qualifiedName = SQLContext.ParseQualifiedNameQuoteIfNeed(name))
                {
                    AstTokenIdentifier aliasToken = null;
                    if (!String.IsNullOrEmpty(alias))
                    {
                        aliasToken = SQLContext.ParseIdentifierQuoteIfNeed(alias);
                    }

                    return AddObjectAt(qualifiedName, pos, aliasToken);
                }
            }
            else
                throw new QueryBuilderException(Helpers.Localizer.GetString("S_2049", Helpers.strNoSyntaxProvider));
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectAt(string name, Point pos)
        {
            return AddObjectAt(name, pos, "");
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectAt(SQLQualifiedName name, Point pos, AstTokenIdentifier alias)
        {
            MetadataObject obj = SQLContext.MetadataContainer.FindObjectByFullName(name);
            if (obj == null)
            {
                // Both loops end in break, so this is a one-pass check. For example, an unknown
                // single-part name is retried by alternate name, while an unknown two-part name is
                // not.
                while (name.Count == 1)
                {
                    MetadataObject d = null;
                    while (d == null)
                    {
                        string objAlt = name[0].Token;

                        d = SQLContext.MetadataContainer.FindObjectByAltName(objAlt);

                        break;
                    }
                    obj = d;
                    break;
                }
            }
            if (obj != null)
                return AddObjectAt(obj, pos, alias);
            else
                return AddDatasourceHelper(SQLContext.CreateSQLFromObject(name, alias), pos, typeof(DataSourceObject));
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectAt(SQLQualifiedName name, Point pos)
        {
            return AddObjectAt(name, pos, (AstTokenIdentifier)null);
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="metadataObject">The object to add</param>
        /// <param name="pos">The object position on the screen</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectAt(MetadataObject metadataObject, Point pos, AstTokenIdentifier alias)
        {
            // Stored procedures are added as FROM expressions rather than plain objects. The alias
            // token is turned into text and disposed, so the caller's token is consumed.
            if (metadataObject is MetadataProcedure)
            {
                string str = null;
                string token = "";

                if (alias != null)
                {
                    token = alias.SimpleSQL(SQLContext.SQLBuilderExpression);
                    alias.Dispose();
                }

                // get the procedure parameters signature
                bool cancel = false;
                // The handler may fill str with parameter text, change the alias text, or cancel.
                // Cancelling returns null with nothing added.
                QueryBuilder.OnGetProcedureParameters(metadataObject.FullNameStr, ref str, ref token, ref cancel);
                if (cancel)
                    return null;

                while(true)
                {
                    if (str != null)
                    {
                        // With parameter text "1, 2" for procedure P, the syntax provider wraps
                        // "P(1, 2)" and the result is parsed by AddFromExpression. The loop runs
                        // once.
                        string f = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(metadataObject.FullNameStr + "(" + str + ")");
                        return AddFromExpression(f, token);
                    }
                    break;
                }

                DataSource res = null;
        
                // With no parameters supplied by the handler, a dialog asks for them. If the user
                // does not confirm with OK, null is returned.
                using (ProcParamsForm paramsForm = new ProcParamsForm())
                {
                    if (paramsForm.ShowDialog(metadataObject.FullNameStr) == DialogResult.OK)
                    {
                        string exp = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(paramsForm.ResultExpression);
                        res = AddFromExpression(exp, token);
                    }
                }
                return res;
            }
            else
                return AddDatasourceHelper(SQLContext.CreateSQLFromObject(metadataObject, alias), pos, typeof(DataSourceObject));
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="metadataObject">The object to add</param>
        /// <param name="pos">The object position on the screen</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectAt(MetadataObject metadataObject, Point pos)
        {
            return AddObjectAt(metadataObject, pos, (AstTokenIdentifier)null);
        }
        
        /// <summary>
        /// Every object addition ends here. The AST is fixed up, its alias is made unique, the
        /// adding event runs, a datasource of datasourceClass is created and loaded, it is
        /// positioned, its controls are built, and the added event runs.
        /// </summary>
        protected DataSource AddDatasourceHelper(SQLFromSource fromSource, Point pos, Type datasourceClass)
        {
            DataSource res;

            ArrayList cteList = new ArrayList();
            ArrayList fromSourceList = new ArrayList();

            bool cancel = false; 

            {
                // The first fixup pass runs before the alias check, which reads
                // fromSource.MetadataObject and its alias. Without a syntax provider, a
                // QueryBuilderException is thrown.
                BaseSyntaxProvider tmpSyntaxProvider = QueryBuilder.SyntaxProvider;
                if (tmpSyntaxProvider != null)
                {
                    fromSource.RestoreColumnPrefixRecursive(true);
                    GatherPrepareAndFixupContext(cteList, fromSourceList, false);
                    fromSource.PrepareAndFixupRecursive(cteList, fromSourceList);
                }
                else
                    throw new QueryBuilderException(Helpers.Localizer.GetString("S_2049", Helpers.strNoSyntaxProvider));
            }

            // The candidate alias token is freed in the outer finally block, whatever the outcome.
            AstTokenIdentifier aliasToken = FromSourceToCandidateAlias(fromSource);
            try
            {
                // A new alias is generated when there is no candidate or the candidate collides.
                // Its prefix is the metadata alternate name if set, else the candidate, else
                // "Query". For example, adding Orders when Orders exists gives Orders1.
                if (aliasToken == null || !IsUniqueAlias(aliasToken))
                {
                    string str;

                    if (aliasToken != null)
                    {
                        if (fromSource.MetadataObject != null &&
                            !String.IsNullOrEmpty(fromSource.MetadataObject.AltName))
                            str = fromSource.MetadataObject.AltName;
                        else
                            str = aliasToken.Token;
                    }
                    else
                        str = "Query";

                    AstTokenIdentifier newAlias = CreateUniqueAlias(str);

                    // Any existing alias object is disposed before a fresh one carrying the
                    // generated name replaces it.
                    if (fromSource.Alias != null)
                    {
                        fromSource.Alias.Dispose();
                        fromSource.Alias = null;
                    }

                    fromSource.Alias = new SQLAliasObjectAlias(SQLContext);
                    fromSource.Alias.Alias = newAlias;
                }

                try
                {
                    // The adding handler may cancel. If it does not, the fixup is repeated with
                    // fresh context lists before the datasource is built.
                    QueryBuilder.OnDiagramObjectAdding(fromSource, pos, ref cancel);

                    if (!cancel)
                    {
                        cteList = new ArrayList();
                        fromSourceList = new ArrayList();

                        fromSource.RestoreColumnPrefixRecursive(true);

                        GatherPrepareAndFixupContext(cteList, fromSourceList, false);
                        fromSource.PrepareAndFixupRecursive(cteList, fromSourceList);
                    }

                    if (!cancel)
                    {
                        FromClause.BeginUpdate();

                        try
                        {
                            object[] arg = new object[3];

                            arg[0] = FromClause;
                            arg[1] = FromClause;
                            arg[2] = QueryBuilder;

                            // datasourceClass needs a constructor taking (FromClause, FromClause,
                            // QueryBuilder) in that order, as built in arg.
                            res = (DataSource)Activator.CreateInstance(datasourceClass, arg);

                            res.LoadFromAST(fromSource);
                            // After LoadFromAST the datasource owns the AST. Nulling the local
                            // stops the finally block below from freeing it. On cancel or an
                            // earlier exception, the AST is freed there instead.
                            fromSource = null;

                            // Point.Empty means the origin. Any other pos is treated as screen
                            // coordinates and converted to the diagram pane's client coordinates.
                            if (pos.IsEmpty)
                            {
                                res.Left = 0;
                                res.Top = 0;
                            }
                            else
                            {
                                res.Left = DiagramPane.GetControl().PointToClient(pos).X;
                                res.Top = DiagramPane.GetControl().PointToClient(pos).Y;
                            }
                        }
                        finally
                        {
                            FromClause.EndUpdate();
                        }

                        // Controls for the new datasource are created only if this subquery's
                        // controls already exist.
                        if (ControlsCreated)
                        {
                            if (res.CanCreateControls())
                                res.CreateControls();
                        }

                        QueryBuilder.OnDiagramObjectAdded(this, res);
                    }
                    else
                        res = null;

                }
                finally
                {
                    Helpers.Free(ref fromSource);
                }
            }
            finally
            {
                Helpers.Free(ref aliasToken);
            }

            return res;
        }
        /// <summary>
        /// Validate the alias
        /// </summary>
        /// <param name="alias">The alias to validate</param>
        /// <returns>True if the alias is unique in the subquery, false otherwise</returns>
        public bool IsUniqueAlias(string alias)
        {
            using (AstTokenIdentifier identToken = SQLContext.ParseIdentifierQuoteIfNeed(alias))
            {
                return IsUniqueAlias(identToken);
            }
        }
        /// <summary>
        /// Validate sql object alias
        /// </summary>
        /// <param name="alias">The alias to validate</param>
        /// <returns>True if the alias is unique in the subquery, false otherwise</returns>
        public bool IsUniqueAlias(AstTokenIdentifier alias)
        {
            bool res = true;

            DatasourceGroup g = FromClause;
            while (g != null)
            {
                if (g.Count > 0)
                {
                    ArrayList ds = new ArrayList();
                    g.GetDatasourceByClass(typeof(DataSource), ds);
                    for (int i = 0; i < ds.Count; i++)
                    {
                        DataSource fs = (DataSource)ds[i];
                        AstTokenIdentifier fsA = FromSourceToCandidateAlias(fs.DataSourceAST);
                        if (fsA != null)
                        {
                            try
                            {
                                res = SQLContext.CompareIdentifiers(alias, fsA) != 0;
                            }
                            finally
                            {
                                fsA.Dispose();
                            }

                        }

                        // res changes only when a candidate exists. The scan stops at the first
                        // datasource whose candidate compares equal.
                        if (!res) break;
                    }
                }

                break;
            }

            return res;
        }

        /// <summary>
        /// Generate a unique alias
        /// </summary>
        /// <param name="prefix">Prefix to use for alias</param>
        /// <returns>Unique alias</returns>
        public AstTokenIdentifier CreateUniqueAlias(string prefix)
        {
            AstTokenIdentifier alias = new AstTokenIdentifier(SQLContext);
            string tryAlias;

            for (int i = 0; i < Int32.MaxValue; i++)
            {
                if (i != 0)
                    tryAlias = prefix + i.ToString();
                else
                    tryAlias = prefix;

                alias.Token = tryAlias;

                if (IsUniqueAlias(alias))
                    break;
            }

            return alias;
        }

        /// <summary>
        /// Adds a stored procedure to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddStoredProc(string name, string alias) 
        {  
            // Point(0, 0) places the procedure at the diagram origin.
            return AddStoredProcAt(name, new Point(0, 0), alias);
        }
        /// <summary>
        /// Adds a stored procedure to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddStoredProc(SQLQualifiedName name, AstTokenIdentifier alias)
        {
            return AddStoredProcAt(name, new Point(0, 0), alias);
        }
        /// <summary>
        /// Adds a stored procedure to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddStoredProcAt(string name, Point pos, string alias)
        {
            // A name that does not parse throws a QueryBuilderException. An empty alias yields no
            // alias token.
            SQLQualifiedName qName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
            if (qName == null)
                throw new QueryBuilderException(Helpers.Localizer.GetString("S_2205", Helpers.strBadObjectName));
            AstTokenIdentifier aliasToken;
            if (!String.IsNullOrEmpty(alias))
                aliasToken = SQLContext.ParseIdentifierQuoteIfNeed(alias);
            else
                aliasToken = null;
            return AddStoredProcAt(qName, pos, aliasToken);
        }
        /// <summary>
        /// Adds a stored procedure to the FROM clause
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddStoredProcAt(SQLQualifiedName name, Point pos, AstTokenIdentifier alias)
        {
            // Uses the same parameter flow as AddObjectAt for a MetadataProcedure, but works from
            // the qualified name text without a metadata lookup. The alias token is consumed.
            DataSource res = null;
            string str = null;
            string token = "";

            if (alias != null)
            {
                token = alias.SimpleSQL(SQLContext.SQLBuilderExpression);
                alias.Dispose();
            }

            bool cancel = false;
            QueryBuilder.OnGetProcedureParameters(name.QualifiedName, ref str, ref token, ref cancel);
            if (cancel)
                return null;

            // Parameter text from the handler goes straight into the wrapper. Otherwise the
            // parameters dialog decides, and res stays null if it is not confirmed.
            if (str != null)
            {
                string f = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(name.QualifiedName + "(" + str + ")");
                res = AddFromExpression(f, token);
            }
            else
            {
                using (ProcParamsForm paramsForm = new ProcParamsForm())
                {
                    if (paramsForm.ShowDialog(name.QualifiedName) == DialogResult.OK)
                    {
                        string exp = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(paramsForm.ResultExpression);
                        res = AddFromExpression(exp, token);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Adds new object and FK links
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectWithFK(string name, string alias)
        {
            // Adds the object and its foreign key links inside one update block. Links by
            // identical field names follow when the link options ask for them, which requires the
            // result to be a DataSourceObject.
            DataSource res = null;

            BeginUpdate();

            try
            {
				res = AddObject(name, alias);
				AddFKLinksForObject(res);
				if (QueryBuilder.LinkOptions.CreateLinksByIdenticalFieldNames)
					AddIdenticalFieldsLinksForObject((DataSourceObject)res);
            }
            finally
            {
                EndUpdate();
            }

            return res;
        }
        /// <summary>
        /// Adds new object and FK links
        /// </summary>
        /// <param name="name">The object name to add</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectWithFK(SQLQualifiedName name, AstTokenIdentifier alias)
        {
            DataSource res;

            BeginUpdate();

            try
            {
                res = AddObject(name, alias);
                AddFKLinksForObject(res);
				if (QueryBuilder.LinkOptions.CreateLinksByIdenticalFieldNames)
					AddIdenticalFieldsLinksForObject((DataSourceObject)res);
            }
            finally
            {
                EndUpdate();
            }

            return res;
        }
        /// <summary>
        /// Adds new object and FK links
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectWithFKAt(string name, Point pos, string alias)
        {
            DataSource res;

            BeginUpdate();

            try
            {
                res = AddObjectAt(name, pos, alias);
                AddFKLinksForObject(res);
				if (QueryBuilder.LinkOptions.CreateLinksByIdenticalFieldNames)
					AddIdenticalFieldsLinksForObject((DataSourceObject)res);
            }
            finally
            {
                EndUpdate();
            }

            return res;
        }
        /// <summary>
        /// Adds new object and FK links
        /// </summary>
        /// <param name="name">The object name to add</param>
        /// <param name="pos">The object position on the screen</param>
		/// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddObjectWithFKAt(SQLQualifiedName name, Point pos, AstTokenIdentifier alias)
        {
            DataSource res;

            BeginUpdate();

            try
            {
                res = AddObjectAt(name, pos, alias);
                AddFKLinksForObject(res);
				if (QueryBuilder.LinkOptions.CreateLinksByIdenticalFieldNames)
					AddIdenticalFieldsLinksForObject((DataSourceObject)res);
            }
            finally
            {
                EndUpdate();
            }

            return res;
        }

        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="expression">The SQL table expression to add</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddFromExpression(string expression, string alias)
        {
            // Point(0, 0) places the new datasource at the diagram origin.
            return AddFromExpressionAt(expression, new Point(0, 0), alias);
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="expression">The object to add</param>
        /// <param name="pos">The object position on the screen</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddFromExpressionAt(string expression, Point pos, string alias)
        {
            // The loop returns in its first pass. A null parse result falls through to the
            // QueryBuilderException below.
            SQLFromSource fromSource = SQLContext.ParseDatasource(expression);
            while (fromSource != null)
            {
                AstTokenIdentifier identToken;
                if (!String.IsNullOrEmpty(alias))
                {
                    identToken = SQLContext.ParseIdentifierQuoteIfNeed(alias);
                }
                else
                    identToken = null;

                return AddFromExpressionAt(fromSource, pos, identToken);
            }

            throw new QueryBuilderException(Helpers.Localizer.GetString("S_2227", Helpers.strBadFromObjectExpression));
        }

        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="fromSource">The object to add</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
        public DataSource AddFromExpression(SQLFromSource fromSource, AstTokenIdentifier alias)
        {
            return AddFromExpressionAt(fromSource, new Point(0, 0), alias);
        }
        /// <summary>
        /// Adds an object to the FROM clause
        /// </summary>
        /// <param name="fromSource">The object to add</param>
        /// <param name="pos">The object position on the screen</param>
        /// <param name="alias">The alias to assign to the object</param>
        /// <returns>The created data source</returns>
		public DataSource AddFromExpressionAt(SQLFromSource fromSource, Point pos, AstTokenIdentifier alias)
        {
            // Returns null without a QueryBuilder or a syntax provider; the outer loop runs at
            // most once. The alias is cloned onto the source, so the caller keeps ownership of its
            // own token.
            while (QueryBuilder != null)
            {
                BaseSyntaxProvider tmpSyntaxProvider = QueryBuilder.SyntaxProvider;
                if (tmpSyntaxProvider != null)
                {
                    if (alias != null)
                    {
                        if (fromSource.Alias == null)
                            fromSource.Alias = new SQLAliasObjectAlias(SQLContext);

                        fromSource.Alias.Alias = alias.Clone(SQLContext);
                    }

                    // The datasource class follows the AST type: SQLFromObject gives
                    // DataSourceObject, SQLFromQuery gives DataSourceQuery, and anything else a
                    // plain DataSource.
                    if (fromSource is SQLFromObject)
                        return AddDatasourceHelper(fromSource, pos, typeof(DataSourceObject));
                    
                    if (fromSource is SQLFromQuery)
                        return AddDatasourceHelper(fromSource, pos, typeof(DataSourceQuery));
                    
                    return AddDatasourceHelper(fromSource, pos, typeof(DataSource));
                    
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// For each relation of left's metadata whose child table is right's metadata object, key
        /// fields are paired with child fields and linked. The count grows by one per matching
        /// relation plus one per created link; two linked pairs therefore give 3.
        /// </summary>
        private int AddRelationLinks(DataSource left, DataSource right)
        {
            int res = 0;

            MetadataObject o = left.MetadataObject;
            while (true)
            {
                while (o != null)
                {
                    for (int i = 0; i < o.Relations.Count; i++)
                    {
                        MetadataRelation rel = o.Relations[i];

                        MetadataObject bObj = right.MetadataObject;
                        if (bObj != null && SQLContext.IsQualifiedNamesEqual(bObj.FullName, rel.ChildTable))
                        {
                            res++;

                            ArrayList leftFields = new ArrayList();

                            int idxLeft;
                            MetadataField fl;
                            // A relation without explicit key fields uses left's primary key
                            // fields, in field order.
                            if (rel.KeyFields.Count == 0)
                                for (idxLeft = 0; idxLeft < o.Fields.Count; idxLeft++)
                                {
                                    fl = o.Fields[idxLeft];
                                    if (fl.PrimaryKey)
                                        leftFields.Add(fl.Name);
                                }
                            else
                                for (int idxRelKey = 0; idxRelKey < rel.KeyFields.Count; idxRelKey++)
                                    leftFields.Add(rel.KeyFields[idxRelKey]);

                            // Pairs are limited to the shorter list. For example, three key fields
                            // and two child fields give two links.
                            int cnt = leftFields.Count;
                            if (rel.ChildFields.Count < cnt)
                                cnt = rel.ChildFields.Count;
                            for (int idxField = 0; idxField < cnt; idxField++)
                            {
                                bool cancel = false;

                                int idxLeftField = left.Fields.FindFieldByName((SQLQualifiedName)leftFields[idxField]);
                                int idxRightField = right.Fields.FindFieldByName(rel.ChildFields[idxField]);

                                // The handler can cancel each link on its own. A cancelled pair
                                // adds nothing to the count.
                                QueryBuilder.OnLinkCreating(this, left, left.Fields[idxLeftField], right,
                                    right.Fields[idxRightField], rel, ref cancel);
                                if (!cancel)
                                {
                                    Link l = AddLink(left, (SQLQualifiedName)leftFields[idxField], right,
                                                     rel.ChildFields[idxField]);

                                    QueryBuilder.OnLinkCreated(l);

                                    res++;
                                }
                            }
                        }
                    }

                    break;
                }

                break;
            }

            return res;
        }
        /// <summary>
        /// Automaticaly adds the constraint links for the datasource 
        /// </summary>
        /// <param name="datasource">The datasource to add FK links for</param>
        /// <returns>The number of links added</returns>
        public int AddFKLinksForObject(DataSource datasource)
        {
            int result;

            // Returns 0 without a QueryBuilder. Candidates come from the datasource's own query,
            // excluding the datasource itself. Relations are tried both with the new datasource as
            // parent and as child.
            while (QueryBuilder != null)
            {
                datasource.BeginUpdate();
                try
                {
                    result = 0;
                    ArrayList leftList = new ArrayList();

                    datasource.Query.FromClause.GetDatasourceByClass(typeof(DataSource), leftList);
                    leftList.Remove(datasource);

                    for (int i = 0; i < leftList.Count; i++)
                    {
                        DataSource ds = (DataSource)leftList[i];

                        result += AddRelationLinks(datasource, ds);
                    }

                    for (int i = 0; i < leftList.Count; i++)
                    {
                        DataSource ds = (DataSource)leftList[i];

                        result += AddRelationLinks(ds, datasource);
                    }
                }
                finally
                {
                    datasource.EndUpdate();
                }

                return result;
            }

            return 0;
        }

        /// <summary>
        /// For each left field that has a same-name field on the right, a link is created only if
        /// none exists in either direction. No relation is passed to the creating event.
        /// </summary>
        private int AddIdenticalFieldsLinks(DataSourceObject left, DataSourceObject right)
        {
            int res = 0;

            MetadataFieldList aFL = left.Fields;
            while (true)
            {
                MetadataFieldList bFL = right.Fields;
                MetadataField fl;

                for (int iA = 0; iA < aFL.Count; iA++)
                {
                    fl = aFL[iA];
                    int bIdx = bFL.FindFieldByName(fl.Name);
                    if (bIdx != -1)
                    {
                        MetadataField flB = bFL[bIdx];
                        Link l = FindLink(left, fl.Name, right, flB.Name);
                        if (l == null)
                            l = FindLink(right, flB.Name, left, fl.Name);
                        if (l == null)
                        {
                            bool cancel = false;

                            QueryBuilder.OnLinkCreating(this, left, fl, right, flB, null, ref cancel);
                            if (!cancel)
                            {
                                l = AddLink(left, fl.Name, right, flB.Name);

                                QueryBuilder.OnLinkCreated(l);
                                res++;
                            }
                        }
                    }
                }

                break;
            }

            return res;
        }

        /// <summary>
        /// Follows synonyms to the object they reference, at most 20 steps, stopping at a
        /// non-synonym or a null reference. For example, synonym S to synonym T to table X returns
        /// X. After 20 steps the object reached so far is returned.
        /// </summary>
        private MetadataObject GetReferencedObject(DataSource dataSource)
        {
            MetadataObject mo = dataSource.MetadataObject;
            while (mo != null)
            {
                int cnt = 20;
                while (cnt > 0)
                {
                    if (mo == null) break;

                    MetadataSynonym so = mo as MetadataSynonym;
                    if (so == null) break;

                    MetadataObject bMo = so.ReferencedObject;
                    if (bMo == null) break;

                    mo = bMo;
    
                    cnt--;
                }
            
                break;
            }

            return mo;
        }

        /// <summary>
        /// Automatically add links where field names are the same
        /// </summary>
        /// <param name="dataSource">Datasource to add links for</param>
        /// <returns>Count of links added</returns>
        public int AddIdenticalFieldsLinksForObject(DataSourceObject dataSource)
        {
            // Only DataSourceObject items are paired, each existing one as left and the new one as
            // right. Pairs resolving to the same metadata object, such as two copies of one table
            // or a synonym of it, are skipped.
            int result = 0;

            while (true)
            {
                if (QueryBuilder != null)
                {
                    MetadataObject oMd = GetReferencedObject(dataSource);

                    dataSource.BeginUpdate();
                    try
                    {
                        ArrayList leftList = new ArrayList();
                        dataSource.Query.FromClause.GetDatasourceByClass(typeof(DataSourceObject), leftList);
                        leftList.Remove(dataSource);

                        foreach (DataSourceObject ds in leftList)
                        {
                            if (oMd != null)
                            {
                                MetadataObject odMd = GetReferencedObject(ds);
                                if (oMd == odMd) continue;
                            }

                            result += AddIdenticalFieldsLinks(ds, dataSource);
                        }
                    }
                    finally
                    {
                        dataSource.EndUpdate();
                    }
                }

                break;
            }

            return result;
        }

        /// <summary>
        /// Creates a column expression referring to a field of the datasource
        /// </summary>
        /// <param name="datasource">Datasource the field belongs to</param>
        /// <param name="fieldName">Field name</param>
        private SQLExpressionColumn CreateColumnExpression(DataSource datasource, SQLQualifiedName fieldName)
        {
            // Builds a column reference bound to the datasource's FROM source. If the dialect
            // finds the field in that source's field list, the name is replaced with the list's
            // spelling and the metadata field is attached; otherwise the given name stays as is.
            SQLExpressionColumn res = new SQLExpressionColumn(SQLContext);
            res.Column = new SQLObjectColumn(SQLContext);

            SQLObjectColumn oc = res.Column;
            oc.Assign(fieldName);

            res.Column.Datasource = datasource.FromSource;

            while (res.Column.Datasource != null)
            {
                int i = SQLContext.SyntaxProvider.FindFieldInFieldList(res.Column, res.Column.Datasource.FieldList);
                if (i == -1)
                    break;

                res.Column.Assign(res.Column.Datasource.FieldList[i].Name);
                res.Column.MetadataField = res.Column.Datasource.FieldList[i];
                break;
            }

            return res;
        }

        /// <summary>
        /// Add a link
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="leftField">Left field</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="rightField">Right field</param>
        /// <returns>Created LinkExpression node</returns>
        public Link AddLink(DataSource leftDatasource, string leftField, DataSource rightDatasource, string rightField)
        {
            // The link goes to FROM when UseANSIJoins allows it, and to WHERE otherwise.
            return AddLink(leftDatasource, leftField, rightDatasource, rightField, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }
        /// <summary>
        /// Add a link with explicit place specified
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="leftField">Left field</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="rightField">Right field</param>
        /// <param name="place">Where to place the link</param>
        /// <returns>Created LinkExpression node</returns>
        public Link AddLink(DataSource leftDatasource, string leftField, DataSource rightDatasource, string rightField, LinkPlace place)
        {
            // Each field name is parsed, quoting if needed. A name that fails to parse throws with
            // that name in the message. The loop throws on its first pass.
            SQLQualifiedName leftName = SQLContext.ParseQualifiedNameQuoteIfNeed(leftField);
            while (leftName == null)
            {
                throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("S_2254", Helpers.strBadFieldName), leftField));
            }
            SQLQualifiedName rightName = SQLContext.ParseQualifiedNameQuoteIfNeed(rightField);
            if (rightName == null)
                throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("S_2254", Helpers.strBadFieldName), rightField));
            return AddLink(leftDatasource, leftName, rightDatasource, rightName, place);
        }

        /// <summary>
        /// Add a link with explicit place specified
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="leftField">Left field</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="rightField">Right field</param>
        /// <returns>Created Link node</returns>
        public Link AddLink(DataSource leftDatasource, SQLQualifiedName leftField, DataSource rightDatasource, SQLQualifiedName rightField)
        {
            return AddLink(leftDatasource, leftField, rightDatasource, rightField, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }

        /// <summary>
        /// Add a link with explicit place specified
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="leftField">Left field</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="rightField">Right field</param>
        /// <param name="place">Where to place the link</param>
        /// <returns>Created Link node</returns>
        public Link AddLink(DataSource leftDatasource, SQLQualifiedName leftField, DataSource rightDatasource, SQLQualifiedName rightField, LinkPlace place)
        {
            // The link condition is leftField = rightField, each side built by
            // CreateColumnExpression.
            SQLExpressionOperatorBinary res = new SQLExpressionOperatorBinary(SQLContext, "=");

            res.LExpression = CreateColumnExpression(leftDatasource, leftField);
            res.RExpression = CreateColumnExpression(rightDatasource, rightField);

            return AddLink(leftDatasource, rightDatasource, (SQLExpressionItem)res, place);
        }

        /// <summary>
        /// Add a link with custom expression
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="expression">Link expression in the form of SQLExpressionOperatorBinary, SQLExpressionLogical or SQLExpressionOperatorAnd</param>
        /// <returns>Created LinkExpression node</returns>
        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, string expression)
        {
            return AddLink(leftDatasource, rightDatasource, expression, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }
        /// <summary>
        /// Add a link using explicit place specified and custom expression
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="expression">Link expression</param>
        /// <param name="place">Where to place the link</param>
        /// <returns>Created link</returns>
        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, string expression, LinkPlace place)
        {
            BeginUpdate();
            try
            {
                // The custom text is parsed as a logical expression inside an update block, then
                // passed to the AST overload.
                SQLExpressionItem res = SQLContext.ParseLogicalExpression(expression, true);
                return AddLink(leftDatasource, rightDatasource, res, place);
            }
            finally
            {
                EndUpdate();
            }
        }
        /// <summary>
        /// Add a link with custom expression
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="parsedExpression">Link expression in the form of SQLExpressionOperatorBinary, SQLExpressionLogical or SQLExpressionOperatorAnd</param>
        /// <returns>Created link</returns>
        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, SQLExpressionItem parsedExpression)
        {
            return AddLink(leftDatasource, rightDatasource, parsedExpression, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }
        
        /// <summary>
        /// Add a link using explicit place specified and custom expression
        /// </summary>
        /// <param name="leftDatasource">Left datasource</param>
        /// <param name="rightDatasource">Right datasource</param>
        /// <param name="parsedExpression">Link expression</param>
        /// <param name="place">Where to place the link</param>
        /// <returns>Created link</returns>
        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, SQLExpressionItem parsedExpression, LinkPlace place)
        {
            // The expression is fixed up against a context that includes this subquery's own FROM
            // sources (true). The from clause then records the link. Controls are created if ours
            // exist, and the link control is realigned and its parent repainted. The loop runs
            // once.
            Link l;

            ArrayList cteList = new ArrayList();
            ArrayList fromSourceList = new ArrayList();

            parsedExpression.RestoreColumnPrefixRecursive(true);

            {
                UnionSubQuery uq = this;
                while (true)
                {
                    {
                        uq.GatherPrepareAndFixupContext(cteList, fromSourceList, true);
                    }

                    {
                        SQLExpressionItem pE = parsedExpression;
                        pE.PrepareAndFixupRecursive(cteList, fromSourceList);

                    }

                    l = FromClause.AddLinkAST(leftDatasource, rightDatasource, null, parsedExpression,
                                              place, true);

                    if (ControlsCreated)
                    {
                        if (l.CanCreateControls())
                            l.CreateControls();
                    }

                    if (l.LinkControl != null)
                    {
                        l.LinkControl.ReAlign();
                        if (l.LinkControl.Parent != null)
                            l.LinkControl.Parent.Invalidate();
                    }

                    break;
                }
            }

            return l;
        }
        /// <summary>
        /// Takes ownership of subQuery as the new template. Each clause is moved into the from
        /// clause or criteria list and nulled in AstQuery, so the template keeps only the rest.
        /// Everything runs inside one update block.
        /// </summary>
        public void LoadFromAST(SQLSubQuerySelectExpression subQuery)
        {
            base.LoadFromAST(subQuery);
            AstQuery = subQuery;

            BeginUpdate();
			try
			{
				// FROM is loaded first, before the select list, conditions and joins. Without a
				// FROM, only the select list is loaded and no join extraction happens.
				if (AstQuery.From != null)
				{
					fromClause.LoadFromAST(AstQuery.From);
					AstQuery.From = null;
					criteriaList.LoadCriteriaListFromAST(AstQuery.SelectItems);
					criteriaList.StartConditionsLoading();
					AstQuery.SelectItems = null;
					fromClause.LoadJoins();

					// LoadWhereJoins returns the WHERE tree that is left after join conditions are
					// turned into links. This extraction needs a syntax provider and the
					// LoadJoinsFromWhereClause option.
					if (SQLContext.SyntaxProvider != null &&
						QueryBuilder.LoadJoinsFromWhereClause)
						AstQuery.Where = fromClause.LoadWhereJoins(AstQuery.Where);
				}
				else
				{
					criteriaList.LoadCriteriaListFromAST(AstQuery.SelectItems);
					criteriaList.StartConditionsLoading();
					AstQuery.SelectItems = null;
				}

				// GROUP BY, the remaining WHERE and HAVING go into the criteria list.
				// FinalizeLoading runs only after all of them are in.
				criteriaList.LoadGroupByListFromAST(AstQuery.GroupBy);
				AstQuery.GroupBy = null;

				if (AstQuery.Where != null)
				{
					criteriaList.LoadConditionFromAST(AstQuery.Where, ConditionType.Where);
					AstQuery.Where = null;
				}

				if (AstQuery.Having != null)
				{
					criteriaList.LoadConditionFromAST(AstQuery.Having, ConditionType.Having);
					AstQuery.Having = null;
				}

				criteriaList.FinalizeLoading();

				NotifySQLUpdated();
			}
			finally
			{
				EndUpdate();
			}
        }

        /// <summary>
        /// Move backward is enabled inside a nested group, where the subquery can leave the group,
        /// or when it is not first. Move forward is enabled inside a nested group or when it is not
        /// last. These match the cases MoveLeftEvent and MoveRightEvent handle.
        /// </summary>
        public override ContextMenu GetPopupMenu()
        {
            QueryBuilder.PopupMenuClear();

            UnionGroup upperGroup = ParentQuery.ParentQuery;

            // move options
            bool enabled;

            if (upperGroup != null)
                enabled = true;
            else
                enabled = ParentQuery.IndexOf(this) > 0;

            QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1115", Helpers.strMoveBackward),
                new EventHandler(MoveLeftEvent), false, false, enabled, null);

            enabled = ParentQuery.ParentQuery != null || ParentQuery.IndexOf(this) < ParentQuery.Count - 1;

            QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1038", Helpers.strMoveForward),
                new EventHandler(MoveRightEvent), false, false, enabled, null);

            QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);

            // union sub query options
            CreateUnionPopupMenu(null);

            QueryBuilder.PopupMenuCompleted();

            return QueryBuilder.PopupMenu;
        }

        /// <summary>
        /// Menu for the diagram area. The loop runs once. Adding a derived table depends on derived
        /// table support, checked separately for main queries and subqueries.
        /// </summary>
        public ContextMenu GetPopupMenuWA()
        {
            QueryBuilder.PopupMenuClear();

            while (true)
            {
                QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1007", Helpers.strAddObject),
                    new EventHandler(AddObjectEvent), false, false, true, null);

                // subquery
                bool enabled;
                if (QueryBuilder.SyntaxProvider == null)
                    enabled = false;
                else if (RootQuery.IsMainQuery)
                    enabled = QueryBuilder.SyntaxProvider.IsSupportDerivedTables();
                else
                    enabled = QueryBuilder.SyntaxProvider.IsSupportSubQueryDerivedTables();

                QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1021", Helpers.strAddSubQuery),
                    new EventHandler(AddSubQueryEvent), false, false, enabled, null);

                // CTE
                enabled = SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsSupportCTE();
                if (enabled)
                {
                    MenuItem miAddCTE = QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1198", Helpers.strAddCTE), null, false, false, true, null);
                    
                    QueryBuilder.PopupMenuAddItem(miAddCTE, Helpers.Localizer.GetString("S_1199", Helpers.strAddNewCTE), new EventHandler(AddNewCTEEvent), false, false, true, null);

                    // Existing CTEs come from the main query's WITH clause. cnt is the last index
                    // offered. When the root is itself a CTE, only CTEs up to its own index are
                    // offered, and its own only if recursive CTEs are supported and this is not
                    // the first SELECT. For example, with the root at index 2 and no recursion
                    // support, items 0 and 1 are offered.
                    SQLWithClause wc = QueryBuilder.Query.SubQueryAST.WithClause;
                    if (wc != null)
                    {
                        int cnt = wc.Count - 1;
                        if (RootQuery.IsSubQueryCTE())
                        {
                            cnt = RootQuery.GetSubQueryCTEIndex();

                            if (!SQLContext.SyntaxProvider.IsSupportRecursiveCTE() || this == RootQuery.FirstSelect())
                                cnt--;
                        }
                        
                        for (int i = 0; i <= cnt; i++)
                        {
                            SQLWithClauseItem wci = (SQLWithClauseItem)wc[i];
                            string s = wci.Name.SimpleSQL(SQLContext.SQLBuilderExpression);

                            // The WITH item is stored as the menu item's tag, which
                            // AddExistingCTEEvent reads back.
                            QueryBuilder.PopupMenuAddItem(miAddCTE, s, new EventHandler(AddExistingCTEEvent), 
                                false, false, true, wci);
                        }
                    }
                }


                // sql union sq menu
                MenuItem unionMenu = QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1077", Helpers.strUnionSubMenu), null, false, false, true, null);
                CreateUnionPopupMenu(unionMenu);

                // separator
                QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);

                // edit
                enabled = QueryBuilder.SyntaxProvider != null;
                if (enabled)
                {
                    // Edit is enabled only when the syntax provider supplies an editor form type
                    // for this subquery.
                    Type t = QueryBuilder.SyntaxProvider.GetEditPropsFormClass(this);
                    enabled = t != null;
                }
                QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("S_1188", Helpers.strEdit), new EventHandler(OnEditPropsEvent), true, false, enabled, null);

                break;
            }

            QueryBuilder.PopupMenuCompleted();

            return QueryBuilder.PopupMenu;
        }

        /// <summary>
        /// Flattens nested groups in their original order by scanning backwards and inserting at 0.
        /// For [A, G[B, C], D]: D gives [D], then C and B give [B, C, D], then A gives [A, B, C,
        /// D]. Entries already in the list end up after them.
        /// </summary>
        private void GatherFromSources(ArrayList fromSourceList, DatasourceGroup group)
        {
            for (int i = group.Count - 1; i >= 0; i--)
            {
                DataSourceBase t = group[i];
                while (true)
                {
                    DatasourceGroup dsg = t as DatasourceGroup;
                    if (dsg != null)
                        GatherFromSources(fromSourceList, dsg);
                    else
                        fromSourceList.Insert(0, t.FromSource);

                    break;
                }
            }
        }

        public override void GatherPrepareAndFixupContext(ArrayList cteList, ArrayList fromSourceList, bool inclParentQueryFromSources)
        {
            // This subquery's own FROM sources are added only on request. The base class is always
            // called with true.
            if (inclParentQueryFromSources)
            {
                if (FromClause != null)
                    GatherFromSources(fromSourceList, FromClause);
            }
            base.GatherPrepareAndFixupContext(cteList, fromSourceList, true);
        }

        private string GetSelectListString()
        {
            // The loop returns in its first pass. A null result AST or a null clause gives an
            // empty string.
            while (ResultASTInternal != null)
            {
                SQLSubQuerySelectExpression s = (SQLSubQuerySelectExpression)ResultASTInternal;
                if (s.SelectItems != null)
                    return s.SelectItems.SimpleSQL(SQLContext.SQLBuilderExpression);

                return "";
            }

            return "";
        }

        private string GetFromClauseString()
        {
            while (ResultASTInternal != null)
            {
                SQLSubQuerySelectExpression s = (SQLSubQuerySelectExpression)ResultASTInternal;
                if (s.From != null)
                    return s.From.SimpleSQL(SQLContext.SQLBuilderExpression);

                return "";
            }

            return "";
        }

        private string GetWhereClauseString()
        {
            while (ResultASTInternal != null)
            {
                SQLSubQuerySelectExpression s = (SQLSubQuerySelectExpression)ResultASTInternal;
                if (s.Where != null)
                    return s.Where.SimpleSQL(SQLContext.SQLBuilderExpression);

                return "";
            }

            return "";
        }

        private string GetHavingClauseString()
        {
            while (ResultASTInternal != null)
            {
                SQLSubQuerySelectExpression s = (SQLSubQuerySelectExpression)ResultASTInternal;
                if (s.Having != null)
                    return s.Having.SimpleSQL(SQLContext.SQLBuilderExpression);

                return "";
            }

            return "";
        }

        private string GetGroupByClauseString()
        {
            while (ResultASTInternal != null)
            {
                SQLSubQuerySelectExpression s = (SQLSubQuerySelectExpression)ResultASTInternal;
                if (s.GroupBy != null)
                    return s.GroupBy.SimpleSQL(SQLContext.SQLBuilderExpression);

                return "";
            }

            return "";
        }

        private string GetOrderByClauseString()
        {
            // ORDER BY text comes straight from the criteria list, not from the result AST.
            SQLOrderByClause oby = criteriaList.GetOrderByClause();
            while (oby != null)
                return oby.SimpleSQL(SQLContext.SQLBuilderExpression);

            return "";
        }

        protected void AddNewCTEEvent(object sender, EventArgs e)
        {
            // Creates a CTE with a unique query name. When the root query is itself a CTE, it is
            // inserted at the root's CTE index; otherwise it is appended. A reference to it is
            // then added to FROM, with a generated alias if the name collides.
            SubQuery mq = QueryBuilder.Query;

            using (SQLQualifiedName q = new SQLQualifiedName(SQLContext))
            {
                AstTokenIdentifier id = QueryBuilder.CreateUniqueQueryName();
                q.Add(id);
                
                if (RootQuery.IsSubQueryCTE())
                {
                    int cteIndex = RootQuery.GetSubQueryCTEIndex();
                    mq.InsertNewCTE(cteIndex, (SQLSubSelectStatement)null, id);
                }
                else
                    mq.AddNewCTE((SQLSubSelectStatement)null, id);

                if (IsUniqueAlias(id))
                    AddObject(q);
                else
                {
                    string s = id.SimpleSQL(SQLContext.SQLBuilderExpression);
                    AstTokenIdentifier aid = CreateUniqueAlias(s);

                    try
                    {
                        AddObject(q, aid);
                    }
                    finally
                    {
                        // The generated alias is disposed after AddObject.
                        aid.Dispose();
                    }
                }
            }
        }

        protected void AddExistingCTEEvent(object sender, EventArgs e)
        {
            // The WITH item comes from the menu item's tag set in GetPopupMenuWA. Its name is
            // cloned into the qualified name, so the WITH clause keeps its own token.
            SQLWithClauseItem wci = (SQLWithClauseItem)((MenuItem)sender).Tag;

            AstTokenIdentifier id = wci.Name;

            using (SQLQualifiedName q = new SQLQualifiedName(SQLContext))
            {
                q.Add(id.Clone(SQLContext));

                bool b = IsUniqueAlias(id);
                if (b)
                    AddObject(q);
                else
                {
                    string s = wci.Name.SimpleSQL(SQLContext.SQLBuilderExpression);
                         
                    AstTokenIdentifier aid = CreateUniqueAlias(s);

                    try
                    {
                        AddObject(q, aid);
                    }
                    finally
                    {
                        aid.Dispose();
                    }
                }

                // Visible subqueries are refreshed after the CTE reference is added.
                QueryBuilder.UpdateVisibleSubQueries();
            }
        }

        public void AddLinkedObjectsFor(DataSource datasource)
        {
            // Collects metadata of the other datasources, excluding the same metadata object. It
            // then finds the shortest relation path and adds each object in between, with FK
            // links. A path [X, P, Q, M] adds P and Q. A two-item path, meaning a direct relation,
            // adds nothing. The loop runs once.
            MetadataObject mo = datasource.MetadataObject;
            while (mo != null)
            {
                List<MetadataObject> ls = new List<MetadataObject>();

                ArrayList ds = new ArrayList();

                FromClause.GetDatasourceByClass(typeof(DataSource), ds);

                for (int i = 0; i < ds.Count; i++)
                {
                    DataSource d = (DataSource)ds[i];
                    if (d.MetadataObject != null && d.MetadataObject != mo)
                        ls.Add(d.MetadataObject);
                }

                if (ls.Count != 0)
                {
                    IList path = RelationPathFinder.FindShortestPath(SQLContext.MetadataContainer, ls, mo);

                    try
                    {
                        if (path != null && path.Count >= 3)
                        {
                            // Last and first items are items from query.
                            for (int i = 1; i <= path.Count - 2; i++)
                            {
                                MetadataObject pd = (MetadataObject)path[i];
                                datasource = AddObject(pd);
                                AddFKLinksForObject(datasource);
                            }
                        }
                    }
                    finally
                    {
                        if (path != null)
                            path.Clear();
                    }
                }

                break;
            }
        }

        private void GatherReferencedDatasources(AstNode node, IList list)
        {
            // Adds each FROM source referenced anywhere under node, skipping duplicates, so
            // several calls can share one list.
            if (node != null)
            {
                ArrayList cond = new ArrayList();
                node.GetReferencedDatasourcesRecursive(cond);
                for (int j = 0; j < cond.Count; j++)
                {
                    SQLFromSource fs = (SQLFromSource)cond[j];
                    if (list.IndexOf(fs) == -1)
                        list.Add(fs);
                }
            }
        }

        private void GatherCriteriaItemDatasources(CriteriaItem criteriaItem, IList ldsl)
        {
            // Both the item's clj expression and each of its conditions count as references to
            // datasources.
            AstNode ContextCondition = criteriaItem.clj;
            GatherReferencedDatasources(ContextCondition, ldsl);

            for (int i = 0; i < criteriaItem.ConditionCount; i++)
                GatherReferencedDatasources(criteriaItem.GetASTCondition(i), ldsl);
        }

        /// <summary>
        /// Collects the links of this group and of every nested group, depth first.
        /// </summary>
        private void GatherLinks(DatasourceGroup g, IList l)
        {
            for (int i = 0; i < g.LinkCount; i++)
                l.Add(g.Links[i]);

            for (int i = 0; i < g.Count; i++)
            {
                DataSourceBase t = g.Items[i];
                if (t is DatasourceGroup)
                    GatherLinks((DatasourceGroup)t, l);
            }
        }

        /// <summary>
        /// The output list is cleared first. For each link that involves dataSource, every other
        /// source on that link is added once.
        /// </summary>
        private void GetLinkedDataSources(DataSource dataSource, IList links, IList linkedDataSources)
        {
            linkedDataSources.Clear();
            for (int i = 0; i < links.Count; i++)
            {
                Link l = (Link)links[i];
                int idx = l.linkedSources.IndexOf(dataSource);
                if (idx != -1)
                {
                    for (int j = 0; j < l.linkedSources.Count; j++)
                    {
                        DataSource o = (DataSource)l.linkedSources[j];
                        if (o != dataSource)
                            if (linkedDataSources.IndexOf(o) == -1)
                                linkedDataSources.Add(o);
                    }
                }
            }
        }

        /// <summary>
        /// Does actions after query structure (query AST) has been changed
        /// </summary>
        protected override void DoSQLUpdated()
        {
            // Runs only with DeleteUnusedObjects. Datasources referenced by criteria are the
            // seeds. Everything reachable from them through links is kept and the rest is deleted.
            // Non-seed datasources left with at most one remaining neighbour are then deleted
            // repeatedly. With no referencing criteria, every datasource is deleted.
            if (QueryBuilder.LinkOptions.DeleteUnusedObjects)
            {

                ArrayList allDataSources = new ArrayList();
                List<Link> visitedLinks = new List<Link>();
                ArrayList conditionDataSources = new ArrayList();
                List<DataSource> selectedDataSources = new List<DataSource>();
                List<DataSource> visitedDataSources = new List<DataSource>();
                List<DataSource> linkedDataSources = new List<DataSource>();
                List<DataSource> deletedDataSources = new List<DataSource>();

                FromClause.GetDatasourceByClass(typeof(DataSource), allDataSources);

                GatherLinks(FromClause, visitedLinks);

                for (int i = 0; i < CriteriaList.Count; i++)
                {
                    CriteriaItem ci = CriteriaList[i];
                    GatherCriteriaItemDatasources(ci, conditionDataSources);
                }

                for (int i = 0; i < allDataSources.Count; i++)
                {
                    DataSource ds = (DataSource)allDataSources[i];
                    if (conditionDataSources.IndexOf(ds.FromSource) != -1)
                        selectedDataSources.Add(ds);
                }

                // visitedDataSources starts as a copy of the seed datasources.
                visitedDataSources.Capacity = selectedDataSources.Count;
                for (int i = 0; i < selectedDataSources.Count; i++)
                    visitedDataSources.Add(selectedDataSources[i]);

                // build links graph
                bool visitedDataSourcesAdded = true;
                while (visitedDataSourcesAdded)
                {
                    visitedDataSourcesAdded = false;
                    // The pass scans backwards while appending, so newly added entries are scanned
                    // in the next pass. The outer loop stops once a pass adds nothing.
                    for (int i = visitedDataSources.Count - 1; i >= 0; i--)
                    {
                        DataSource currDataSource = visitedDataSources[i];
                        GetLinkedDataSources(currDataSource, visitedLinks, linkedDataSources);

                        for (int j = 0; j < linkedDataSources.Count; j++)
                            if (visitedDataSources.IndexOf(linkedDataSources[j]) == -1)
                            {
                                visitedDataSourcesAdded = true;
                                visitedDataSources.Add(linkedDataSources[j]);
                            }
                    }
                }

                // Datasources that no seed can reach through links are marked deleted and dropped
                // from allDataSources.
                for (int i = allDataSources.Count - 1; i >= 0; i--)
                    if (visitedDataSources.IndexOf((DataSource)allDataSources[i]) == -1)
                    {
                        deletedDataSources.Add((DataSource)allDataSources[i]);
                        allDataSources.RemoveAt(i);
                    }

                // remove unused datasources
                while (true)
                {
                    visitedDataSourcesAdded = false;
                    for (int i = allDataSources.Count - 1; i >= 0; i--)
                    {
                        DataSource currDataSource = (DataSource) allDataSources[i];
                        // Seeds are never pruned here. Neighbours already marked deleted are
                        // removed before counting. For a chain A (seed) to B to C, C has one
                        // neighbour and goes, then B is left with A alone and goes too. A B linked
                        // to two seeds stays.
                        if (selectedDataSources.IndexOf(currDataSource) == -1)
                        {
                            GetLinkedDataSources(currDataSource, visitedLinks, linkedDataSources);
                            for (int j = 0; j < deletedDataSources.Count; j++)
                            {
                                linkedDataSources.Remove(deletedDataSources[j]);
                            }
                            if (linkedDataSources.Count <= 1)
                            {
                                visitedDataSourcesAdded = true;
                                deletedDataSources.Add(currDataSource);
                                allDataSources.RemoveAt(i);
                            }
                        }
                    }
                    if (!visitedDataSourcesAdded) break;
                }

                // delete unused datasources
                if (deletedDataSources.Count > 0)
                {
                    // Disposal happens inside one update block, after the whole set has been
                    // decided.
                    BeginUpdate();
                    try
                    {
                        for (int i = 0; i < deletedDataSources.Count; i++)
                        {
                            deletedDataSources[i].Dispose();
                        }
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }
                
            }

            base.DoSQLUpdated();
        }

        /// <summary>
        /// Retrieve the proposed alias of the AST
        /// </summary>
        private AstTokenIdentifier FromSourceToCandidateAlias(SQLFromSource fromSource)
        {
            // The first match wins: explicit alias, then metadata name, then CTE name, then the
            // first part of the FROM object name. Otherwise, for example for a derived table
            // without an alias, it returns null. The token is new, and the caller must dispose it.
            AstTokenIdentifier res = new AstTokenIdentifier(SQLContext);

            if (fromSource.Alias != null && fromSource.Alias.Alias != null)
                res.Assign(fromSource.Alias.Alias);
            else if (fromSource.MetadataObject != null)
                res.Assign(fromSource.MetadataObject.Name);
            else if (fromSource is SQLFromObject && ((SQLFromObject)fromSource).CTEObject != null && ((SQLFromObject)fromSource).CTEObject.Name != null)
                res.Assign(((SQLFromObject)fromSource).CTEObject.Name);
            else if (fromSource is SQLFromObject && !Helpers.IsQualifiedNameEmpty(((SQLFromObject)fromSource).FromObj))
                res.Assign(((SQLFromObject)fromSource).FromObj[0]);
            else
                res = null;

            return res;
        }

        /// <summary>
        /// Checks whether or not there are links represented with ANSI JOIN clauses
        /// </summary>
        public bool HaveAnsiJoins  ()
        {
			// Collects every link in the from clause and its nested groups, and reports whether
			// any sits in FROM.
			ArrayList l = new ArrayList();
			FromClause.GetLinksRecursive(l);
			foreach (Link lnk in l)
				if (lnk.Place == LinkPlace.From)
					return true;

			return false;
        }

        /// <summary>
        /// Checks whether there are links represented with where conditions
        /// </summary>
        public bool HaveWhereJoins  ()
        {
			// Reports whether any link, nested ones included, sits in WHERE.
			ArrayList l = new ArrayList();
			FromClause.GetLinksRecursive(l);
			foreach (Link lnk in l)
				if (lnk.Place == LinkPlace.Where)
					return true;

			return false;
        }

        /// <summary>
        /// Checks whether ANSI JOINs are to be used
        /// </summary>
        /// <returns>true if to be used</returns>
        public bool UseANSIJoins()
        {
            // Returns true without a provider and false when the provider lacks ANSI joins.
            // Existing FROM links give true. Oracle or Transact-SQL join support together with
            // existing WHERE links gives false. Otherwise the provider's default decides. For
            // example, ANSI and Oracle support with only WHERE links gives false, so new links go
            // to WHERE.
            BaseSyntaxProvider tmpSyntaxProvider = SQLContext.SyntaxProvider;
            if (tmpSyntaxProvider != null)
            {
                bool supportANSIJoins = SQLContext.SyntaxProvider.IsSupportANSIJoins();
                if (!supportANSIJoins)
                    return false;

                bool haveAnsiJoins  = HaveAnsiJoins();

                if (haveAnsiJoins)
                    return true;
                else if (SQLContext.SyntaxProvider.IsSupportOracleJoins() && HaveWhereJoins())
                {
                    return false;
                }
                else if(SQLContext.SyntaxProvider.IsSupportTransactSQLJoins() && HaveWhereJoins())
                {
                    return false;
                }
                else
                    return !SQLContext.SyntaxProvider.CreateWhereJoinsByDefault;
            }

            return true;
        }

        protected override bool NotifyDatasourceDestroyingInternal(DataSource datasource)
        {
            // The result is the negation of what RemoveReferencesToDatasource reports for the
            // template AST.
            return !AstQuery.RemoveReferencesToDatasource(datasource.FromSource);
        }

        protected override void NotifyDatasourceReplacedInternal(DataSource datasourceFrom, DataSource datasourceTo)
        {
            // References in the template AST are repointed from the old FROM source to the new
            // one.
            AstQuery.ReplaceReferencesToDatasourceRecursive(datasourceFrom.FromSource, datasourceTo.FromSource);
        }

        /// <summary>
        /// Returns the chain of groups from the outermost down to t itself, for example
        /// [FromClause, G, ds].
        /// </summary>
        private List<DataSourceBase> GetGroupPath(DataSourceBase t)
        {
            List<DataSourceBase> l = new List<DataSourceBase>();

            while (t != null)
            {
                l.Insert(0, t);
                t = t.Group;
            }

            return l;
        }
        /// <summary>
        /// Adds links from expression
        /// </summary>
        public IList AddLinksFromExpression(DataSource leftDatasource, DataSource rightDatasource, SQLExpressionItem parsedExpression)
        {
            // Removes the shared leading groups, keeping the last shared one in cDSg. It then
            // compares the positions of the first diverging children and lets the later one add
            // the links. For [F, A] and [F, G, B] with A at 0 and G at 2, G adds them. Both
            // datasources must be distinct and share the root group.
            List<DataSourceBase> lDSg = GetGroupPath(leftDatasource);
            List<DataSourceBase> rDSg = GetGroupPath(rightDatasource);

            DatasourceGroup cDSg = null;
            while (lDSg[0] == rDSg[0])
            {
                cDSg = (DatasourceGroup)lDSg[0];
                lDSg.RemoveAt(0);
                rDSg.RemoveAt(0);
            }

            int i0 = cDSg.IndexOf(lDSg[0]);
            int i1 = cDSg.IndexOf(rDSg[0]);

            if (i1 > i0)
                return rDSg[0].AddLinksFromExpression(parsedExpression);
            else
                return lDSg[0].AddLinksFromExpression(parsedExpression);
        }
        /// <summary>
        /// Adds links from expression
        /// </summary>
        public IList AddLinksFromExpression(DataSource leftDatasource, DataSource rightDatasource, string expression)
        {
            // Text that does not parse throws with the expression in the message. Fixup uses the
            // right datasource's context, including parent FROM sources.
            SQLExpressionItem exp = SQLContext.ParseLogicalExpression(expression);
            while (exp == null)
            {
                throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("S_2072", Helpers.strBadExpression), expression));
            }

            ArrayList cteList = new ArrayList();
            ArrayList fromSourceList = new ArrayList();
            rightDatasource.GatherPrepareAndFixupContext(cteList, fromSourceList, true);

            exp.PrepareAndFixupRecursive(cteList, fromSourceList);

            return AddLinksFromExpression(leftDatasource, rightDatasource, exp);
        }

        private string GetSQL()
        {
            // Renders the result AST with the expression builder and frees it afterwards.
            AstNode a = ResultQueryAST;
            try
            {
                return a.SimpleSQL(SQLContext.SQLBuilderExpression);
            }
            finally
            {
                Helpers.Free(ref a);
            }
        }

        private void SetSQL(string sql)
        {
            // Only a statement whose first element is a SELECT expression is accepted; anything
            // else throws. The statement s is freed in the finally block, and t is extracted from
            // it first.
            SQLSubSelectStatement s = SQLContext.ParseSubQuery(sql);
            try
            {
                if (s[0] is SQLSubQuerySelectExpression)
                {
                    SQLSubQuerySelectExpression t = (SQLSubQuerySelectExpression)s[0];
                    s.Extract(0);
                    ArrayList cteList = new ArrayList();
                    ArrayList fromSourceList = new ArrayList();
                    GatherPrepareAndFixupContext(fromSourceList, cteList, false);
                    t.PrepareAndFixupRecursive(fromSourceList, cteList);
                    // The new SELECT keeps this subquery's union operator and ALL flag, so its
                    // place in the union chain is unchanged.
                    t.UnionOperator = UnionOperator;
                    t.All = UnionAllFlag;
                    BeginUpdate();
                    try
                    {
                        // Old content is cleared, then t is loaded, all within one update block.
                        Clear();
                        LoadFromAST(t);
                        NotifySQLUpdatedRecursive();
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }
                else
                    throw new QueryBuilderException("Only SELECT statement allowed.");
            }
            finally
            {
                Helpers.Free(ref s);
            }
        }

        /// <summary>
        /// Remove all tables
        /// </summary>
        public void Clear()
        {
            BeginUpdate();
            try
            {
                // FROM items are deleted from the last index down.
                for (int i = FromClause.Count - 1; i >= 0; i--)
                    FromClause.Delete(i);

                // The empty SELECT keeps the template's union operator and ALL flag and has an
                // empty FROM, so LoadFromAST goes through its FROM branch.
                SQLSubQuerySelectExpression s = new SQLSubQuerySelectExpression(SQLContext);
                s.UnionOperator = AstQuery.UnionOperator;
                s.All = AstQuery.All;

                s.From = new SQLFromClause(SQLContext);

                LoadFromAST(s);

                NotifySQLUpdatedRecursive();
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Convert DataSource to DataSourceQuery
        /// </summary>
        public DataSourceQuery ConvertDatasourceToDerivedTable(DataSource dataSource)
        {

            // Wraps a datasource in a derived table: a new FROM subquery gets a unique query name,
            // and its SELECT has an empty select list and a FROM holding the datasource's AST. The
            // new datasource takes the old one's place, references are repointed, and the old one
            // is disposed.
            FromClause.BeginUpdate();
            try
            {
                SQLFromQuery sfq = new SQLFromQuery(SQLContext);
                sfq.Alias = new SQLAliasObjectAlias(SQLContext);
                sfq.Alias.Alias = QueryBuilder.CreateUniqueQueryName();

                sfq.SubQuery = new SQLSubSelectStatement(SQLContext);
                SQLSubQuerySelectExpression ssse = new SQLSubQuerySelectExpression(SQLContext);
                sfq.SubQuery.Add(ssse);
                ssse.SelectItems = new SQLSelectItems(SQLContext);
                ssse.From = new SQLFromClause(SQLContext);

                SQLFromSource fs = (SQLFromSource)dataSource.ResultAST;
                // The datasource's join condition is freed, because its source now sits alone
                // inside the derived table's FROM.
                Helpers.Free(ref fs.JoinOn);

                ArrayList cteList = new ArrayList();
                ArrayList fromSourceList = new ArrayList();
                dataSource.GatherPrepareAndFixupContext(fromSourceList, cteList, true);

                fs.RestoreColumnPrefixRecursive(true);

                fs.PrepareAndFixupRecursive(fromSourceList, cteList);

                ssse.From.Add(fs);

                // The old diagram position is turned into screen coordinates because
                // AddDatasourceHelper converts pos back to client coordinates.
                DataSourceQuery res =
                    (DataSourceQuery)AddDatasourceHelper(sfq,
                                                         DiagramPane.GetControl().PointToScreen(new Point(dataSource.Left,
                                                                                                          dataSource.Top)),
                                                         typeof(DataSourceQuery));

                NotifyDatasourceReplaced(dataSource, res);
                dataSource.Dispose();

                NotifySQLUpdatedRecursive();

                return res;
            }
            finally
            {
                FromClause.EndUpdate();
            }
        }

        private void CollectDataSources(List<DataSource> dsl, DatasourceGroup dsg)
        {
            // Scans backwards and appends, so the order is reversed. For [A, G[B, C], D], the
            // result is D, C, B, A.
            for (int i = dsg.Count - 1; i >= 0; i--)
            {
                DataSourceBase t = dsg[i];
                while (true)
                {
                    DatasourceGroup dg = t as DatasourceGroup;
                    if (dg != null)
                        CollectDataSources(dsl, dg);
                    else
                        dsl.Add((DataSource)t);

                    break;
                }
            }
        }

        internal override void CollectVisibleDataSources(List<DataSource> dataSourceList)
        {
            // This subquery's datasources are collected before the base class adds its own.
            if (FromClause != null)
                CollectDataSources(dataSourceList, FromClause);

            base.CollectVisibleDataSources(dataSourceList);
        }
    }
}
