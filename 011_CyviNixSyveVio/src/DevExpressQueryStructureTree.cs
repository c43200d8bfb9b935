/*
 * Shows the query being edited as a DevExpress tree with nested queries, union parts, selected
 * fields and FROM sources, and maps tree clicks back to the query builder. UpdateTree first
 * records each node's expanded and selected state, then clears and rebuilds the tree from
 * QueryBuilder.Query through AddSubquery, AddUnions, AddQueryNode and AddFromNodeSerial, then
 * reapplies that state to nodes with the same Tag. Each node's Tag holds the ControlOwner it
 * stands for. Selecting a node makes its query active, and double-clicking opens its properties.
 * The updateDepth counter, raised by BeginUpdate and lowered by EndUpdate, makes both handlers
 * ignore selection changes the tree makes itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace CyviNix.SyveVio
{
  [ToolboxItem(false)]
  public sealed class DevExpressQueryStructureTree : TreeList, IQueryStructureTree
  {
    #region properties

    /// <summary>
    /// Builder whose Query is rendered and whose active subquery and union part are set when the
    /// user selects a node; the constructor stores it, and the setter can replace it.
    /// </summary>
    QueryBuilder _queryBuilder;

    public QueryBuilder QueryBuilder
    {
      get { return _queryBuilder; }
      set { _queryBuilder = value; }
    }

    /// <summary>
    /// True only while the border is Simple; assigning false sets NoBorder rather than any other
    /// style.
    /// </summary>
    public bool FlatBorder
    {
      get { return BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.Simple; }
      set { BorderStyle = value ? DevExpress.XtraEditors.Controls.BorderStyles.Simple : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; }
    }

    public ImageList ImageList
    {
      get { return (ImageList)SelectImageList; }
      set { SelectImageList = value; }
    }

    #endregion

    #region constructors

    /// <summary>
    /// The tree is read-only, with one unnamed column and no headers, grid lines or row indicator,
    /// so it looks like a plain outline whose only column shows each node's text.
    /// </summary>
    public DevExpressQueryStructureTree(QueryBuilder qb)
    {
      _queryBuilder = qb;

      Dock = DockStyle.Fill;

      OptionsBehavior.Editable = false;
      OptionsSelection.EnableAppearanceFocusedRow = false;
      OptionsSelection.InvertSelection = true;

      OptionsView.ShowColumns = false;
      OptionsView.ShowHorzLines = false;
      OptionsView.ShowVertLines = false;
      OptionsView.ShowIndicator = false;

      Columns.Add();
      Columns[0].Caption = "";
      Columns[0].VisibleIndex = 0;

      FocusedNodeChanged += OnFocusedNodeChanged;
      DoubleClick += OnDoubleClick;
    }

    #endregion

    #region Other methods

    /// <summary>
    /// Nesting count of BeginUpdate calls; while it is above zero the focus and double-click
    /// handlers do nothing, so selections made during a rebuild or repositioning do not change the
    /// builder's active query.
    /// </summary>
    internal int updateDepth;

    /// <summary>
    /// The setter writes both the empty-area and row appearances so space below the last row
    /// matches the rows; the getter reads only the empty-area colour.
    /// </summary>
    public override Color BackColor
    {
      get { return base.Appearance.Empty.BackColor; }
      set
      {
        base.Appearance.Empty.BackColor = value;
        base.Appearance.Row.BackColor = value;
      }
    }

    protected override void Dispose(bool disposing)
    {
      FocusedNodeChanged -= OnFocusedNodeChanged;
      DoubleClick -= OnDoubleClick;

      base.Dispose(disposing);
    }

    Control IQueryStructureTree.GetControl()
    {
      return this;
    }

    /// <summary>
    /// Reads the first selected node rather than the focused node, and checks the Tag's type in a
    /// fixed order, so only the first matching branch runs. Each branch makes the owning root query
    /// active and, where it applies, that query's union part; a CriteriaList branch does the same
    /// without moving a grid cell.
    /// </summary>
    private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      TreeListNode node = null;
      if (Selection.Count > 0)
        node = Selection[0];

      TreeListNode node1 = node;

      if (updateDepth == 0)
      {
        if (node1 != null && node1.Tag != null)
        {
          var co = (ControlOwner)node1.Tag;
          if (co is SubQuery)
          {
            QueryBuilder.ActiveSubQuery = (SubQuery)co;
            return;
          }

          if (co is UnionSubQuery)
          {
            QueryBuilder.ActiveSubQuery = ((UnionSubQuery)co).RootQuery;
            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = (UnionSubQuery)co;
            return;
          }

          if (co is DataSource)
          {
            QueryBuilder.ActiveSubQuery = ((DataSource)co).Query.RootQuery;
            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((DataSource)co).Query;
            return;
          }

          if (co is DatasourceGroup)
          {
            QueryBuilder.ActiveSubQuery = ((DatasourceGroup)co).Query.RootQuery;
            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((DatasourceGroup)co).Query;
            return;
          }

          // For a field node, the criteria grid also moves its current cell to column 0 of that
          // item's row, but only once the grid controls exist.
          if (co is CriteriaItem)
          {
            QueryBuilder.ActiveSubQuery = ((CriteriaItem)co).CriteriaList.UnionSubQuery.RootQuery;
            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((CriteriaItem)co).CriteriaList.UnionSubQuery;
            if (QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.CriteriaList.ControlsCreated)
              QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.CriteriaList.CriteriaListControl.SetCurrentCell(0, ((CriteriaItem)co).CriteriaList.IndexOf((CriteriaItem)co));
            return;
          }

          if (co is CriteriaList)
          {
            QueryBuilder.ActiveSubQuery = ((CriteriaList)co).UnionSubQuery.RootQuery;

            QueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((CriteriaList)co).UnionSubQuery;
          }
        }
      }
    }

    /// <summary>
    /// Opens the property editor of the selected node's ControlOwner; nodes without a Tag and
    /// clicks during an update are ignored.
    /// </summary>
    private void OnDoubleClick(object sender, EventArgs e)
    {
      TreeListNode node = null;
      if (Selection.Count > 0)
        node = Selection[0];

      TreeListNode node1 = node;

      if (updateDepth == 0)
      {
        if (node1 != null && node1.Tag != null)
          ((ControlOwner)node1.Tag).EditProps();
      }
    }

    public void BeginUpdate()
    {
      ++updateDepth;
      base.BeginUpdate();
    }

    public void EndUpdate()
    {
      base.EndUpdate();
      --updateDepth;
    }

    /// <summary>
    /// Selects the node for ownerObject, or the nearest ancestor the tree reports as visible when
    /// collapsed parents hide it. Runs inside BeginUpdate so the selection does not re-enter
    /// OnFocusedNodeChanged.
    /// </summary>
    void IQueryStructureTree.UpdateTreePosition(ControlOwner ownerObject)
    {
      if (QueryBuilder.IsDisposing || !QueryBuilder.QueryStructureTreeOptions.TreeVisible)
        return;

      BeginUpdate();
      try
      {
        TreeListNode node = FindNodeByContext(ownerObject, Nodes);
        if (node != null)
        {
          if (IsNodeVisible(node))
          {
            node.Selected = true;
          }
          else
          {
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
              if (IsNodeVisible(parent))
              {
                parent.Selected = true;
                break;
              }
            }
          }
        }
      }
      finally
      {
        EndUpdate();
      }
    }

    /// <summary>
    /// Depth-first search that returns the first node whose Tag is the same object as c. Each
    /// recursive call raises updateDepth again, and the finally block lowers it on every return
    /// path.
    /// </summary>
    private TreeListNode FindNodeByContext(ControlOwner c, TreeListNodes parentNodes)
    {
      BeginUpdate();
      try
      {
        if (c == null)
          return null;

        TreeListNode parentNode;

        foreach (TreeListNode node in parentNodes)
        {
          if (node.Tag == c)
          {
            return node;
          }

          if (node.Nodes.Count > 0)
          {
            parentNode = FindNodeByContext(c, node.Nodes);
            if (parentNode != null)
            {
              return parentNode;
            }
          }
        }
      }
      finally
      {
        EndUpdate();
      }
      return null;
    }

    /// <summary>
    /// Matches on Tag and on whether the node's text equals UnionsNodeText, because AddSubquery
    /// tags both a query node and its unions header with the same SubQuery. A node whose Tag
    /// matches but whose text test fails is not searched below, and the loop stops at the first
    /// match.
    /// </summary>
    private TreeListNode FindNode(TreeListNodes nodes, TreeNodeData arrayListNode)
    {
      TreeListNode resultNode = null;

      for (var i = 0; (i < nodes.Count) && (resultNode == null); i++)
      {
        TreeListNode node = nodes[ i ];

        object tag = node.Tag;
        var aqControlOwner = arrayListNode.Obj;
        if (tag == aqControlOwner)
        {
          if ((!(arrayListNode.Unions) && (node.GetDisplayText(0) != QueryBuilder.QueryStructureTreeOptions.UnionsNodeText)) ||
              (arrayListNode.Unions && (node.GetDisplayText(0) == QueryBuilder.QueryStructureTreeOptions.UnionsNodeText)))
            resultNode = node;
        }
        else
        {
          resultNode = FindNode(node.Nodes, arrayListNode);
        }
      }

      return resultNode;
    }

    /// <summary>
    /// Records nodes in pre-order (parent before children) into arrayList. Expanded is kept only
    /// for nodes that have children; a leaf always records false.
    /// </summary>
    private void FillDataBase(TreeListNodes nodes, IList arrayList)
    {
      foreach (TreeListNode node in nodes)
      {
        var treeNodeData = new TreeNodeData();

        int count = node.Nodes.Count;

        for (var index = 0; index <= count - 1; index++)
        {
          treeNodeData.Expanded = node.Expanded;
        }

        if (count <= 0)
        {
          treeNodeData.Expanded = false;
        }

        treeNodeData.Focused = node.Selected;
        treeNodeData.Obj = (ControlOwner)node.Tag;
        treeNodeData.Unions = (node.GetDisplayText(0) == QueryBuilder.QueryStructureTreeOptions.UnionsNodeText);

        arrayList.Add(treeNodeData);

        FillDataBase(node.Nodes, arrayList);
      }
    }

    /// <summary>
    /// Expands each recorded node found again in the rebuilt tree, but never collapses one.
    /// Selection comes back only when the node has a parent that is both visible and expanded, so a
    /// top-level node is never reselected here. Records whose owner no longer has a node are
    /// skipped.
    /// </summary>
    private void RestoreNodeData(IList arrayList)
    {
      for (var i = 0; i < arrayList.Count; i++)
      {
        TreeListNode node = FindNode(Nodes, (TreeNodeData)arrayList[ i ]);

        if (node == null)
          continue;

        bool expanded = ((TreeNodeData)arrayList[ i ]).Expanded;

        if (expanded)
          node.Expanded = true;

        if (((TreeNodeData)arrayList[ i ]).Focused && node.ParentNode != null && IsNodeVisible(node.ParentNode) && node.ParentNode.Expanded)
          node.Selected = true;
      }
    }

    /// <summary>
    /// Adds one node under parentNode, or at top level when it is null, using the same image
    /// whether or not the node is selected.
    /// </summary>
    private TreeListNode ui_AppendNode(TreeListNode parentNode, string name, ControlOwner ownerObject, int imageIndex)
    {
      TreeListNode result = AppendNode(new object[] {name}, parentNode);
      result.Tag = ownerObject;
      result.ImageIndex = imageIndex;
      result.SelectImageIndex = imageIndex;
      return result;
    }

    /// <summary>
    /// Flattens nested source groups: a group gets no node of its own, and its members are appended
    /// directly under rootNode. For example, sources A and group(B, C) become three sibling nodes
    /// A, B and C, each labelled with its SQL text.
    /// </summary>
    private void AddFromNodeSerial(TreeListNode rootNode, DatasourceGroup fromClause)
    {
      for (var index = 0; index < fromClause.Count; index++)
      {
        if (fromClause[index] is DatasourceGroup)
          AddFromNodeSerial(rootNode, (DatasourceGroup)fromClause[index]);
        else
          ui_AppendNode(rootNode, ((ControlOwner)fromClause[index]).GetResultSQL(((ControlOwner)fromClause[index]).SQLContext.SQLBuilderExpression), fromClause[index],
                        QueryBuilder.QueryStructureTreeOptions.FromObjImageIndex);
      }
    }

    /// <summary>
    /// The fields node is tagged with the CriteriaList and lists only items marked Select. The FROM
    /// node is added only when the query has a FromClause and the ShowFrom option is set.
    /// </summary>
    private void AddQueryNode(TreeListNode parentNode, UnionSubQuery query)
    {
      if (QueryBuilder.QueryStructureTreeOptions.ShowFields)
      {
        TreeListNode parentNode2 = ui_AppendNode(parentNode, QueryBuilder.QueryStructureTreeOptions.FieldsNodeText, query.CriteriaList, 
          QueryBuilder.QueryStructureTreeOptions.FieldsImageIndex);

        for (int i = 0; i < query.CriteriaList.Count; i++)
        {
          if (query.CriteriaList[ i ].Select)
            ui_AppendNode(parentNode2, query.CriteriaList[ i ].ExpressionString, query.CriteriaList[ i ], QueryBuilder.QueryStructureTreeOptions.FieldImageIndex);
        }

        if (QueryBuilder.QueryStructureTreeOptions.ExpandFieldsNodes)
          parentNode2.Expanded = true;
      }

      if (query.FromClause != null && QueryBuilder.QueryStructureTreeOptions.ShowFrom)
      {
        TreeListNode parentNode3 = ui_AppendNode(parentNode, QueryBuilder.QueryStructureTreeOptions.FromNodeText, query.FromClause, QueryBuilder.QueryStructureTreeOptions.FromImageIndex);
        AddFromNodeSerial(parentNode3, query.FromClause);

        if (QueryBuilder.QueryStructureTreeOptions.ExpandFromNodes)
          parentNode3.Expanded = true;
      }
    }

    /// <summary>
    /// Nested union groups are labelled "Query", not unionsNodeText, so only the top unions header
    /// passes the Unions text test in FindNode. unionsNode keeps the last appended union part, so
    /// the check inside the loop expands the most recent part.
    /// </summary>
    private void AddUnions(TreeListNode aNode, UnionGroup unionGroup, string unionsNodeText)
    {
      TreeListNode unionsNode = null;

      TreeListNode rootNode = ui_AppendNode(aNode, unionsNodeText, unionGroup, QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex);

      for (int k = 0; k < unionGroup.Count; k++)
      {
        if (unionGroup[ k ] is UnionGroup)
        {
          AddUnions(rootNode, (UnionGroup)unionGroup[ k ], "Query");
        }
        else if (unionGroup[ k ] is UnionSubQuery)
        {
          var uc = (UnionSubQuery)unionGroup[ k ];

          unionsNode = ui_AppendNode(rootNode, uc.GetResultSQL(uc.SQLContext.SQLBuilderExpression), uc, QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex);
          AddQueryNode(unionsNode, uc);
        }
        if (QueryBuilder.QueryStructureTreeOptions.ExpandUnionsNodes && (unionsNode != null))
          unionsNode.Expanded = true;
      }
      if (QueryBuilder.QueryStructureTreeOptions.ExpandUnionsNodes && (rootNode != null))
        rootNode.Expanded = true;
    }

    /// <summary>
    /// A query with exactly one union part gets its fields and FROM nodes directly under its own
    /// node; with more parts, a unions header is added instead. Child subqueries are then added
    /// recursively under the same node.
    /// </summary>
    private TreeListNode AddSubquery(TreeListNode parentNode, SubQuery query)
    {
      TreeListNode rootNode = ui_AppendNode(parentNode, query.Caption, query, QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex);

      if (query.Count == 1 && query[ 0 ] is UnionSubQuery)
        AddQueryNode(rootNode, (UnionSubQuery)query[ 0 ]);
      else
        AddUnions(rootNode, query, QueryBuilder.QueryStructureTreeOptions.UnionsNodeText);

      for (int i = 0; i < query.SubQueryCount; i++)
        AddSubquery(rootNode, query.SubQueries[ i ]);

      if (QueryBuilder.QueryStructureTreeOptions.ExpandQueryNodes)
        rootNode.Expanded = true;

      return rootNode;
    }

    #region Implementation of interface IQueryStructureTree

    /// <summary>
    /// Does nothing until the control's window handle exists. The snapshot must be taken before
    /// ClearNodes, because it is the only link between the old nodes and the rebuilt ones. The
    /// unbound-load bracket batches the rebuild, and the root query node is always expanded before
    /// the saved state is applied.
    /// </summary>
    void IQueryStructureTree.UpdateTree()
    {
      if (QueryBuilder.IsDisposing || !IsHandleCreated || !QueryBuilder.QueryStructureTreeOptions.TreeVisible)
        return;

      var arrayList = new ArrayList();
      arrayList.Capacity = AllNodesCount;

      BeginUpdate();
      BeginUnboundLoad();
      try
      {
        FillDataBase(Nodes, arrayList);

        ClearNodes();

        AddSubquery(null, QueryBuilder.Query).Expanded = true;

        RestoreNodeData(arrayList);

      }
      finally
      {
        EndUnboundLoad();
        EndUpdate();
      }
    }
    #endregion Implementation of interface IQueryStructureTree

    #endregion

  }
}
