/*
 * Represents one SELECT branch of a union query in the visual designer. It holds a FROM design
 * group and a column list. LoadFromAST moves the clauses of a parsed select expression into those
 * two holders, and CreateResultAST rebuilds a select expression from them on demand. The branch
 * also creates three WinForms controls: a design panel, a navigation tab button and a union
 * operator. It keeps the root query's active branch and the union group order up to date as
 * branches are added, bracketed, moved or removed. Data sources and links are added through one
 * shared helper, with optional automatic joins by foreign key or identical field name. AstQuery is
 * null until LoadFromAST runs, so most AST work needs a load first.
 */
namespace CyviNix.SyveVio {
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Xml;
    using System.Text;

    using CyviNix.SyveVio;

    /// <summary>
    /// Marking the class ToolboxItem(false) keeps it out of the designer toolbox. Instances are
    /// created with an owner group and the query builder, and each instance registers itself with
    /// the root query.
    /// </summary>
    [ToolboxItem(false)]
    public class UnionSubQuery : QueryBase {
        #region Private Fields
        private SQLSubQuerySelectMode selectMode;
        /// <summary>
        /// Created once in the constructor with this branch as owner. LoadFromAST fills it from the
        /// select list, GROUP BY, WHERE and HAVING, and CreateResultAST reads those clauses back
        /// from it.
        /// </summary>
        private readonly QueryColumnList queryColumnList;
        /// <summary>
        /// Created once in the constructor. It holds the FROM data sources, nested groups and
        /// links. LoadFromAST fills it and CreateResultAST renders it.
        /// </summary>
        private readonly DataSourceGroup fromClause;
        #endregion
        #region Protected Fields
        /// <summary>
        /// Holds the select expression passed to LoadFromAST after its FROM, select list, GROUP BY,
        /// WHERE and HAVING have been moved out and set to null. What is left, such as the union
        /// operator and ALL flag, is cloned as the base of every result AST. It is null before the
        /// first load.
        /// </summary>
        protected SQLSubQuerySelectExpression AstQuery = null;
        #endregion

        #region Properties

        /// <summary>
        /// Returns control slot 0, or null while controls have not been created.
        /// </summary>
        public UnionSubQueryPanel UnionPage {
            get {
                return GetUnionPage();
            }
        }

        /// <summary>
        /// Returns null without the panel. NewEvent, BracketsEvent, ConvertDatasourceToDerivedTable
        /// and positioned adds dereference it, so those paths need the controls to exist.
        /// </summary>
        public IDesignPane DesignPane {
            get {
                return GetDesignPane();
            }
        }

        internal IUnionButton UnionButton {
            get {
                return GetUnionButton();
            }
        }

        public SQLSubQuerySelectMode SelectMode {
            get {
                return this.selectMode;
            }
            set {
                this.selectMode = value;
            }
        }

        public QueryColumnList QueryColumnList {
            get {
                return this.queryColumnList;
            }
        }

        public DataSourceGroup FromClause {
            get {
                return this.fromClause;
            }
        }

        /// <summary>
        /// Returns the stripped AST kept by LoadFromAST, which has no FROM, select list, WHERE,
        /// GROUP BY or HAVING. Use ResultQueryAST for the full query.
        /// </summary>
        public SQLSubQuerySelectExpression QueryAST {
            get {
                return AstQuery;
            }
        }

        /// <summary>
        /// Casts the base ResultAST; CreateResultAST in this class returns an
        /// SQLSubQuerySelectExpression, which is why the cast holds.
        /// </summary>
        public SQLSubQuerySelectExpression ResultQueryAST {
            get {
                return GetResultQueryAST();
            }
        }

        /// <summary>
        /// Each clause property renders with the expression builder and yields an empty string when
        /// the result AST or that clause is missing.
        /// </summary>
        public string SelectListString {
            get {
                return GetSelectListString(SQLContext.SQLBuilderExpression);
            }
        }

        public string FromClauseString {
            get {
                return GetFromClauseString(SQLContext.SQLBuilderExpression);
            }
        }

        public string WhereClauseString {
            get {
                return GetWhereClauseString(SQLContext.SQLBuilderExpression);
            }
        }

        public string GroupByClauseString {
            get {
                return GetGroupByClauseString(SQLContext.SQLBuilderExpression);
            }
        }
        public string HavingClauseString {
            get {
                return GetHavingClauseString(SQLContext.SQLBuilderExpression);
            }
        }
        /// <summary>
        /// Unlike the other clause strings, ORDER BY is built fresh from the column list rather
        /// than read from the result AST.
        /// </summary>
        public string OrderByClauseString {
            get {
                return GetOrderByClauseString(SQLContext.SQLBuilderExpression);
            }
        }
        /// <summary>
        /// The getter renders with the server builder and adds ORDER BY. The setter reparses and
        /// reloads the branch only when the text differs from the current SQL.
        /// </summary>
        public string SQL {
            get {
                return DoGetSQL();
            }
            set {
                DoSetSQL(value);
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Both holders are created before registration, so the branch is complete when the root
        /// query sees it. The first branch created becomes the active one.
        /// </summary>
        public UnionSubQuery(ControlOwner owner, QueryBuilder qb) : base(owner, qb) {
            this.fromClause = new DataSourceGroup(this, QueryBuilder);
            this.queryColumnList = new QueryColumnList(this, QueryBuilder);
            if (RootQuery.ActiveUnionSubquery == null)
                RootQuery.ActiveUnionSubquery = this;
            RootQuery.RegisterUnionSubQuery(this);
        }
        /// <summary>
        /// The active branch moves to the next plain branch, or to the previous one when this is
        /// last, or to null when it is the only one. For example, with branches [A, B, C],
        /// disposing B activates C and disposing C activates B. The code makes this reassignment
        /// whether or not this branch was the active one. It is skipped while the whole builder is
        /// disposing.
        /// </summary>
        public override void Dispose() {
            IsDisposing = true;
            // deactivate me if I'm current
            if (Owner != null && !QueryBuilder.IsDisposing) {
                if (RootQuery.PlainUnionSubQueries.Count == 1)
                    RootQuery.ActiveUnionSubquery = null;
                else {
                    int index = RootQuery.PlainUnionSubQueries.IndexOf(this);
                    if (index + 1 < RootQuery.PlainUnionSubQueries.Count)
                        RootQuery.ActiveUnionSubquery = (UnionSubQuery)RootQuery.PlainUnionSubQueries[index + 1];
                    else if (index > 0)
                        RootQuery.ActiveUnionSubquery = (UnionSubQuery)RootQuery.PlainUnionSubQueries[index - 1];
                }
                ((UnionGroup)Owner).Items.Remove(this);
            }
            // Unregistration runs on every path, including builder teardown, and it runs before
            // the base class releases controls.
            RootQuery.UnregisterUnionSubQuery(this);
            base.Dispose();
        }
        #endregion

        #region Private/Protected Methods
        private UnionSubQueryPanel GetUnionPage() {
            if (controls.Count < 1)
                return null;

            return (UnionSubQueryPanel)controls[0];
        }
        private IDesignPane GetDesignPane() {
            if (UnionPage == null)
                return null;
            return UnionPage.DesignPane;
        }
        /// <summary>
        /// Slot 1 exists only once at least two controls exist, hence the Count check against 1
        /// rather than 0.
        /// </summary>
        private IUnionButton GetUnionButton() {
            if (controls.Count <= 1)
                return null;

            return (IUnionButton)controls[1];
        }
        private SQLSubQuerySelectExpression GetResultQueryAST() {
            return (SQLSubQuerySelectExpression)ResultAST;
        }
        /// <summary>
        /// Three control slots: 0 is the design panel, 1 is the navigation tab button and 2 is the
        /// union operator.
        /// </summary>
        protected override int GetControlsCount() {
            return 3;
        }
        /// <summary>
        /// Each case stores the new control in controls[i] before returning, which is what makes
        /// the UnionPage, UnionButton and GetUnionOperator getters work. The panel goes into the
        /// query page control, while the button and operator go into the union navigation bar. Case
        /// 1 reads UnionPage to set Checked, so slot 0 must be created before slot 1. The button
        /// starts checked only when this branch is the active one. An index outside 0 to 2 yields
        /// null.
        /// </summary>
        protected override System.Windows.Forms.Control CreateControlInternal(int i) {
            switch (i) {
                case 0: // GUI for this subquery
                    {
                        UnionSubQueryPanel unionPanel = new UnionSubQueryPanel(this, QueryBuilder);
                        RootQuery.QueryPage.GetControl().Controls.Add(unionPanel);
                        controls[i] = unionPanel;
                        return unionPanel;
                    }
                case 1: // tab button
                    {
                        IUnionButton button = ControlFactory.GetUnionButton(this);
                        System.Windows.Forms.Control res = button.GetControl();
                        RootQuery.QueryPage.UnionNavBar.Controls.Add(res);
                        controls[i] = res;
                        button.Checked = (UnionPage.UnionSubQuery.RootQuery.ActiveUnionSubquery == UnionPage.UnionSubQuery);
                        return res;
                    }
                case 2: // operator
                    {
                        UnionOperator oper = new UnionOperator(this);
                        RootQuery.QueryPage.UnionNavBar.Controls.Add(oper);
                        controls[i] = oper;
                        return oper;
                    }
            }
            return null;
        }
        /// <summary>
        /// For the panel, the bottom splitter pane follows the query-columns-pane option. The panel
        /// is shown and brought to front only for the active branch, which is why MakeVisible
        /// returns false for slot 0. The operator slot re-syncs its state, and the button slot
        /// needs nothing.
        /// </summary>
        protected override void RestoreControlState(int i) {
            switch (i) {
                case 0:
                    UnionPage.Splitter.SetBottomPanelVisible(QueryBuilder.PanesConfigurationOptions.QueryColumnsPaneVisible);
                    if (RootQuery.ActiveUnionSubquery == this) {
                        UnionPage.Visible = true;
                        UnionPage.BringToFront();
                    }
                    return;
                case 2:
                    SyncOperatorState();
                    break;
            }
        }
        /// <summary>
        /// Only the panel stays hidden by default; RestoreControlState decides its visibility so
        /// that only the active branch shows.
        /// </summary>
        protected override bool MakeVisible(int i) {
            if (i == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Returns null until all three slots exist.
        /// </summary>
        internal override UnionOperator GetUnionOperator() {
            if (controls.Count <= 2)
                return null;

            return (UnionOperator)controls[2];
        }
        /// <summary>
        /// New and copy require a syntax provider. A top-level root query checks IsSupportUnions
        /// and a subquery root checks IsSupportSubQueryUnions. Brackets use the bracket-support
        /// checks; with no provider they keep the previous value, which is then false. Remove is
        /// enabled only when the root has more than one plain branch.
        /// </summary>
        protected void CreateUnionPopupMenu(ICustomContextMenuBase menu) {
            bool enabled = SQLContext.SyntaxProvider == null ? false : (!RootQuery.IsSubQuery ? QueryBuilder.SyntaxProvider.IsSupportUnions() : QueryBuilder.SyntaxProvider.IsSupportSubQueryUnions());
            menu.AddItem(Helpers.Localizer.GetString("strNewUnionSubQuery", Constants.strNewUnionSubQuery), new EventHandler(NewEvent), false, enabled, null, null);
            menu.AddItem(Helpers.Localizer.GetString("strCopyToNewUnionSubQuery", Constants.strCopyToNewUnionSubQuery), new EventHandler(CopyToNewEvent), false, enabled, null, null);
            enabled = SQLContext.SyntaxProvider == null ? enabled : (RootQuery.IsSubQuery ? QueryBuilder.SyntaxProvider.IsSupportSubQueryBracketsInUnions() : QueryBuilder.SyntaxProvider.IsSupportBracketsInUnions());
            menu.AddItem(Helpers.Localizer.GetString("strEncloseWithBrackets", Constants.strEncloseWithBrackets), new EventHandler(BracketsEvent), false, enabled, null, null);
            enabled = RootQuery.PlainUnionSubQueries.Count > 1;
            menu.AddItem(Helpers.Localizer.GetString("strRemove", Constants.strRemove), new EventHandler(RemoveEvent), false, enabled, null, null);
        }
        /// <summary>
        /// The parent group is captured before Dispose, because Dispose removes this branch from
        /// its owner group. A group left empty is disposed as well, then the navigation bar is
        /// realigned.
        /// </summary>
        internal void RemoveEvent(object sender, EventArgs e) {
            UnionGroup unionGroup = ParentQuery;
            Dispose();
            if (unionGroup.Count == 0)
                unionGroup.Dispose();

            RootQuery.RequestAlignUnionNavbar();
        }
        /// <summary>
        /// The new branch is created and made active inside the update region. Layout and navbar
        /// alignment run after the region closes so they see the final set of controls.
        /// </summary>
        protected void NewEvent(object sender, System.EventArgs e) {
            using (new UpdateRegion(ParentQuery)) {
                RootQuery.ActiveUnionSubquery = ParentQuery.Add();
            }
            DesignPane.PerformLayout();
            RootQuery.RequestAlignUnionNavbar();
        }
        /// <summary>
        /// Copies this branch into a new sibling. First, its result AST is prepared against this
        /// branch's CTE and FROM context and loaded into the new branch. Then the diagram layout is
        /// copied through a temporary XML element: SaveLayout appends exactly one UnionSubQuery
        /// element under root, so root.FirstChild is that element. The builder copies the server
        /// settings with virtual objects left unexpanded, matching the form in which the AST was
        /// loaded.
        /// </summary>
        protected void CopyToNewEvent(object sender, System.EventArgs e) {
            using (new UpdateRegion(ParentQuery)) {
                UnionSubQuery newUnionSubQuery = ParentQuery.Add();

                SQLSubQuerySelectExpression newSQAST = ResultQueryAST;
                // RestoreColumnPrefixRecursive, then GatherPrepareAndFixupContext, then
                // PrepareAndFixupRecursive is the sequence this class uses before handing a
                // detached AST to a loader. The false flag leaves this branch's own FROM sources
                // out of the gathered list.
                newSQAST.RestoreColumnPrefixRecursive(true);
                ArrayList cteList = new ArrayList();
                ArrayList fromList = new ArrayList();
                GatherPrepareAndFixupContext(cteList, fromList, false);
                newSQAST.PrepareAndFixupRecursive(cteList, fromList, true);
                newUnionSubQuery.LoadFromAST(newSQAST);

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("UnionSubQueryTemp");

                using (SQLBuilder sqlbld = new SQLBuilderFast(null)) {
                    sqlbld.Assign(SQLContext.SQLBuilderExpressionForServer);
                    sqlbld.ExpandVirtualObjects = false;

                    SaveLayout(xmlDoc, root, sqlbld);
                    XmlElement temp = root.FirstChild as XmlElement;
                    newUnionSubQuery.LoadLayout(temp, sqlbld);
                }

                // The copy becomes active last, after its layout is loaded, so it is shown fully
                // populated.
                RootQuery.ActiveUnionSubquery = newUnionSubQuery;
            }
        }
        /// <summary>
        /// The new group is appended by AddGroup and then moved into this branch's slot. Assigning
        /// ParentQuery then places this branch inside the group. The group takes over this branch's
        /// operator, so the bracketed unit joins its predecessor the way the branch did. For
        /// example, if B in [A, B] carried UNION ALL, the group now carries UNION ALL.
        /// </summary>
        protected void BracketsEvent(object sender, System.EventArgs e) {
            using (new UpdateRegion(this)) {
                UnionGroup group = ParentQuery.AddGroup();

                ParentQuery.Move(ParentQuery.Items.IndexOf(group), ParentQuery.Items.IndexOf(this));
                ParentQuery = group;

                group.UnionOperatorFull = UnionOperatorFull;
            }
            DesignPane.PerformLayout();
        }
        protected void AddObjectEvent(object sender, System.EventArgs e) {
            QueryBuilder.ShowAddObjectForm();
        }
        /// <summary>
        /// Builds an empty derived table: a unique name from the query builder and one select
        /// expression with empty select items and an empty FROM. Point(0, 0) counts as
        /// Point.IsEmpty, so AddDatasourceHelper places it at the pane origin without screen
        /// conversion.
        /// </summary>
        protected void AddSubQueryEvent(object sender, System.EventArgs e) {
            using (new UpdateRegion(FromClause)) {
                SQLFromQuery newDerivedTable = new SQLFromQuery(SQLContext);
                newDerivedTable.Alias = new SQLAliasObjectAlias(SQLContext);
                newDerivedTable.Alias.Alias = QueryBuilder.CreateUniqueSubQueryName();

                newDerivedTable.SubQuery = new SQLSubSelectStatement(SQLContext);
                SQLSubQuerySelectExpression selectExpression = new SQLSubQuerySelectExpression(SQLContext);
                newDerivedTable.SubQuery.Add(selectExpression);
                selectExpression.SelectItems = new SQLSelectItems(SQLContext);
                selectExpression.From = new SQLFromClause(SQLContext);

                AddDatasourceHelper(newDerivedTable, new Point(0, 0), typeof(DataSourceQuery));
            }
        }
        /// <summary>
        /// There are three cases. If the previous sibling is a group, this branch is appended to
        /// its end. If the previous sibling is a branch, the two swap. If this branch is first in a
        /// nested group, it leaves the group toward the front and takes the group's operator. When
        /// the swap puts this branch first, the displaced sibling inherits this branch's operator,
        /// because it now sits in the second slot and needs one. A first branch at top level does
        /// not move.
        /// </summary>
        public void MoveLeftEvent(object sender, System.EventArgs e) {
            int current = ParentQuery.IndexOf(this);

            if (current > 0) {
                UnionGroup unionGroup = ParentQuery.Items[current - 1] as UnionGroup;
                if (unionGroup != null) {
                    unionGroup.AddToEnd(this);
                }
                else {
                    using (new UpdateRegion(ParentQuery)) {
                        if (current - 1 == 0)
                            ParentQuery[current - 1].UnionOperatorFull = UnionOperatorFull;
                        ParentQuery.Move(current, current - 1);
                    }
                    // Only the plain swap changes order within one group without re-parenting, so
                    // only this path asks the root to refresh its ordered branch list.
                    RootQuery.UpdateUnionSubQueriesOrder();
                }

                RootQuery.RequestAlignUnionNavbar();
                return;
            }

            if (ParentQuery.ParentQuery == null)
                return;

            UnionGroup parentGroup = ParentQuery;
            UnionOperatorFull = parentGroup.UnionOperatorFull;
            ParentQuery.RemoveFromBegin(this);

            // A group emptied by the move is disposed so no empty brackets remain.
            if (parentGroup.Count == 0)
                parentGroup.Dispose();

            RootQuery.RequestAlignUnionNavbar();
        }
        /// <summary>
        /// This mirrors MoveLeftEvent. When entering the next group at its front, the group's
        /// current first member first receives the group's operator, since it will no longer be
        /// first. When swapping from slot 0, this branch takes slot 1's operator. When leaving a
        /// nested group from the end, the operator is unchanged.
        /// </summary>
        public void MoveRightEvent(object sender, System.EventArgs e) {
            int current = ParentQuery.IndexOf(this);

            if (current < ParentQuery.Count - 1) {
                UnionGroup unionGroup = ParentQuery.Items[current + 1] as UnionGroup;
                if (unionGroup != null) {
                    if (unionGroup.Count > 0)
                        unionGroup[0].UnionOperatorFull = unionGroup.UnionOperatorFull;
                    unionGroup.AddToBegin(this);
                }
                else {
                    using (new UpdateRegion(ParentQuery)) {
                        if (current == 0)
                            UnionOperatorFull = ParentQuery[1].UnionOperatorFull;
                        ParentQuery.Move(current, current + 1);
                    }
                    RootQuery.UpdateUnionSubQueriesOrder();
                }

                RootQuery.RequestAlignUnionNavbar();
                return;
            }

            if (ParentQuery.ParentQuery == null)
                return;

            UnionGroup parentGroup = ParentQuery;
            ParentQuery.RemoveFromEnd(this);

            if (parentGroup.Count == 0)
                parentGroup.Dispose();

            RootQuery.RequestAlignUnionNavbar();
        }

        /// <summary>
        /// Writes a UnionSubQuery element under subQuery and lets the FROM group save its layout
        /// inside it. LoadLayout expects that element itself, not its parent.
        /// </summary>
        public void SaveLayout(XmlDocument document, XmlElement subQuery, SQLBuilder sqlBuilder) {
            XmlElement unionSubQuery = document.CreateElement("UnionSubQuery"/*@SAVESTRING*/);

            subQuery.AppendChild(unionSubQuery);
            if (FromClause != null)
                FromClause.SaveLayout(document, unionSubQuery, sqlBuilder);
        }
        public void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder) {
            if (FromClause != null)
                FromClause.LoadLayout(unionSubQuery, sqlBuilder);
        }

        /// <summary>
        /// Starts from a clone of the stripped AstQuery, so operator, ALL flag and other kept parts
        /// survive, then attaches freshly built clauses. WHERE is built in two steps: the column
        /// list's WHERE conditions are built first, then AddWhereJoinConditions merges the
        /// WHERE-placed links into that tree. Swapping those two lines would drop one part. HAVING
        /// uses the same condition builder filtered to Having.
        /// </summary>
        protected override AstNode CreateResultAST() {
            SQLSubQuerySelectExpression res = (SQLSubQuerySelectExpression)AstQuery.Clone(SQLContext);

            res.SelectItems = (SQLSelectItems)queryColumnList.ResultAST;
            res.From = (SQLFromClause)fromClause.ResultAST;
            res.Where = queryColumnList.GetConditionTree(new ConditionType[] { ConditionType.Where });
            res.Where = fromClause.AddWhereJoinConditions(res.Where);
            res.GroupBy = queryColumnList.GetGroupByTree();
            res.Having = queryColumnList.GetConditionTree(new ConditionType[] { ConditionType.Having });
            return res;
        }

        public void FindTablesByDBName(SQLQualifiedName name, System.Collections.IList ts) {
            fromClause.FindTablesByDBName(name, ts);
        }
        public Link FindLink(DataSourceBase left, string leftField, DataSourceBase right, string rightField) {
            return fromClause.FindLink(left, leftField, right, rightField);
        }

        #region AddFrom*
        /// <summary>
        /// All the AddObject overloads place the object at Point(0, 0), which AddDatasourceHelper
        /// treats as the pane origin. A null or empty alias string becomes a null alias token, so a
        /// default alias is derived.
        /// </summary>
        public DataSource AddObject(string name, string alias) {
            return AddObjectAt(name, new Point(0, 0), alias);
        }

        public DataSource AddObject(string name) {
            return AddObject(name, "");
        }

        public DataSource AddObject(SQLQualifiedName name, AstTokenIdentifier alias) {
            return AddObjectAt(name, new Point(0, 0), alias);
        }

        public DataSource AddObject(SQLQualifiedName name) {
            return AddObject(name, null);
        }

        public DataSource AddObject(MetadataObject metadataObject, AstTokenIdentifier alias) {
            return AddObjectAt(metadataObject, new Point(0, 0), alias);
        }
        /// <summary>
        /// An empty alias string becomes null here, so the procedure and default-alias paths see no
        /// alias.
        /// </summary>
        public DataSource AddObject(MetadataObject metadataObject, string alias) {
            AstTokenIdentifier ident = string.IsNullOrEmpty(alias) ? null : SQLContext.ParseIdentifierQuoteIfNeed(alias);
            return AddObjectAt(metadataObject, new Point(0, 0), ident);
        }

        public DataSource AddObject(MetadataObject metadataObject) {
            return AddObject(metadataObject, (AstTokenIdentifier)null);
        }

        /// <summary>
        /// Fails fast without a syntax provider, because the name cannot be parsed without one. The
        /// parsed qualified name is disposed when the using block ends, after the add has returned.
        /// </summary>
        public DataSource AddObjectAt(string name, Point pos, string alias) {
            if (SQLContext.SyntaxProvider == null)
                throw new QueryBuilderException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));

            DataSource result;
            using (SQLQualifiedName qualifiedName = SQLContext.ParseQualifiedNameQuoteIfNeed(name)) {
                AstTokenIdentifier aliasToken = string.IsNullOrEmpty(alias) ? null : SQLContext.ParseIdentifierQuoteIfNeed(alias);
                result = AddObjectAt(qualifiedName, pos, aliasToken);
            }

            return result;
        }

        public DataSource AddObjectAt(string name, Point pos) {
            return AddObjectAt(name, pos, "");
        }

        /// <summary>
        /// Builds an SQLFromObject from the name and alias through the context, and always creates
        /// a DataSourceObject.
        /// </summary>
        public DataSource AddObjectAt(SQLQualifiedName name, Point pos, AstTokenIdentifier alias) {
            return AddDatasourceHelper(SQLContext.CreateSQLFromObject(name, alias), pos, typeof(DataSourceObject));
        }

        public DataSource AddObjectAt(SQLQualifiedName name, Point pos) {
            return AddObjectAt(name, pos, null);
        }

        /// <summary>
        /// Stored procedures take a separate path. Any alias is rendered to text and the token is
        /// disposed, so this method consumes the alias. The host handler may supply parameters,
        /// change the alias or cancel. A non-null parameter string, even an empty one, skips the
        /// dialog: for example, parameters "1, 2" with name P wrap "P(1, 2)". Otherwise
        /// ProcParamsForm asks for the call, and closing it without OK yields null. All other
        /// objects go to AddDatasourceHelper.
        /// </summary>
        public DataSource AddObjectAt(MetadataObject metadataObject, Point pos, AstTokenIdentifier alias) {
            MetadataType mt = metadataObject.Type;
            if (MetadataType.Procedure == mt) {
                DataSource result = null;
                string parameters = null;
                string aliasName = "";
                bool cancel = false;

                if (alias != null) {
                    aliasName = alias.GetSQL(SQLContext.SQLBuilderExpression);
                    alias.Dispose();
                }
                QueryBuilder.FireGetProcedureParametersEvent(metadataObject.Name, ref parameters, ref aliasName, ref cancel);
                if (cancel)
                    return null;

                string name = metadataObject.GetQualifiedNameSQL(null, SQLContext.SQLBuilderExpression);

                if (parameters != null) {
                    string expression = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(name + "(" + parameters + ")");
                    result = AddFromExpression(expression, aliasName);
                    return result;
                }

                using (ProcParamsForm paramsForm = new ProcParamsForm()) {
                    if (paramsForm.ShowDialog(name) == DialogResult.OK) {
                        string expression = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(paramsForm.ResultExpression);
                        result = AddFromExpression(expression, aliasName);
                    }
                }

                return result;
            }

            return AddDatasourceHelper(SQLContext.CreateSQLFromObject(metadataObject, alias), pos, typeof(DataSourceObject));
        }

        /// <summary>
        /// This overload parses the alias as given and sends every metadata object straight to the
        /// helper, procedures included.
        /// </summary>
        public DataSource AddObjectAt(MetadataObject metadataObject, Point pos, string alias) {
            AstTokenIdentifier ident = SQLContext.ParseIdentifierQuoteIfNeed(alias);
            return AddDatasourceHelper(SQLContext.CreateSQLFromObject(metadataObject, ident), pos, typeof(DataSourceObject));
        }

        public DataSource AddObjectAt(MetadataObject metadataObject, Point pos) {
            return AddObjectAt(metadataObject, pos, (AstTokenIdentifier)null);
        }

        /// <summary>
        /// Shared path for every added data source. The helper consumes fromSource: on cancel or
        /// failure the finally block frees it, and on success it belongs to the new data source. A
        /// null or duplicate alias is replaced by a unique one built from the metadata AltName, the
        /// current alias, or "t". The AddObject event may cancel. A non-empty pos is screen
        /// coordinates. Returns null while the builder is searching.
        /// </summary>
        protected DataSource AddDatasourceHelper(SQLFromSource fromSource, Point pos, Type datasourceClass) {
            BaseSyntaxProvider syntaxProvider = QueryBuilder.SyntaxProvider;
            if (syntaxProvider == null)
                throw new QueryBuilderException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));

            if (QueryBuilder.IsSearching())
                return null;

            ArrayList cteList = new ArrayList();
            ArrayList fromList = new ArrayList();
            // Prepares the source against this query's CTE and FROM context before its alias is
            // inspected, so GetFromSourceAlias reads a prepared tree.
            fromSource.RestoreColumnPrefixRecursive(true);
            GatherPrepareAndFixupContext(cteList, fromList, false);
            fromSource.PrepareAndFixupRecursive(cteList, fromList, true);

            AstTokenIdentifier identAlias = GetFromSourceAlias(fromSource);
            try {
                // Alias is not unique. We should fix it.
                if (identAlias == null || !IsUniqueAlias(identAlias)) {
                    // For example, adding a second Orders yields the alias Orders1 via
                    // CreateUniqueAlias, and a source with no derivable alias gets t, or t1 if t
                    // is taken.
                    string sourceName = identAlias != null ? (fromSource.MetadataObject != null && !String.IsNullOrEmpty(fromSource.MetadataObject.AltName) ? fromSource.MetadataObject.AltName : identAlias.Token) : "t";
                    AstTokenIdentifier uniqueAlias = CreateUniqueAlias(sourceName);

                    if (fromSource.Alias != null) {
                        fromSource.Alias.Dispose();
                        fromSource.Alias = null;
                    }
                    fromSource.Alias = new SQLAliasObjectAlias(SQLContext);
                    fromSource.Alias.Alias = uniqueAlias;
                }

                try {
                    bool cancel = false;

                    // Handlers receive the source and position and can set cancel. The preparation
                    // is repeated afterward, so any change a handler made to the source is
                    // prepared too.
                    QueryBuilder.FireAddObjectEvent(fromSource, pos, ref cancel);

                    if (!cancel) {
                        cteList = new ArrayList();
                        fromList = new ArrayList();
                        fromSource.RestoreColumnPrefixRecursive(true);
                        GatherPrepareAndFixupContext(cteList, fromList, false);
                        fromSource.PrepareAndFixupRecursive(cteList, fromList, true);
                    }

                    if (cancel)
                        return null;

                    using (new UpdateRegion(FromClause)) {
                        // The data source class is chosen by the caller and created by reflection.
                        // Its constructor must accept (owner group, group, query builder), which
                        // here are both the FROM clause and the builder.
                        DataSource ds = (DataSource)Activator.CreateInstance(datasourceClass, new object[] { FromClause, FromClause, QueryBuilder });
                        ds.LoadFromAST(fromSource);
                        // Clearing the local means the finally block's Helpers.Free no longer
                        // reaches the tree now held by ds.
                        fromSource = null; // ownership was transferred to ds

                        if (pos.IsEmpty) {
                            ds.Left = 0;
                            ds.Top = 0;
                        }
                        else {
                            // pos is in screen coordinates. If either converted coordinate is
                            // negative, both are reset, so (-5, 40) becomes (0, 0).
                            Point localPos = DesignPane.GetControl().PointToClient(pos);
                            if (localPos.X < 0 || localPos.Y < 0)
                                localPos = new Point(0, 0);
                            ds.Left = localPos.X;
                            ds.Top = localPos.Y;
                        }
                        // Controls are created only if this branch already shows its controls.
                        // Otherwise they are created later with the rest.
                        if (ControlsCreated && ds.CanCreateControls())
                            ds.CreateControls();

                        QueryBuilder.FireDatasourceAddedEvent(ds);
                        return ds;
                    }
                }
                finally {
                    Helpers.Free(ref fromSource);
                }
            }
            finally {
                Helpers.Free(ref identAlias);
            }
        }
        /// <summary>
        /// Parses the text as an identifier and disposes the token after the check.
        /// </summary>
        public bool IsUniqueAlias(string alias) {
            using (AstTokenIdentifier identAlias = SQLContext.ParseIdentifierQuoteIfNeed(alias))
                return IsUniqueAlias(identAlias);
        }
        /// <summary>
        /// An empty FROM makes any alias unique. Otherwise the alias clashes with another source's
        /// alias, with the name derived by GetFromSourceAlias, or with a metadata AltName.
        /// Comparison is case-insensitive under the invariant culture, so orders clashes with
        /// Orders.
        /// </summary>
        public bool IsUniqueAlias(AstTokenIdentifier alias) {
            DataSourceGroup grp = FromClause;
            if (grp == null || grp.Count <= 0)
                return true;

            ArrayList dss = new ArrayList();
            grp.GetDatasourceByClass(typeof(DataSource), dss);
            for (int i = 0; i < dss.Count; i++) {
                DataSource ds = (DataSource)dss[i];
                using (AstTokenIdentifier dsAlias = GetFromSourceAlias(ds.DataSourceAST)) {
                    if (dsAlias != null && string.Compare(alias.Token, dsAlias.Token, StringComparison.InvariantCultureIgnoreCase) == 0)
                        return false;
                }
                if (ds.MetadataObject != null && !string.IsNullOrEmpty(ds.MetadataObject.AltName) && String.Compare(alias.Token, ds.MetadataObject.AltName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the token text; the token itself is disposed before returning.
        /// </summary>
        public string CreateUniqueAliasStr(string prefix) {
            using (AstTokenIdentifier alias = CreateUniqueAlias(prefix))
                return alias.Token;
        }
        /// <summary>
        /// Tries the prefix itself first, then appends 1, 2, 3 and so on. An underscore is inserted
        /// when the prefix ends in a digit, so the results stay distinct from other numbered names.
        /// Examples: Orders gives Orders, Orders1, Orders2, and t1 gives t1, t1_1, t1_2. The caller
        /// owns and disposes the returned token.
        /// </summary>
        public AstTokenIdentifier CreateUniqueAlias(string prefix) {
            AstTokenIdentifier alias = new AstTokenIdentifier(SQLContext);

            int prefixLength = prefix.Length;
            bool prefixEndsWithNumber = prefixLength > 0 && char.IsDigit(prefix[prefixLength - 1]);

            for (int count = 0; count < int.MaxValue; count++) {
                string newAlias = prefix;
                if (count > 0)
                    newAlias = newAlias + (prefixEndsWithNumber ? "_" : string.Empty) + count.ToString();
                alias.Token = newAlias;
                if (IsUniqueAlias(alias))
                    return alias;
            }

            return alias;
        }

        public DataSource AddStoredProc(string name, string alias) {
            return AddStoredProcAt(name, new Point(0, 0), alias);
        }

        public DataSource AddStoredProc(SQLQualifiedName name, AstTokenIdentifier alias) {
            return AddStoredProcAt(name, new Point(0, 0), alias);
        }

        /// <summary>
        /// A name that does not parse raises bad object name. The alias token is freed after the
        /// call, because the inner overload only reads its SQL text.
        /// </summary>
        public DataSource AddStoredProcAt(string name, Point pos, string alias) {
            using (SQLQualifiedName qualifiedName = SQLContext.ParseQualifiedNameQuoteIfNeed(name)) {
                if (qualifiedName == null)
                    throw new QueryBuilderException(Helpers.Localizer.GetString("strBadObjectName", Constants.strBadObjectName));

                AstTokenIdentifier aliasName = (string.IsNullOrEmpty(alias)) ? null : SQLContext.ParseIdentifierQuoteIfNeed(alias);
                try {
                    return AddStoredProcAt(qualifiedName, pos, aliasName);
                } finally {
                    Helpers.Free(ref aliasName);
                }
            }
        }

        /// <summary>
        /// The host handler can supply parameters, rewrite the alias or cancel. Unlike the metadata
        /// path, an empty parameter string also opens ProcParamsForm. The result is wrapped by the
        /// syntax provider and added as a parsed expression. Cancel or a dialog closed without OK
        /// returns null.
        /// </summary>
        public DataSource AddStoredProcAt(SQLQualifiedName name, Point pos, AstTokenIdentifier alias) {
            string params_ = null;
            string aliasName = null;
            if (alias != null)
                aliasName = alias.GetSQL(SQLContext.SQLBuilderExpression);
            bool cancel = false;

            QueryBuilder.FireGetProcedureParametersEvent(name.QualifiedName, ref params_, ref aliasName, ref cancel);
            if (cancel)
                return null;

            if (!String.IsNullOrEmpty(params_)) {
                string s = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(name.QualifiedName + "(" + params_ + ")");
                return AddFromExpression(s, aliasName);
            }

            using (ProcParamsForm paramsForm = new ProcParamsForm()) {
                if (paramsForm.ShowDialog(name.QualifiedName) == DialogResult.OK) {
                    string s = SQLContext.SyntaxProvider.CreateWrapperForStoredProc(paramsForm.ResultExpression);
                    return AddFromExpression(s, aliasName);
                }

                return null;
            }
        }
        /// <summary>
        /// The update region groups the add and the automatic links into one refresh. Foreign-key
        /// links come first. Identical-name links follow only when the behavior option is on, and
        /// the cast holds because named objects are created as DataSourceObject.
        /// </summary>
        public DataSource AddObjectWithFK(string name, string alias) {
            using (new UpdateRegion(this)) {
                DataSource result = AddObject(name, alias);
                AddFKLinksForObject(result);
                if (QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames) {
                    AddIdenticalFieldsLinksForObject((DataSourceObject)result);
                }
                return result;
            }
        }

        public DataSource AddObjectWithFK(SQLQualifiedName name, AstTokenIdentifier alias) {
            using (new UpdateRegion(this)) {
                DataSource result = AddObject(name, alias);
                AddFKLinksForObject(result);
                if (QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames) {
                    AddIdenticalFieldsLinksForObject((DataSourceObject)result);
                }
                return result;
            }
        }

        public DataSource AddObjectWithFKAt(string name, Point pos, string alias) {
            DataSource result;
            using (new UpdateRegion(this)) {
                result = AddObjectAt(name, pos, alias);
                AddFKLinksForObject(result);
                if (QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames) {
                    AddIdenticalFieldsLinksForObject((DataSourceObject)result);
                }
            }
            return result;
        }

        public DataSource AddObjectWithFKAt(SQLQualifiedName name, Point pos, AstTokenIdentifier alias) {
            using (new UpdateRegion(this)) {
                DataSource result = AddObjectAt(name, pos, alias);
                AddFKLinksForObject(result);
                if (QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames) {
                    AddIdenticalFieldsLinksForObject((DataSourceObject)result);
                }
                return result;
            }
        }

        /// <summary>
        /// Parses the text as a FROM source and throws when it does not parse. An empty alias
        /// becomes null, so the helper derives one.
        /// </summary>
        public DataSource AddFromExpression(string expression, string alias) {
            return AddFromExpressionAt(expression, new Point(0, 0), alias);
        }
        public DataSource AddFromExpressionAt(string expression, Point pos, string alias) {
            SQLFromSource fromSource = SQLContext.ParseDatasource(expression);
            if (fromSource == null)
                throw new QueryBuilderException(Helpers.Localizer.GetString("strBadFromObjectExpression", Constants.strBadFromObjectExpression));

            AstTokenIdentifier ident = string.IsNullOrEmpty(alias) ? null : SQLContext.ParseIdentifierQuoteIfNeed(alias);
            return AddFromExpressionAt(fromSource, pos, ident);
        }
        public DataSource AddFromExpression(SQLFromSource fromSource, AstTokenIdentifier alias) {
            return AddFromExpressionAt(fromSource, new Point(0, 0), alias);
        }
        /// <summary>
        /// Returns null silently without a builder or syntax provider. The alias is cloned onto the
        /// source, so the caller keeps its token. The data source class follows the AST type: an
        /// object gives DataSourceObject, a subquery gives DataSourceQuery, and anything else gives
        /// a plain DataSource.
        /// </summary>
        public DataSource AddFromExpressionAt(SQLFromSource fromSource, Point pos, AstTokenIdentifier alias) {
            if (QueryBuilder == null || QueryBuilder.SyntaxProvider == null)
                return null;

            if (alias != null) {
                if (fromSource.Alias == null)
                    fromSource.Alias = new SQLAliasObjectAlias(SQLContext);
                fromSource.Alias.Alias = alias.Clone(SQLContext);
            }

            if (fromSource is SQLFromObject) {
                return AddDatasourceHelper(fromSource, pos, typeof(DataSourceObject));
            }
            else if (fromSource is SQLFromQuery) {
                return AddDatasourceHelper(fromSource, pos, typeof(DataSourceQuery));
            }

            return AddDatasourceHelper(fromSource, pos, typeof(DataSource));
        }
        #endregion

        /// <summary>
        /// For each foreign key of the new object that references the old object (reference
        /// equality), key columns are paired by position, up to the shorter list. Despite their
        /// names, newField holds the referenced column on oldDataSource and oldField holds the key
        /// column on newDataSource. For example, with old Customers and new Orders, the key
        /// Orders.CustomerId referencing Customers.Id yields a link Customers.Id =
        /// Orders.CustomerId. Returns how many links were made; a cancelled pair is skipped.
        /// </summary>
        private int AddObjectWithFK(DataSource oldDataSource, DataSource newDataSource) {
            MetadataObject newMe = newDataSource.MetadataObject;
            MetadataObject oldMe = oldDataSource.MetadataObject;

            if (oldMe == null || newMe == null)
                return 0;

            int result = 0;

            foreach (MetadataForeignKey fk in newMe.Items.ForeignKeys) {
                if (fk.ReferencedObject != oldMe)
                    continue;

                for (int count = 0; count < Math.Min(fk.Fields.Count, fk.ReferencedFields.Count); count++) {
                    bool cancel = false;
                    MetadataField newField = oldDataSource.Metadata.Fields.FindItem(fk.ReferencedFields[count]);
                    MetadataField oldField = newDataSource.Metadata.Fields.FindItem(fk.Fields[count]);

                    if (QueryBuilder.BehaviorOptions.NotifyOnLinksCreatedAutomatically)
                        QueryBuilder.FireLinkCreatingEvent(oldDataSource, newField, newDataSource, oldField, null, ref cancel);

                    if (cancel)
                        continue;

                    using (SQLQualifiedName oldFieldName = newField.GetSQLQualifiedName())
                    using (SQLQualifiedName newFieldName = oldField.GetSQLQualifiedName()) {
                        Link link = AddLink(oldDataSource, oldFieldName, newDataSource, newFieldName);
                        if (QueryBuilder.BehaviorOptions.NotifyOnLinksCreatedAutomatically)
                            QueryBuilder.FireLinkCreatedEvent(link);
                        result++;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Runs in two passes. The first pass links the new source to each other object source
        /// through the new object's foreign keys. A source that gained a link is nulled out, so the
        /// second pass, which tries the other source's foreign keys toward the new one, skips it. A
        /// pair is therefore joined in one direction at most. The search uses the data source's own
        /// query FROM clause.
        /// </summary>
        public int AddFKLinksForObject(DataSource datasource) {
            if (QueryBuilder == null)
                return 0;

            using (new UpdateRegion(datasource)) {
                int result = 0;
                ArrayList datasources = new ArrayList();
                datasource.Query.FromClause.GetDatasourceByClass(typeof(DataSourceObject), datasources);
                datasources.Remove(datasource);
                for (int i = 0; i < datasources.Count; i++) {
                    DataSourceObject source = (DataSourceObject)datasources[i];
                    int links = AddObjectWithFK(source, datasource);
                    result += links;
                    if (links > 0)
                        datasources[i] = null;
                }
                for (int i = 0; i < datasources.Count; i++) {
                    DataSourceObject dataSource = (DataSourceObject)datasources[i];
                    if (dataSource != null)
                        result += AddObjectWithFK(datasource, dataSource);
                }
                return result;
            }
        }

        /// <summary>
        /// Pairs each left field with the right field of the same name. The pair is skipped when a
        /// link already exists in either direction, or when a notified handler cancels it. For
        /// example, two sources that both have Id get left.Id = right.Id. Returns the number of
        /// links added.
        /// </summary>
        private int AddObjectWithIdenticalFields(DataSource leftDataSource, DataSource rightDataSource) {
            int result = 0;
            MetadataList rightMetadata = rightDataSource.Metadata;

            foreach (MetadataField leftField in leftDataSource.Metadata.Fields) {
                MetadataField rightField = rightMetadata.FindItem<MetadataField>(leftField.Name);
                if (rightField == null)
                    continue;

                Link link = FindLink(leftDataSource, leftField.Name, rightDataSource, rightField.Name) ?? FindLink(rightDataSource, rightField.Name, leftDataSource, leftField.Name);
                if (link != null)
                    continue;

                bool cancel = false;
                if (QueryBuilder.BehaviorOptions.NotifyOnLinksCreatedAutomatically)
                    QueryBuilder.FireLinkCreatingEvent(leftDataSource, leftField, rightDataSource, rightField, null, ref cancel);

                if (cancel)
                    continue;

                link = AddLink(leftDataSource, leftField.Name, rightDataSource, rightField.Name);
                if (QueryBuilder.BehaviorOptions.NotifyOnLinksCreatedAutomatically)
                    QueryBuilder.FireLinkCreatedEvent(link);
                result++;
            }

            return result;
        }

        /// <summary>
        /// Follows synonym references for at most 20 steps and stops at a non-synonym or a missing
        /// reference. For example, synonym S1 pointing to S2, which points to table T, resolves to
        /// T. A longer or cyclic chain returns whatever object was reached at step 20.
        /// </summary>
        private static MetadataObject ResolveObjectOrSynonym(DataSource dataSource) {
            MetadataObject meta = dataSource.MetadataObject;
            for (int count = 20; count > 0 && meta != null && meta.Type == MetadataType.Synonym && meta.ReferencedObject != null; count--) {
                meta = meta.ReferencedObject;
            }

            return meta;
        }

        /// <summary>
        /// Other sources that resolve to the same underlying object are skipped, so adding a second
        /// copy of a table does not join every column to the first copy. When the new source has no
        /// metadata, nothing is skipped.
        /// </summary>
        public int AddIdenticalFieldsLinksForObject(DataSource dataSource) {
            int retVal = 0;
            if (QueryBuilder == null)
                return retVal;

            MetadataObject newMe = ResolveObjectOrSynonym(dataSource);

            using (new UpdateRegion(dataSource)) {
                ArrayList datasources = new ArrayList();
                dataSource.Query.FromClause.GetDatasourceByClass(typeof(DataSource), datasources);
                datasources.Remove(dataSource);

                foreach (DataSource src in datasources) {
                    if (newMe != null && newMe == ResolveObjectOrSynonym(src))
                        continue;

                    retVal += AddObjectWithIdenticalFields(src, dataSource);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds a column reference bound to the data source. If the name matches a metadata
        /// field, the name is replaced by the field's stored name, with case kept according to the
        /// provider's identifier case sensitivity, and the field is attached. An unmatched name
        /// (index -1) is kept as given.
        /// </summary>
        private SQLExpressionColumn CreateSQLExpressionColumn(DataSource dataSource, SQLQualifiedName fullName) {
            SQLExpressionColumn result = new SQLExpressionColumn(SQLContext);

            result.Column = new SQLObjectColumn(SQLContext);
            result.Column.Assign(fullName);
            result.Column.Datasource = dataSource.FromSource;

            if (result.Column.Datasource != null) {
                int index = SQLContext.SyntaxProvider.FindFieldInMetadata(result.Column, result.Column.Datasource.Metadata);
                if (index != -1) {
                    MetadataField mf = (MetadataField)result.Column.Datasource.Metadata[index];
                    result.Column.Clear();
                    result.Column.AddName(mf.Name, SQLContext.SyntaxProvider.IdentCaseSens != 0);
                    result.Column.MetadataField = mf;
                }
            }
            return result;
        }

        /// <summary>
        /// Overloads without a place choose FROM when UseANSIJoins is true and WHERE otherwise.
        /// </summary>
        public Link AddLink(DataSource leftDatasource, string leftField, DataSource rightDatasource, string rightField) {
            return AddLink(leftDatasource, leftField, rightDatasource, rightField, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }
        /// <summary>
        /// Each side is parsed separately, and the error names the exact text that failed to parse.
        /// </summary>
        public Link AddLink(DataSource leftDatasource, string leftField, DataSource rightDatasource, string rightField, LinkPlace place) {
            SQLQualifiedName parsedLeft = SQLContext.ParseQualifiedNameQuoteIfNeed(leftField);
            if (parsedLeft == null)
                throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("strBadFieldName", Constants.strBadFieldName), leftField));

            SQLQualifiedName parsedRight = SQLContext.ParseQualifiedNameQuoteIfNeed(rightField);
            if (parsedRight == null)
                throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("strBadFieldName", Constants.strBadFieldName), rightField));

            return AddLink(leftDatasource, parsedLeft, rightDatasource, parsedRight, place);
        }

        public Link AddLink(DataSource leftDatasource, SQLQualifiedName leftField, DataSource rightDatasource, SQLQualifiedName rightField) {
            return AddLink(leftDatasource, leftField, rightDatasource, rightField, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }

        /// <summary>
        /// Builds the condition left = right from two bound column references.
        /// </summary>
        public Link AddLink(DataSource leftDatasource, SQLQualifiedName leftField, DataSource rightDatasource, SQLQualifiedName rightField, LinkPlace place) {
            SQLExpressionOperatorBinary cond = new SQLExpressionOperatorBinary(SQLContext, "=");
            cond.LExpression = CreateSQLExpressionColumn(leftDatasource, leftField);
            cond.RExpression = CreateSQLExpressionColumn(rightDatasource, rightField);

            return AddLink(leftDatasource, rightDatasource, cond, place);
        }

        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, string expression) {
            return AddLink(leftDatasource, rightDatasource, expression, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }

        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, string expression, LinkPlace place) {
            using (new UpdateRegion(this)) {
                SQLExpressionItem expressionNode = SQLContext.ParseLogicalExpression(expression, true);
                return AddLink(leftDatasource, rightDatasource, expressionNode, place);
            }
        }

        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, SQLExpressionItem parsedExpression) {
            return AddLink(leftDatasource, rightDatasource, parsedExpression, UseANSIJoins() ? LinkPlace.From : LinkPlace.Where);
        }

        /// <summary>
        /// Final overload for every link. The context is gathered with this branch's FROM sources
        /// included, because the condition refers to sources of this very query. After the link is
        /// added, its control is created if controls are shown, realigned, and the parent is
        /// invalidated to repaint.
        /// </summary>
        public Link AddLink(DataSource leftDatasource, DataSource rightDatasource, SQLExpressionItem parsedExpression, LinkPlace place) {
            ArrayList cteList = new ArrayList();
            ArrayList fromList = new ArrayList();
            parsedExpression.RestoreColumnPrefixRecursive(true);
            GatherPrepareAndFixupContext(cteList, fromList, true);
            parsedExpression.PrepareAndFixupRecursive(cteList, fromList, true);

            Link result = FromClause.AddLinkAST(leftDatasource, rightDatasource, null, parsedExpression, place, true);
            if (ControlsCreated && result.CanCreateControls())
                result.CreateControls();

            if (result.LinkControl != null) {
                result.LinkControl.ReAlign();
                if (result.LinkControl.Parent != null)
                    result.LinkControl.Parent.Invalidate();
            }
            return result;
        }

        /// <summary>
        /// Takes ownership of subQuery as AstQuery. Each clause is handed to a holder, then nulled
        /// in AstQuery so it is not kept twice. FROM loads before the select list, so the select
        /// list can resolve against existing data sources. Joins load after that. When enabled,
        /// LoadWhereJoins removes join predicates from WHERE and returns the rest, so they become
        /// links rather than criteria.
        /// </summary>
        public void LoadFromAST(SQLSubQuerySelectExpression subQuery) {
            base.LoadFromAST(subQuery);
            AstQuery = subQuery;

            using (new UpdateRegion(this)) {
                if (AstQuery.From != null) {
                    this.fromClause.LoadFromAST(AstQuery.From);
                    AstQuery.From = null;
                    queryColumnList.LoadQueryColumnListFromAST(AstQuery.SelectItems);
                    queryColumnList.StartConditionsLoading();
                    AstQuery.SelectItems = null;
                    this.fromClause.LoadJoins();
                    if (SQLContext.SyntaxProvider != null && QueryBuilder.BehaviorOptions.LoadJoinsFromWhereClause) {
                        AstQuery.Where = this.fromClause.LoadWhereJoins(AstQuery.Where);
                    }
                }
                else {
                    queryColumnList.LoadQueryColumnListFromAST(AstQuery.SelectItems);
                    queryColumnList.StartConditionsLoading();
                    AstQuery.SelectItems = null;
                }

                // GROUP BY is passed even when null, unlike WHERE and HAVING, which are loaded
                // only when present.
                queryColumnList.LoadGroupByListFromAST(AstQuery.GroupBy);
                AstQuery.GroupBy = null;

                if (AstQuery.Where != null) {
                    queryColumnList.LoadConditionFromAST(AstQuery.Where, ConditionType.Where);
                    AstQuery.Where = null;
                }
                if (AstQuery.Having != null) {
                    queryColumnList.LoadConditionFromAST(AstQuery.Having, ConditionType.Having);
                    AstQuery.Having = null;
                }
                // FinalizeLoading closes the condition load begun by StartConditionsLoading, and
                // listeners are notified only after the whole branch is loaded.
                queryColumnList.FinalizeLoading();
                NotifySQLUpdated();
            }
        }


        /// <summary>
        /// Move backward is enabled when the branch is nested, since it can leave its group, or
        /// when it is not first. Move forward is enabled when it is nested or not last. Union
        /// management items follow a separator.
        /// </summary>
        public override ICustomContextMenu GetPopupMenu() {
            ICustomContextMenu menu = ControlFactory.GetCustomContextMenu();

            bool enabled = ParentQuery.ParentQuery != null || ParentQuery.IndexOf(this) > 0;
            menu.AddItem(Helpers.Localizer.GetString("strMoveBackwards", Constants.strMoveBackward), new EventHandler(MoveLeftEvent), false, enabled, null, null);
            enabled = ParentQuery.ParentQuery != null || ParentQuery.IndexOf(this) < ParentQuery.Count - 1;
            menu.AddItem(Helpers.Localizer.GetString("strMoveForward", Constants.strMoveForward), new EventHandler(MoveRightEvent), false, enabled, null, null);
            menu.AddSeparator();

            CreateUnionPopupMenu(menu);

            return menu;
        }

        /// <summary>
        /// Builds the design-area menu. Add object depends on the form option. Derived-table
        /// support is checked differently for a main query and a subquery. The CTE submenu appears
        /// only with CTE support. The union items sit in a submenu. Edit depends on the provider
        /// having a properties form for this branch.
        /// </summary>
        public ICustomContextMenu GetPopupMenuWA() {
            ICustomContextMenu menu = ControlFactory.GetCustomContextMenu();

            if (QueryBuilder.AddObjectFormOptions.FormEnabled) {
                menu.AddItem(Helpers.Localizer.GetString("strAddObject", Constants.strAddObject), new EventHandler(AddObjectEvent), false, true, null, null);
            }

            bool enabled = QueryBuilder.SyntaxProvider != null ? (RootQuery.IsMainQuery ? QueryBuilder.SyntaxProvider.IsSupportDerivedTables() : QueryBuilder.SyntaxProvider.IsSupportSubQueryDerivedTables()) : false;
            menu.AddItem(Helpers.Localizer.GetString("strAddSubQuery", Constants.strAddSubQuery), new EventHandler(AddSubQueryEvent), false, enabled, null, null);

            enabled = SQLContext.SyntaxProvider != null ? SQLContext.SyntaxProvider.IsSupportCTE() : false;
            if (enabled) {
                ICustomSubMenu subMenu = menu.AddSubMenu(Helpers.Localizer.GetString("strAddCTE", Constants.strAddCTE));

                subMenu.AddItem(Helpers.Localizer.GetString("strAddCTE", Constants.strAddNewCTE), new EventHandler(AddNewCTEEvent), false, true, null, null);

                // The WITH clause is read from the main query. Inside a CTE, only CTEs up to its
                // own index are listed, and its own name is dropped when recursion is unsupported
                // or this is the CTE's first select. With WITH a, b, c and editing b, the list is
                // a and b, or only a.
                SQLWithClause withClause = QueryBuilder.Query.SubQueryAST.WithClause;
                if (withClause != null) {
                    int maxClauseIndex = withClause.Count - 1;
                    if (RootQuery.IsSubQueryCTE()) {
                        maxClauseIndex = RootQuery.GetSubQueryCTEIndex();
                        if (!SQLContext.SyntaxProvider.IsSupportRecursiveCTE() || this == RootQuery.FirstSelect()) {
                            maxClauseIndex--;
                        }
                    }

                    for (int i = 0; i <= maxClauseIndex; i++) {
                        SQLWithClauseItem item = (SQLWithClauseItem)withClause[i];
                        string text = item.Name.GetSQL(SQLContext.SQLBuilderExpression);
                        // The WITH item is stored as the menu item Tag, where AddExistingCTEEvent
                        // reads it back.
                        subMenu.AddItem(text, new EventHandler(AddExistingCTEEvent), false, true, null, item);
                    }
                }
            }

            ICustomSubMenu manageSubQuerySubMenu = menu.AddSubMenu(Helpers.Localizer.GetString("strUnionSubMenu", Constants.strUnionSubMenu));
            CreateUnionPopupMenu(manageSubQuerySubMenu);

            enabled = QueryBuilder.SyntaxProvider != null ? QueryBuilder.SyntaxProvider.GetEditPropsFormClass(this) != null : false;

            menu.AddSeparator();
            menu.AddItem(Helpers.Localizer.GetString("strEdit", Constants.strEdit), new EventHandler(OnEditPropsEvent), false, enabled, null, null);

            return menu;
        }

        /// <summary>
        /// Walks backward and inserts at the front, which flattens nested groups while keeping
        /// their order and places them before existing entries. For example, existing [X] and group
        /// [A, [B, C], D] give [A, B, C, D, X].
        /// </summary>
        private void GetChildDataSources(IList dssl, DataSourceGroup group) {
            for (int i = group.Count - 1; i >= 0; i--) {
                DataSourceBase dsb = group[i];
                if (dsb is DataSourceGroup)
                    GetChildDataSources(dssl, (DataSourceGroup)dsb);
                else
                    dssl.Insert(0, dsb.FromSource);
            }
        }

        /// <summary>
        /// This branch's FROM sources are prepended only when requested. The base is always called
        /// with true, whatever flag this call received.
        /// </summary>
        public override void GatherPrepareAndFixupContext(IList cteList, IList fromSourceList, bool inclParentQueryFromSources) {
            // insert list of datasources from current query's From-clause
            if (inclParentQueryFromSources && FromClause != null) {
                GetChildDataSources(fromSourceList, FromClause);
            }

            base.GatherPrepareAndFixupContext(cteList, fromSourceList, true);
        }

        /// <summary>
        /// These clause getters read the cached ResultASTInternal and return an empty string when
        /// it or the clause is absent.
        /// </summary>
        public string GetSelectListString(SQLBuilder sqlBuilder) {
            if (ResultASTInternal == null)
                return string.Empty;

            SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)ResultASTInternal;
            if (expr.SelectItems == null)
                return string.Empty;

            return expr.SelectItems.GetSQL(sqlBuilder);
        }
        public string GetFromClauseString(SQLBuilder sqlBuilder) {
            if (ResultASTInternal == null)
                return string.Empty;

            SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)ResultASTInternal;
            if (expr.From == null)
                return string.Empty;

            return expr.From.GetSQL(sqlBuilder);
        }
        public string GetWhereClauseString(SQLBuilder sqlBuilder) {
            if (ResultASTInternal == null)
                return string.Empty;

            SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)ResultASTInternal;
            if (expr.Where == null)
                return string.Empty;

            return expr.Where.GetSQL(sqlBuilder);
        }

        public string GetHavingClauseString(SQLBuilder sqlBuilder) {
            if (ResultASTInternal == null)
                return string.Empty;

            SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)ResultASTInternal;
            if (expr.Having == null)
                return string.Empty;

            return expr.Having.GetSQL(sqlBuilder);
        }

        public string GetGroupByClauseString(SQLBuilder sqlBuilder) {
            if (ResultASTInternal == null)
                return string.Empty;

            SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)ResultASTInternal;
            if (expr.GroupBy == null)
                return string.Empty;

            return expr.GroupBy.GetSQL(sqlBuilder);
        }

        /// <summary>
        /// The ORDER BY tree is built only for rendering and is disposed even if rendering throws.
        /// </summary>
        public string GetOrderByClauseString(SQLBuilder sqlBuilder) {
            SQLOrderByClause orderByClause = queryColumnList.GetOrderByClause();

            AstNode ast = orderByClause;
            if (ast == null)
                return string.Empty;

            try {
                return ast.GetSQL(sqlBuilder);
            } finally {
                ast.Dispose();
            }
        }

        /// <summary>
        /// Creates a CTE with a unique name. Inside a CTE it is inserted at that CTE's index;
        /// otherwise it is appended to the main WITH clause. A reference to it is then added to
        /// this branch. If the name already clashes as an alias, a unique alias derived from its
        /// SQL text is used, for example cte becomes cte1, and that token is disposed afterward.
        /// </summary>
        protected void AddNewCTEEvent(object sender, System.EventArgs e) {
            SubQuery sqe = QueryBuilder.Query;

            using (SQLQualifiedName qualifiedName = new SQLQualifiedName(SQLContext)) {
                AstTokenIdentifier newCteName = QueryBuilder.CreateUniqueSubQueryName();
                qualifiedName.Add(newCteName);
                if (RootQuery.IsSubQueryCTE()) {
                    int currentCTEIndex = RootQuery.GetSubQueryCTEIndex();
                    sqe.InsertNewCTE(currentCTEIndex, null, newCteName);
                }
                else {
                    sqe.AddNewCTE(null, newCteName);// we are in main query
                }

                if (IsUniqueAlias(newCteName)) {
                    AddObject(qualifiedName);
                } else {
                    string alias1 = newCteName.GetSQL(SQLContext.SQLBuilderExpression);
                    AstTokenIdentifier alias2 = CreateUniqueAlias(alias1);
                    try {
                        AddObject(qualifiedName, alias2);
                    } finally {
                        alias2.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The CTE name is cloned into the qualified name, so the WITH item keeps its own token. A
        /// clashing name gets a unique alias, and the visible subqueries are refreshed afterward.
        /// </summary>
        protected void AddExistingCTEEvent(object sender, System.EventArgs e) {
            SQLWithClauseItem item = (SQLWithClauseItem)((ICustomMenuItem)sender).Tag;
            AstTokenIdentifier cteIdentifier = item.Name;
            using (SQLQualifiedName qualifiedName = new SQLQualifiedName(SQLContext)) {
                qualifiedName.Add(cteIdentifier.Clone(SQLContext));
                if (IsUniqueAlias(cteIdentifier)) {
                    AddObject(qualifiedName);
                } else {
                    string alias1 = item.Name.GetSQL(SQLContext.SQLBuilderExpression);
                    AstTokenIdentifier alias2 = CreateUniqueAlias(alias1);

                    try {
                        AddObject(qualifiedName, alias2);
                    } finally {
                        alias2.Dispose();
                    }
                }

                QueryBuilder.UpdateVisibleSubQueries();
            }
        }

        /// <summary>
        /// Matches data sources by metadata object reference, not by name. Nested groups are
        /// searched through GetDatasourceByClass.
        /// </summary>
        public List<DataSource> FindDatasources(MetadataObject metadataObject) {
            List<DataSource> retVal = new List<DataSource>();
            ArrayList dss = new ArrayList();
            DataSourceGroup group = FromClause;

            group.GetDatasourceByClass(typeof(DataSource), dss);

            for (int i = 0; i < dss.Count; i++) {
                if (((DataSource)dss[i]).MetadataObject != metadataObject)
                    continue;
                retVal.Add((DataSource)dss[i]);
            }

            return retVal;
        }

        /// <summary>
        /// Compares each source's database object name with the context's qualified-name equality.
        /// Every collected source is cast to DataSourceObject.
        /// </summary>
        public IList FindDatasources(SQLQualifiedName name) {
            List<DataSource> retVal = new List<DataSource>();
            ArrayList dss = new ArrayList();
            DataSourceGroup group = FromClause;

            group.GetDatasourceByClass(typeof(DataSource), dss);

            for (int i = 0; i < dss.Count; i++) {
                if (!SQLContext.IsQualifiedNamesEqual(((DataSourceObject)dss[i]).DatabaseObject, name))
                    continue;
                retVal.Add((DataSource)dss[i]);
            }

            return retVal;
        }
        public IList FindDatasources(string name) {

            using (SQLQualifiedName qualifiedName = SQLContext.ParseQualifiedNameQuoteIfNeed(name))
                return FindDatasources(qualifiedName);
        }

        /// <summary>
        /// Collects the metadata of every other source and asks JoinPathFinder for a chain to the
        /// given source. A chain shorter than three holds no intermediate objects, so nothing is
        /// added. For [T, M, B], only M is added, followed by its foreign-key links. The chain is
        /// cleared when done.
        /// </summary>
        public void AddLinkedObjectsFor(DataSource datasource) {
            MetadataObject baseObject = datasource.MetadataObject;
            if (baseObject == null)
                return;
            ICollection<MetadataObject> targetObjects = new Collection<MetadataObject>();
            ArrayList datasources = new ArrayList();

            FromClause.GetDatasourceByClass(typeof(DataSource), datasources);

            foreach (DataSource result2 in datasources) {
                if ((result2.MetadataObject == null) || (result2.MetadataObject == baseObject))
                    continue;

                targetObjects.Add(result2.MetadataObject);
            }
            if (targetObjects.Count == 0)
                return;

            IList<MetadataObject> chain = JoinPathFinder.FindJoinPath(SQLContext.MetadataContainer, targetObjects, baseObject);
            try {
                if ((chain == null) || (chain.Count < 3))
                    return;

                for (int i = 1; i < (chain.Count - 1); i++) {
                    MetadataObject metadataObject = chain[i];
                    DataSource newDatasource = AddObject(metadataObject);
                    AddFKLinksForObject(newDatasource);
                }
            } finally {
                if (chain != null) {
                    chain.Clear();
                }
            }
        }

        /// <summary>
        /// Reuses the first data source for the metadata object if one exists, otherwise adds one
        /// at the origin. It then adds the field to the column list and marks it selected, all
        /// within one update region.
        /// </summary>
        public QueryColumnListItem AddField(MetadataObject metadataObject, MetadataField field) {
            ArrayList datasources = new ArrayList();

            if (FromClause != null)
                FromClause.GetDatasourceByClass(typeof(DataSource), datasources);

            DataSource firstUnusedDataSource = null;
            for (int i = 0; i < datasources.Count; ++i) {
                if (((DataSource)datasources[i]).MetadataObject == metadataObject) {
                    firstUnusedDataSource = (DataSource)datasources[i];
                    break;
                }
            }

            using (new UpdateRegion(this)) {
                if (firstUnusedDataSource == null)
                    firstUnusedDataSource = AddObject(metadataObject);

                QueryColumnListItem qcli = queryColumnList.AddField(firstUnusedDataSource, field.Name);
                qcli.Select = true;

                return qcli;
            }
        }

        /// <summary>
        /// Despite the list's name, this collects every Link of the group and of all nested groups.
        /// </summary>
        private void GetPossibleDSs(DataSourceGroup grp, IList possibleDSs) {
            for (int link = 0; link < grp.LinkCount; link++) {
                possibleDSs.Add(grp.Links[link]);
            }

            for (int group = 0; group < grp.Count; group++) {
                DataSourceBase ds = grp.Items[group];
                if (ds is DataSourceGroup)
                    GetPossibleDSs((DataSourceGroup)ds, possibleDSs);
            }
        }

        /// <summary>
        /// Adds each FROM source that the AST references, skipping duplicates; a null AST adds
        /// nothing.
        /// </summary>
        private void RecurseList(AstNode ast, IList possibleDSs) {
            if (ast == null)
                return;
            ArrayList astFrom = new ArrayList();
            ast.GetReferencedDatasourcesRecursive(astFrom);
            for (int i4 = 0; i4 < astFrom.Count; i4++) {
                SQLFromSource fromSource = (SQLFromSource)astFrom[i4];
                if (possibleDSs.IndexOf(fromSource) == -1)
                    possibleDSs.Add(fromSource);
            }
        }

        /// <summary>
        /// Covers both the column expression and every condition in the row.
        /// </summary>
        private void RecurseList(QueryColumnListItem qcli, IList possibleDSs) {
            AstNode expr = qcli.expressionAst;
            RecurseList(expr, possibleDSs);
            for (int i = 0; i < qcli.ConditionCount; i++) {
                RecurseList(qcli.GetASTCondition(i), possibleDSs);
            }
        }

        /// <summary>
        /// Clears the output, then for each link touching curDS adds the link's other sources once
        /// each.
        /// </summary>
        private void RecurseList(DataSource curDS, IList links, IList otherDSsInLinks) {
            otherDSsInLinks.Clear();
            foreach (Link link in links) {
                if (link.ReferencedSources.IndexOf(curDS) == -1)
                    continue;
                for (int i = 0; i < link.ReferencedSources.Count; i++) {
                    DataSource ds = (DataSource)link.ReferencedSources[i];
                    if (ds != curDS && otherDSsInLinks.IndexOf(ds) == -1)
                        otherDSsInLinks.Add(ds);
                }
            }
        }
        /// <summary>
        /// Deletes FROM sources that the result does not need. Seeds are the sources referenced by
        /// column expressions or conditions. Step two adds everything reachable from a seed through
        /// links. Step three marks the unreached sources unused. Step four repeatedly removes
        /// non-seed sources left with one or no links to remaining sources. For example, seeds A
        /// and B with C linking them keep C, while D linked only to C goes. If E hangs off D, E
        /// goes first and D on the next pass.
        /// </summary>
        public void DeleteUnusedObjects() {
            ArrayList possibleDSs = new ArrayList();
            List<Link> allLink = new List<Link>();
            ArrayList allFroms = new ArrayList();

            List<DataSource> istahFromSrcsUseds = new List<DataSource>();
            List<DataSource> usedDatasources = new List<DataSource>();
            List<DataSource> newLinksToCurDS = new List<DataSource>();
            List<DataSource> notUsedDatasources = new List<DataSource>();

            DataSourceGroup grp = FromClause;

            grp.GetDatasourceByClass(typeof(DataSource), possibleDSs);
            grp = FromClause;
            GetPossibleDSs(grp, allLink);

            for (int i = 0; i < QueryColumnList.Count; i++) {
                QueryColumnListItem qcli = QueryColumnList[i];
                RecurseList(qcli, allFroms);
            }

            int found;

            // find all datasources which are in the tree
            for (int i2 = 0; i2 < possibleDSs.Count; i2++) {
                DataSource ds = (DataSource)possibleDSs[i2];
                if (allFroms.IndexOf(ds.FromSource) != -1)
                    istahFromSrcsUseds.Add(ds);
            }

            // initialize the list of datasources we found
            usedDatasources.Capacity = istahFromSrcsUseds.Count;
            for (int i3 = 0; i3 < istahFromSrcsUseds.Count; i3++) {
                usedDatasources.Add(istahFromSrcsUseds[i3]);
            }

            found = 1;
            while (found > 0) {
                found = 0;
                // Entries appended during this pass lie beyond the backward loop's start index, so
                // they are examined on the next outer pass; found keeps the outer loop going until
                // a pass adds nothing.
                for (int i4 = usedDatasources.Count - 1; i4 >= 0; i4--) {
                    DataSource curDS = usedDatasources[i4];

                    // find any links which have curDS in them
                    RecurseList(curDS, allLink, newLinksToCurDS);

                    for (int j = 0; j < newLinksToCurDS.Count; j++) {
                        if (usedDatasources.IndexOf(newLinksToCurDS[j]) == -1) {
                            found = 1;
                            usedDatasources.Add(newLinksToCurDS[j]);
                        }
                    }
                }
            }

            for (int j = possibleDSs.Count - 1; j >= 0; j--) {
                if (usedDatasources.IndexOf((DataSource)possibleDSs[j]) == -1) {
                    notUsedDatasources.Add((DataSource)possibleDSs[j]);
                    possibleDSs.RemoveAt(j);
                }
            }

            found = 1;
            int k;
            while (found == 1) {
                found = 0;

                k = possibleDSs.Count - 1;
                while (k >= 0) {
                    DataSource ds = (DataSource)possibleDSs[k];
                    // Seeds are never pruned, however few links they have.
                    if (istahFromSrcsUseds.IndexOf(ds) == -1) {
                        RecurseList(ds, allLink, newLinksToCurDS);
                        for (int l = 0; l < notUsedDatasources.Count; l++) {
                            newLinksToCurDS.Remove(notUsedDatasources[l]);
                        }
                        if (newLinksToCurDS.Count <= 1) {
                            found = 1;
                            notUsedDatasources.Add(ds);
                            possibleDSs.RemoveAt(k);
                        }
                    }
                    k--;
                }
            }

            // remove all notUsedDatasources
            if (notUsedDatasources.Count > 0) {
                // All deletions share one update region, so the designer refreshes once.
                using (new UpdateRegion(this)) {
                    for (int i = 0; i < notUsedDatasources.Count; i++) {
                        notUsedDatasources[i].Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Derives the name a source is known by. The order is: explicit alias, then the first part
        /// of the metadata object's qualified name built against its parent, then the CTE name,
        /// then the first part of the object's own name. It returns null when none apply. A
        /// returned token is new and the caller disposes it.
        /// </summary>
        private AstTokenIdentifier GetFromSourceAlias(SQLFromSource fromSource) {
            AstTokenIdentifier result = new AstTokenIdentifier(SQLContext);
            if (fromSource.Alias != null && fromSource.Alias.Alias != null) {
                result.Assign(fromSource.Alias.Alias);
            } else if (fromSource.MetadataObject != null) {
                using (SQLQualifiedName fullName = fromSource.MetadataObject.GetSQLQualifiedName(fromSource.MetadataObject.Parent))
                    result.Assign(fullName[0]);
            } else if ((fromSource is SQLFromObject) && ((SQLFromObject)fromSource).CTEObject != null && ((SQLFromObject)fromSource).CTEObject.Name != null) {
                result.Assign(((SQLFromObject)fromSource).CTEObject.Name);
            } else if ((fromSource is SQLFromObject) && !Helpers.IsQualifiedNameEmpty(((SQLFromObject)fromSource).Name)) {
                result.Assign(((SQLFromObject)fromSource).Name[0]);
            } else {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Decides the default link place. No provider means ANSI joins and no ANSI support means
        /// WHERE. An existing FROM link keeps ANSI joins. With providers answering
        /// IsSupportOracleJoins or IsSupportTransactSQLJoins, existing WHERE links keep WHERE
        /// style. Otherwise the CreateWhereJoinsByDefault option decides.
        /// </summary>
        public bool UseANSIJoins() {
            if (SQLContext.SyntaxProvider == null)
                return true;

            if (!SQLContext.SyntaxProvider.IsSupportANSIJoins())
                return false;

            if (HaveAnsiJoins())
                return true;

            if (SQLContext.SyntaxProvider.IsSupportOracleJoins() && HaveWhereJoins())
                return false;

            if (SQLContext.SyntaxProvider.IsSupportTransactSQLJoins() && HaveWhereJoins())
                return false;

            return !QueryBuilder.BehaviorOptions.CreateWhereJoinsByDefault;
        }
        /// <summary>
        /// Both scans include links in nested groups and stop at the first match.
        /// </summary>
        public bool HaveAnsiJoins() {
            List<Link> links = new List<Link>();
            FromClause.GetLinksRecursive(links);
            foreach (Link link in links)
                if (link.Place == LinkPlace.From)
                    return true;
            return false;
        }
        public bool HaveWhereJoins() {
            List<Link> links = new List<Link>();
            FromClause.GetLinksRecursive(links);
            foreach (Link link in links)
                if (link.Place == LinkPlace.Where)
                    return true;
            return false;
        }
        /// <summary>
        /// Removes the references to the source from the stripped AstQuery and returns the negation
        /// of RemoveReferencesToDatasource's result.
        /// </summary>
        protected override bool NotifyDatasourceDestroyingInternal(DataSource datasource) {
            return !AstQuery.RemoveReferencesToDatasource(datasource.FromSource);
        }
        protected override void NotifyDatasourceReplacedInternal(DataSource datasourceFrom, DataSource datasourceTo) {
            AstQuery.ReplaceReferencesToDatasourceRecursive(datasourceFrom.FromSource, datasourceTo.FromSource);
        }
        /// <summary>
        /// Returns the chain from the outermost group down to the item itself. A source in G2
        /// inside G1 gives [G1, G2, source].
        /// </summary>
        private List<DataSourceBase> GetParentsList(DataSourceBase curDsGroup) {
            List<DataSourceBase> parentDSGroups = new List<DataSourceBase>();

            while (curDsGroup != null) {
                parentDSGroups.Insert(0, curDsGroup);
                curDsGroup = curDsGroup.Group;
            }

            return parentDSGroups;
        }

        /// <summary>
        /// Drops the common ancestors and compares the two first differing ancestors inside their
        /// deepest shared group. The later of the two receives the links. For example, G1 holding
        /// [A, G2] with B in G2 gives G2. Both sources must be distinct and share at least the
        /// outermost group, or the indexing fails.
        /// </summary>
        public IList AddLinksFromExpression(DataSource leftDatasource, DataSource rightDatasource, SQLExpressionItem parsedExpression) {
            List<DataSourceBase> leftParents = GetParentsList(leftDatasource);
            List<DataSourceBase> rightParents = GetParentsList(rightDatasource);

            DataSourceGroup parentGroup = null;
            while (leftParents[0] == rightParents[0]) {
                parentGroup = (DataSourceGroup)leftParents[0];
                leftParents.RemoveAt(0);
                rightParents.RemoveAt(0);
            }

            DataSourceBase leftParentLevel1, rightParentLevel1;
            leftParentLevel1 = leftParents[0];
            rightParentLevel1 = rightParents[0];
            // When Rigth DSG's Level1 lower than Left DSG's Level1
            // Let Left link the Right
            int leftAtGroupIndex = parentGroup.IndexOf(leftParentLevel1);
            if (parentGroup.IndexOf(rightParentLevel1) > leftAtGroupIndex) {
                return rightParentLevel1.AddLinksFromExpression(parsedExpression);
            } else {
                return leftParentLevel1.AddLinksFromExpression(parsedExpression);
            }
        }

        /// <summary>
        /// The expression is prepared with the right data source's context, including its query's
        /// FROM sources, before the links are placed.
        /// </summary>
        public IList AddLinksFromExpression(DataSource leftDatasource, DataSource rightDatasource, string expression) {
            SQLExpressionItem expressionNode = SQLContext.ParseLogicalExpression(expression);
            if (expressionNode == null)
                throw new QueryBuilderException(string.Format(Helpers.Localizer.GetString("strBadExpression", Constants.strBadExpression), expression));

            ArrayList cteList = new ArrayList();
            ArrayList fromList = new ArrayList();
            rightDatasource.GatherPrepareAndFixupContext(cteList, fromList, true);

            expressionNode.PrepareAndFixupRecursive(cteList, fromList, true);

            return AddLinksFromExpression(leftDatasource, rightDatasource, expressionNode);
        }

        /// <summary>
        /// ORDER BY from the column list is attached only if the result AST has none. The text is
        /// rendered with the server builder, and the expression is freed afterward.
        /// </summary>
        private String DoGetSQL() {
            SQLSubQuerySelectExpression expr = ResultQueryAST;
            try {
                if (expr.OrderBy == null) {
                    expr.OrderBy = queryColumnList.GetOrderByClause();
                }
                return expr.GetSQL(SQLContext.SQLBuilderExpressionForServer);
            }
            finally {
                Helpers.Free(ref expr);
            }
        }
        /// <summary>
        /// Only a select expression can replace this branch; anything else throws. Extracting it
        /// detaches it from the parsed statement before the statement is disposed. It keeps this
        /// branch's union operator and ALL flag. The reload is skipped when the new text equals the
        /// current SQL.
        /// </summary>
        private void DoSetSQL(String sql) {
            using (SQLSubSelectStatement subQuery = SQLContext.ParseSubQuery(sql)) {
                if (subQuery[0] is SQLSubQuerySelectExpression) {
                    SQLSubQuerySelectExpression oldQueryAST = (SQLSubQuerySelectExpression)subQuery[0];
                    subQuery.Extract(0);

                    ArrayList cteList = new ArrayList();
                    ArrayList fromList = new ArrayList();
                    GatherPrepareAndFixupContext(cteList, fromList, false);
                    oldQueryAST.PrepareAndFixupRecursive(cteList, fromList, true);
                    oldQueryAST.UnionOperator = UnionOperator;
                    oldQueryAST.All = UnionAllFlag;

                    String sql1 = this.SQL;
                    String sql2 = oldQueryAST.GetSQL(SQLContext.SQLBuilderExpression);
                    if (sql1 != sql2) {
                        using (new UpdateRegion(this)) {
                            // A snapshot is taken before Clear and applied after the reload.
                            using (QueryTreeNode snapshot = QueryTreeBuilder.BuildSnapshot(this)) {
                                Clear();
                                LoadFromAST(oldQueryAST);
                                QueryTreeBuilder.ApplySnapshot(this, snapshot);
                            }
                            // A statement-level ORDER BY takes precedence over one attached to the
                            // select expression.
                            if (subQuery.OrderBy != null) {
                                queryColumnList.LoadOrderByListFromAST(subQuery.OrderBy);
                                subQuery.OrderBy = null;
                            }
                            else if (oldQueryAST.OrderBy != null) {
                                queryColumnList.LoadOrderByListFromAST(oldQueryAST.OrderBy);
                                oldQueryAST.OrderBy = null;
                            }
                            NotifySQLUpdatedRecursive();
                        }
                    }
                }
                else {
                    throw new QueryBuilderException(Helpers.Localizer.GetString("strSubQueryCannotBeParsed", Constants.strSubQueryCannotBeParsed));
                }
            }
        }
        /// <summary>
        /// Deletes FROM items from the end so the remaining indexes stay valid. It then reloads
        /// from an empty select expression with an empty FROM but the same union operator and ALL
        /// flag, which also empties the column list.
        /// </summary>
        public void Clear() {
            using (new UpdateRegion(this)) {
                for (int i = FromClause.Count - 1; i >= 0; --i) {
                    FromClause.Delete(i);
                }
                SQLSubQuerySelectExpression expr = new SQLSubQuerySelectExpression(SQLContext);
                expr.UnionOperator = AstQuery.UnionOperator;
                expr.All = AstQuery.All;
                expr.From = new SQLFromClause(SQLContext);
                LoadFromAST(expr);
                NotifySQLUpdatedRecursive();
            }
        }

        /// <summary>
        /// Wraps a data source in a new derived table whose FROM holds that source's AST without
        /// its join condition. The context comes from the original source. The position is
        /// converted to screen coordinates because AddDatasourceHelper converts it back, so a
        /// source at (120, 40) stays there. References move to the new table before the old source
        /// is disposed.
        /// </summary>
        public DataSourceQuery ConvertDatasourceToDerivedTable(DataSource dataSource) {
            using (new UpdateRegion(FromClause)) {
                SQLFromQuery newDerivedTable = new SQLFromQuery(SQLContext);
                newDerivedTable.Alias = new SQLAliasObjectAlias(SQLContext);
                newDerivedTable.Alias.Alias = QueryBuilder.CreateUniqueSubQueryName();

                newDerivedTable.SubQuery = new SQLSubSelectStatement(SQLContext);
                SQLSubQuerySelectExpression selectExpression = new SQLSubQuerySelectExpression(SQLContext);
                newDerivedTable.SubQuery.Add(selectExpression);
                selectExpression.SelectItems = new SQLSelectItems(SQLContext);
                selectExpression.From = new SQLFromClause(SQLContext);

                SQLFromSource sqlFromSource = (SQLFromSource)dataSource.ResultAST;
                Helpers.Free(ref sqlFromSource.JoinOn);
                // add required context
                ArrayList cteList = new ArrayList();
                ArrayList fromList = new ArrayList();
                dataSource.GatherPrepareAndFixupContext(cteList, fromList, true);
                sqlFromSource.RestoreColumnPrefixRecursive(true);
                sqlFromSource.PrepareAndFixupRecursive(cteList, fromList, true);

                selectExpression.From.Add(sqlFromSource);
                DataSourceQuery result = (DataSourceQuery)AddDatasourceHelper(newDerivedTable, DesignPane.GetControl().PointToScreen(new Point(dataSource.Left, dataSource.Top)), typeof(DataSourceQuery));

                NotifyDatasourceReplaced(dataSource, result);
                dataSource.Dispose();
                NotifySQLUpdatedRecursive();
                return result;
            }
        }

        /// <summary>
        /// Walks each group from last to first, so [A, [B, C], D] yields D, C, B, A.
        /// </summary>
        private void FindAllDS(List<DataSource> retVal, DataSourceGroup grp) {
            for (int i = grp.Count - 1; i >= 0; i--) {
                DataSourceBase dsb = grp[i];
                if (dsb is DataSourceGroup) {
                    FindAllDS(retVal, (DataSourceGroup)dsb);
                } else {
                    retVal.Add((DataSource)dsb);
                }
            }
        }

        /// <summary>
        /// This branch's FROM sources are added before the base class adds its own.
        /// </summary>
        internal override void CollectVisibleDataSources(List<DataSource> retVal) {
            DataSourceGroup grp = FromClause;
            if (grp != null)
                FindAllDS(retVal, FromClause);

            base.CollectVisibleDataSources(retVal);
        }
        #endregion Private Methods
    }
}
