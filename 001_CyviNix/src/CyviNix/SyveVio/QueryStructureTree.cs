/*
 * A tree view that mirrors the query builder's query as nested nodes: subqueries, union groups and
 * union parts, the selected fields, and the FROM data sources, with each node's Tag holding the
 * object it shows. UpdateTree rebuilds the whole tree from queryBuilder.Query. It first records
 * every node's expanded and selected state, then matches those records to the new nodes by tag
 * object and by whether the node is a unions node. Selecting a node makes its query and union part
 * active in the builder, and double-clicking asks the tagged object to edit its properties. An
 * update counter, raised by BeginUpdate and lowered by EndUpdate, suppresses both reactions while
 * code is changing the tree.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    public sealed class QueryStructureTree : TreeView, IQueryStructureTree
    {
        /// <summary>
        /// Source of the display options, the root query and the active subquery; set by the
        /// constructor and replaceable through the QueryBuilder property.
        /// </summary>
        private QueryBuilder queryBuilder;
        /// <summary>
        /// Nesting depth of BeginUpdate calls. While it is nonzero, selection and double-click
        /// events are treated as coming from code and do not touch the builder.
        /// </summary>
        internal int updateLockCount = 0;

        #region properties

        public QueryBuilder QueryBuilder
        {
            set { queryBuilder = value; }
            get { return queryBuilder; }
        }

        /// <summary>
        /// True maps to FixedSingle and false to Fixed3D. Reading returns true only for
        /// FixedSingle, so a BorderStyle of None reads as false.
        /// </summary>
        bool IQueryStructureTree.FlatBorder
        {
            get
            {
                return base.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle;
            }
            set
            {
                base.BorderStyle = value
                                       ? System.Windows.Forms.BorderStyle.FixedSingle
                                       : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        #endregion

        /// <summary>
        /// HideSelection is off so the node matching the active query stays highlighted when the
        /// tree loses focus.
        /// </summary>
        public QueryStructureTree(QueryBuilder queryBuilder)
        {
            this.queryBuilder = queryBuilder;

            base.HideSelection = false;
            base.LabelEdit = false;
            this.ShowNodeToolTips = true;

            this.Dock = DockStyle.Fill;
        }

        Control IQueryStructureTree.GetControl()
        {
            return this;
        }

        #region events processing

        /// <summary>
        /// Maps the selected node's tagged object to the builder's active subquery and active union
        /// part. Apart from SubQuery, each branch sets ActiveSubQuery to the root query first,
        /// because the union part is then assigned on that newly active subquery. The first
        /// matching type check wins, and a tag matching none of them changes nothing.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            if (updateLockCount == 0)
            {
                if (SelectedNode != null)
                {
                    if (SelectedNode.Tag != null)
                    {
                        // Every tag set by AddNode is a ControlOwner; a tag of any other type
                        // would make this cast throw.
                        var o = (ControlOwner) SelectedNode.Tag;

                        if (o is SubQuery)
                        {
                            QueryBuilder.ActiveSubQuery = (SubQuery) o;
                            return;
                        }
                        if (o is UnionSubQuery)
                        {
                            QueryBuilder.ActiveSubQuery = ((UnionSubQuery) o).RootQuery;
                            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = (UnionSubQuery) o;
                            return;
                        }
                        if (o is DataSource)
                        {
                            QueryBuilder.ActiveSubQuery = ((DataSource) o).Query.RootQuery;
                            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((DataSource) o).Query;
                            return;
                        }
                        if (o is DatasourceGroup)
                        {
                            QueryBuilder.ActiveSubQuery = ((DatasourceGroup) o).Query.RootQuery;
                            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((DatasourceGroup) o).Query;
                            return;
                        }
                        if (o is CriteriaItem)
                        {
                            QueryBuilder.ActiveSubQuery = ((CriteriaItem) o).CriteriaList.UnionSubQuery.RootQuery;
                            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery =
                                ((CriteriaItem) o).CriteriaList.UnionSubQuery;

                            // The grid is moved only when the criteria list's controls exist. The
                            // current cell goes to column 0 of the row whose index is the item's
                            // position in its list.
                            if (QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.CriteriaList.ControlsCreated)
                            {
                                QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.CriteriaList.CriteriaListControl.
                                    SetCurrentCell(0, ((CriteriaItem) o).CriteriaList.IndexOf((CriteriaItem) o));
                            }

                            return;
                        }
                        // CriteriaList tags belong to the fields nodes created in DrawUnionPart.
                        if (o is CriteriaList)
                        {
                            QueryBuilder.ActiveSubQuery = ((CriteriaList) o).UnionSubQuery.RootQuery;
                            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((CriteriaList) o).UnionSubQuery;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the property editor of the selected node's object, unless an update is in
        /// progress.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            if (updateLockCount == 0)
            {
                if (SelectedNode != null)
                {
                    if (SelectedNode.Tag != null)
                    {
                        var obj = (ControlOwner) SelectedNode.Tag;
                        obj.EditProps();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// This hides the non-virtual TreeView.BeginUpdate, so only calls made through this type
        /// update the counter. Every call must be paired with EndUpdate, or the tree stays deaf to
        /// user selection.
        /// </summary>
        public void BeginUpdate()
        {
            updateLockCount++;
            base.BeginUpdate();
        }

        /// <summary>
        /// Undoes BeginUpdate in reverse order, so the counter returns to zero only after redrawing
        /// resumes.
        /// </summary>
        public void EndUpdate()
        {
            base.EndUpdate();
            updateLockCount--;
        }

        /// <summary>
        /// Selects the node showing obj. If that node is hidden inside a collapsed parent, the
        /// nearest visible ancestor is selected instead, and if none is visible the selection is
        /// left as it is. The loop body always breaks on its first pass. The change runs inside
        /// BeginUpdate so OnAfterSelect does not push the selection back into the builder.
        /// </summary>
        void IQueryStructureTree.UpdateTreePosition(ControlOwner obj)
        {
            if (QueryBuilder.QueryStructureTreeOptions.TreeVisible)
            {
                BeginUpdate();
                try
                {
                    TreeNode n = FindTreeNodeByControlOwner(obj, Nodes);
                    while (n != null)
                    {
                        if (n.IsVisible)
                        {
                            SelectedNode = n;
                            break;
                        }
                        else
                        {
                            TreeNode p = n.Parent;

                            while (p != null)
                            {
                                if (p.IsVisible)
                                {
                                    SelectedNode = p;
                                    break;
                                }

                                p = p.Parent;
                            }

                            break;
                        }
                    } // while

                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order search comparing Tag to obj by reference, and it returns the
        /// first match. A null obj returns null without searching. Its own BeginUpdate/EndUpdate
        /// nest inside the caller's.
        /// </summary>
        private TreeNode FindTreeNodeByControlOwner(ControlOwner obj, TreeNodeCollection nodes)
        {
            BeginUpdate();
            try
            {
                if (obj == null)
                    return null;

                foreach (TreeNode n in nodes)
                {
                    if (n.Tag == obj)
                        return n;
                    if (n.Nodes.Count > 0)
                    {
                        TreeNode r = FindTreeNodeByControlOwner(obj, n.Nodes);
                        if (r != null)
                            return r;
                    }
                } // foreach
            }
            finally
            {
                EndUpdate();
            }
            return null;
        }

        /// <summary>
        /// A node matches only if its tag is the saved object and its text being UnionsNodeText
        /// agrees with the saved Unions flag. This matters because DrawSubQuery passes the query
        /// itself to DrawUnionsGroup. A query with two union parts therefore yields a caption node
        /// and a unions node that share one tag, and only their text tells them apart.
        /// </summary>
        private TreeNode FindTreeNodeByData(TreeNodeCollection nodes, TreeNodeData nodeData)
        {
            TreeNode result = null;
            foreach (TreeNode n in nodes)
            {
                if (n.Tag == nodeData.Obj &&
                    ((nodeData.Unions == false && n.Text != queryBuilder.QueryStructureTreeOptions.UnionsNodeText) ||
                     (nodeData.Unions && n.Text == queryBuilder.QueryStructureTreeOptions.UnionsNodeText)))
                {
                    result = n;
                }
                else
                {
                    result = FindTreeNodeByData(n.Nodes, nodeData);
                }

                if (result != null)
                    break;
            } // foreach

            return result;
        }

        /// <summary>
        /// Flattens the tree in pre-order into TreeNodeData records, one per node rather than only
        /// the expanded ones. Nodes without children are recorded as collapsed even if TreeView
        /// reports them expanded.
        /// </summary>
        private void GetExpandedNodes(TreeNodeCollection nodes, IList result)
        {
            foreach (TreeNode n in nodes)
            {
                TreeNodeData td = new TreeNodeData();
                if (n.Nodes.Count > 0)
                    td.Expanded = n.IsExpanded;
                else
                    td.Expanded = false;
                td.Focused = (SelectedNode == n);
                td.Obj = (ControlOwner) n.Tag;
                td.Unions = n.Text == queryBuilder.QueryStructureTreeOptions.UnionsNodeText;

                result.Add(td);

                GetExpandedNodes(n.Nodes, result);
            } // foreach
        }

        /// <summary>
        /// Records are replayed in the saved pre-order, so a parent is expanded before its children
        /// are examined, which lets a child's parent be visible by the time its focus is restored.
        /// Records whose object is no longer drawn are skipped. A focused root node is never
        /// reselected, because it has no parent.
        /// </summary>
        private void ReExpandNodes(IList nodesData)
        {
            for (int i = 0; i < nodesData.Count; i++)
            {
                TreeNode n = FindTreeNodeByData(Nodes, (TreeNodeData) nodesData[i]);

                if (n == null)
                    continue;

                if (((TreeNodeData) nodesData[i]).Expanded)
                    n.Expand();

                if (((TreeNodeData) nodesData[i]).Focused)
                {
                    if (n.Parent != null && n.Parent.IsVisible)
                    {
                        if (n.Parent.IsExpanded)
                            SelectedNode = n;
                    }
                }
            } // for
        }

        #region Services routines

        /// <summary>
        /// A null parent adds a root node. The same image is used whether or not the node is
        /// selected.
        /// </summary>
        private TreeNode AddNode(TreeNode parent, string s, ControlOwner o, int imageIndex)
        {
            TreeNode n = parent == null ? Nodes.Add(s) : parent.Nodes.Add(s);
            n.Tag = o;

            n.ImageIndex = imageIndex;
            n.SelectedImageIndex = imageIndex;
            return n;
        }

        /// <summary>
        /// Nested DatasourceGroups get no node of their own; their data sources are added directly
        /// under parentNode. Each label is the FROM source rendered as SQL between BeginBuild and
        /// EndBuild, prefixed by the alias when one exists. For example, alias c with rendered text
        /// T gives "c - T".
        /// </summary>
        private void DrawDataSources(TreeNode parentNode, DatasourceGroup ds)
        {
            for (int i = 0; i < ds.Count; i++)
            {
                var group = ds[i] as DatasourceGroup;
                if (group != null)
                {
                    DrawDataSources(parentNode, (DatasourceGroup) ds[i]);
                }
                else
                {
                    var dataSource = (DataSource) ds[i];

                    SQLBuilder sqlBuilder = dataSource.SQLContext.SQLBuilderExpression;

                    sqlBuilder.BeginBuild();
                    try
                    {
                        dataSource.FromSource.BuildExpression(dataSource.SQLContext.SQLBuilderExpression,
                                                              dataSource.SQLContext.SQLBuilderExpression.
                                                                  MainQueryFormat);
                    }
                    finally
                    {
                        dataSource.SQLContext.SQLBuilderExpression.EndBuild();
                    }

                    string dsString = dataSource.SQLContext.SQLBuilderExpression.Result;

                    if (!string.IsNullOrEmpty(dataSource.Alias))
                        AddNode(parentNode, dataSource.Alias + " - " + dsString, dataSource,
                                QueryBuilder.QueryStructureTreeOptions.FromObjImageIndex);
                    else
                        AddNode(parentNode, dsString, dataSource,
                                QueryBuilder.QueryStructureTreeOptions.FromObjImageIndex);
                }
            } // for
        }

        /// <summary>
        /// The fields node is tagged with the CriteriaList and lists only items whose Select is
        /// true, labeled by their expression text. The FROM node is drawn only when the union part
        /// has a FromClause and ShowFrom is on.
        /// </summary>
        private void DrawUnionPart(TreeNode parentNode, UnionSubQuery unionPart)
        {
            if (QueryBuilder.QueryStructureTreeOptions.ShowFields)
            {
                TreeNode fieldsNode = AddNode(parentNode, QueryBuilder.QueryStructureTreeOptions.FieldsNodeText,
                                              unionPart.CriteriaList,
                                              QueryBuilder.QueryStructureTreeOptions.FieldsImageIndex);

                for (int i = 0; i < unionPart.CriteriaList.Count; i++)
                {
                    if (unionPart.CriteriaList[i].Select)
                    {
                        AddNode(fieldsNode, unionPart.CriteriaList[i].ExpressionString, unionPart.CriteriaList[i],
                                QueryBuilder.QueryStructureTreeOptions.FieldImageIndex);
                    }
                }

                if (QueryBuilder.QueryStructureTreeOptions.ExpandFieldsNodes)
                    fieldsNode.Expand();
            } // ShowFields

            if (unionPart.FromClause != null && QueryBuilder.QueryStructureTreeOptions.ShowFrom)
            {
                TreeNode fromClauseNode = AddNode(parentNode, QueryBuilder.QueryStructureTreeOptions.FromNodeText,
                                                  unionPart.FromClause,
                                                  QueryBuilder.QueryStructureTreeOptions.FromImageIndex);

                DrawDataSources(fromClauseNode, unionPart.FromClause);

                if (QueryBuilder.QueryStructureTreeOptions.ExpandFromNodes)
                    fromClauseNode.Expand();
            }
        }

        /// <summary>
        /// Adds one node for the group, labeled nodeText. Nested groups recurse and are always
        /// labeled UnionsNodeText, so FindTreeNodeByData treats them as unions nodes. Union parts
        /// are labeled with their generated SQL. Items that are neither type are skipped.
        /// </summary>
        private void DrawUnionsGroup(TreeNode parentNode, UnionGroup unionGroup, string nodeText)
        {
            TreeNode unionsPartNode = null;
            TreeNode unionsGroupNode = AddNode(parentNode, nodeText, unionGroup,
                                               QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex);

            for (int i = 0; i < unionGroup.Count; i++)
            {
                if (unionGroup.Items[i] is UnionGroup)
                    DrawUnionsGroup(unionsGroupNode, (UnionGroup) unionGroup.Items[i],
                                    queryBuilder.QueryStructureTreeOptions.UnionsNodeText);
                else
                {
                    if (unionGroup.Items[i] is UnionSubQuery)
                    {
                        UnionSubQuery unionPart = unionGroup.Items[i] as UnionSubQuery;
                        unionsPartNode = AddNode(unionsGroupNode,
                                                 unionPart.GetResultSQL(
                                                     unionPart.SQLContext.SQLBuilderExpression), unionPart,
                                                 QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex);

                        DrawUnionPart(unionsPartNode, unionPart);
                    }

                }
                // unionsPartNode keeps the last drawn part across iterations, so after a nested
                // group item this expands that earlier part again.
                if (QueryBuilder.QueryStructureTreeOptions.ExpandUnionsNodes && unionsPartNode != null)
                    unionsPartNode.Expand();

            } // for

            if (QueryBuilder.QueryStructureTreeOptions.ExpandUnionsNodes && unionsGroupNode != null)
                unionsGroupNode.Expand();
        }

        /// <summary>
        /// A query with exactly one union part draws that part straight under its caption node,
        /// with no unions node. Otherwise the query itself is drawn as a union group. Child
        /// subqueries are then nested under the caption node in index order.
        /// </summary>
        private TreeNode DrawSubQuery(TreeNode parentNode, SubQuery query)
        {
            TreeNode subQueryNode = AddNode(parentNode, query.Caption, query,
                                            QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex);

            if (query.Count == 1 && query.Items[0] is UnionSubQuery)
                DrawUnionPart(subQueryNode, (UnionSubQuery) query.Items[0]);
            else
                DrawUnionsGroup(subQueryNode, query,
                                queryBuilder.QueryStructureTreeOptions.UnionsNodeText);

            for (int i = 0; i < query.SubQueryCount; i++)
            {
                DrawSubQuery(subQueryNode, query.SubQueries[i]);
            }

            if (QueryBuilder.QueryStructureTreeOptions.ExpandQueryNodes)
                subQueryNode.Expand();

            return subQueryNode;
        }

        #endregion

        /// <summary>
        /// Guards run before any work: nothing happens while the builder is disposing, before the
        /// window handle exists, or when the tree is hidden.
        /// </summary>
        void IQueryStructureTree.UpdateTree()
        {
            // if in action of query changing
            if (queryBuilder.IsDisposing)
                return;

            // do nothing if handle of the query structure tree is not created yet
            if (!this.IsHandleCreated)
                return;

            if (!this.QueryBuilder.QueryStructureTreeOptions.TreeVisible)
                return;

            ArrayList expandedNodes = new ArrayList();
            // GetNodeCount(true) counts nodes at every depth, which is exactly how many records
            // GetExpandedNodes will add.
            expandedNodes.Capacity = GetNodeCount(true);

            // Clearing and redrawing change the selection; holding the update lock keeps those
            // changes from resetting the builder's active query.
            BeginUpdate();
            try
            {
                // save expanded nodes
                GetExpandedNodes(Nodes, expandedNodes);

                // clear tree
                Nodes.Clear();

                // Without a syntax provider the tree is left empty after clearing. Otherwise the
                // root query node is always expanded, whatever ExpandQueryNodes says.
                if (this.queryBuilder.SyntaxProvider != null)
                {
                    // draw query objects 
                    DrawSubQuery(null, queryBuilder.Query).Expand();
                }

                // restore expanded nodes
                ReExpandNodes(expandedNodes);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Passes through to TreeView.ImageList; the image indexes in the tree options index into
        /// this list.
        /// </summary>
        ImageList IQueryStructureTree.ImageList
        {
            set { ImageList = value; }
            get { return ImageList; }
        }
    }
}
