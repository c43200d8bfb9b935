#if !EXCLUDE_ADVANCED_EDITION
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class QueryTreeBinder : IDisposable
{
	/// <exclude/>
	public QueryTreeBinder(QueryBuilder SyveVio)
	{
		Builder = SyveVio;
		ControlsToTreeMap = new Dictionary<object, ControlOwner>();
		TreeToControlsMap = new Dictionary<ControlOwner, object>();
		FQueryStructureTreeOptions = new QueryStructureTreeOptions(null);
		TreeOptions.Updated += OnOptionsUpdated;
		Builder.VisualOptions.Updated += OnVisualOptionsUpdated;
		Builder.PanesConfigurationOptions.Updated += OnPanesConfigurationOptionsUpdated;
	}

	private void OnPanesConfigurationOptionsUpdated(object sender, EventArgs e)
	{
		Update();
	}

	/// <exclude/>
	public void Dispose()
	{
		Builder.VisualOptions.Updated -= OnVisualOptionsUpdated;
		TreeOptions.Updated -= OnOptionsUpdated;
		Builder.PanesConfigurationOptions.Updated -= OnPanesConfigurationOptionsUpdated;
		Helpers.Free<QueryStructureTreeOptions>(ref FQueryStructureTreeOptions);
		Builder = null;
		Tree = null;
	}

	private void OnSQLUpdated(object sender, EventArgs e)
	{
		if (Tree != null)
			Update();
	}

	private void OnQueryColumnListUpdated(object sender, EventArgs e)
	{
		if (Builder == null)
			return;

		if (Builder.IsDisposing)
			return;

		if (Tree.GetControl().Visible)
			Tree.BeginUpdate();
		else
			return;

		try
		{
			ControlOwner control = (ControlOwner)sender;
			object node = TreeViewFromControlEx(control);
			while (node == null)
			{
				// if node was not found on this level, search on parent
				control = control.Owner;
				if (control == null)
					break;
				node = TreeViewFromControlEx(control);
			}

			if (node != null)
			{
				Tree.FocusedNode = node;
				return;
			}

			node = TreeViewFromControlEx(Builder.ActiveSubQuery);
			if (node != null)
				Tree.FocusedNode = node;
		}
		finally
		{
			Tree.EndUpdate();
		}
	}

	private void OnNodeFocused(ICustomTreeView sender, object node)
	{
		if (Builder.IsDisposing)
			return;

		if (Builder.IsUpdating)
			return;

		if (Tree.FocusedNode == null)
			return;

		object nodeTag = ControlFromTreeView(Tree.FocusedNode);
		if (nodeTag == null)
			return;

		if (nodeTag is SubQuery)
		{
			Builder.ActiveSubQuery = (SubQuery)nodeTag;
			return;
		}

		if (nodeTag is UnionSubQuery)
		{
			FQueryBuilder.ActiveSubQuery = ((UnionSubQuery)nodeTag).RootQuery;
			FQueryBuilder.ActiveSubQuery.ActiveUnionSubquery = (UnionSubQuery)nodeTag;
			return;
		}

		if (nodeTag is DataSource)
		{
			FQueryBuilder.ActiveSubQuery = ((DataSource)nodeTag).Query.RootQuery;
			FQueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((DataSource)nodeTag).Query;
			return;
		}

		if (nodeTag is DataSourceGroup)
		{
			Builder.ActiveSubQuery = ((DataSourceGroup)nodeTag).Query.RootQuery;
			Builder.ActiveSubQuery.ActiveUnionSubquery = ((DataSourceGroup)nodeTag).Query;
			return;
		}

		if (nodeTag is QueryColumnListItem)
		{
			FQueryBuilder.ActiveSubQuery = ((QueryColumnListItem)nodeTag).QueryColumnList.UnionSubQuery.RootQuery;
			FQueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((QueryColumnListItem)nodeTag).QueryColumnList.UnionSubQuery;
			if (FQueryBuilder.ActiveSubQuery.ActiveUnionSubquery.QueryColumnList.QueryColumnListControl != null)
				FQueryBuilder.ActiveSubQuery.ActiveUnionSubquery.QueryColumnList.QueryColumnListControl.CurrentRow = ((QueryColumnListItem)nodeTag).QueryColumnList.IndexOf((QueryColumnListItem)nodeTag);
			return;
		}

		if (nodeTag is QueryColumnList)
		{
			FQueryBuilder.ActiveSubQuery = ((QueryColumnList)nodeTag).UnionSubQuery.RootQuery;
			FQueryBuilder.ActiveSubQuery.ActiveUnionSubquery = ((QueryColumnList)nodeTag).UnionSubQuery;
		}
	}

	private void OnNodeDoubleClick(ICustomTreeView sender, object node)
	{
		ControlOwner control = ControlFromTreeView(node);

		if (control != null)
			control.EditProps();
	}

	private void OnOptionsUpdated(object sender, EventArgs e)
	{
		if (Tree != null && Builder != null)
		{
			Tree.BackColor = TreeOptions.BackColor;
			Tree.ForeColor = TreeOptions.TextColor;
			Tree.Font = TreeOptions.Font;
			Tree.ImageList = TreeOptions.ImageList;

			Update();
		}
	}

	private void OnVisualOptionsUpdated(object sender, EventArgs e)
	{

	}

	private void NodeMap(object Node, ControlOwner control)
	{
		ControlsToTreeMap[Node] = control;
		TreeToControlsMap[control] = Node;
	}

	private object TreeViewFromControlEx(ControlOwner control)
	{
		return TreeToControlsMap.TryGetValue(control, out var result) ? result : null;
	}

	private ControlOwner ControlFromTreeView(object node)
	{
		return ControlsToTreeMap.TryGetValue(node, out var result) ? result : null;
	}

	private void ClearControlAndNodeMaps()
	{
		ControlsToTreeMap.Clear();
		TreeToControlsMap.Clear();
		Tree.Clear();
	}

	private IList UpdateExpandingAndVisibleState()
	{
		ArrayList nodes = new ArrayList();
		ArrayList nodesState = new ArrayList();

		object visibleNode;

		Helpers.CollectAllChildNodes(Tree, Tree.RootNode, nodes);
		visibleNode = Tree.FocusedNode;

		for (int i = 0; i < nodes.Count; i++)
		{
			var nodeState = new NodeState();

			object n = nodes[i];
			nodeState.Expanded = Tree.GetNodeFirstChild(n) == null || Tree.IsNodeExpanded(n);
			nodeState.Selected = visibleNode == n;
			nodeState.ControlOwner = ControlFromTreeView(n);
			nodeState.IsUnion = Tree.GetNodeCaption(n) == Builder.QueryStructureTreeOptions.UnionsNodeText;
			nodesState.Add(nodeState);
		}

		return nodesState;
	}

	private object FindSimilarNode(NodeState info, IList newNodes)
	{
		string unionsNodeText = Builder.QueryStructureTreeOptions.UnionsNodeText;
		for (int i = 0; i < newNodes.Count; i++)
		{
			object node = newNodes[i];
			ControlOwner control = ControlFromTreeView(node);
			string caption = Tree.GetNodeCaption(node);

			if ((info.ControlOwner == control) && ((!info.IsUnion && (caption != unionsNodeText)) || (info.IsUnion && (caption == unionsNodeText))))
				return node;
		}

		return null;
	}

	private void SetExpandingAndVisibleState(IList nodesState)
	{
		ArrayList nodes = new ArrayList();
		Helpers.CollectAllChildNodes(Tree, Tree.RootNode, nodes);

		for (int i = 0; i < nodesState.Count; i++)
		{
			NodeState info = (NodeState)nodesState[i];
			object node = FindSimilarNode(info, nodes);

			if (node != null)
			{
				Tree.SetNodeExpanded(node, info.Expanded);
				if (info.Selected)
					Tree.FocusedNode = node;
			}
		}
	}

	private void RestoreOldNodeDataTags(IList nodes)
	{
		for (int i = 0; i < nodes.Count; i++)
			nodes[i] = null;
	}

	private object InsertNode(object parentNode, string caption, ControlOwner control, int imageIndex)
	{
		object node;

		node = Tree.PrepareNode();

		if (node != null)
		{
			Tree.SetNodeCaption(node, caption);
			Tree.SetNodeImage(node, imageIndex);
			if (control != null)
				NodeMap(node, control);

			Tree.AddChildLast(parentNode, node);
		}
		else
		{
			Tree.BeginUpdate();
			try
			{
				node = Tree.AddChildLast(parentNode, caption, imageIndex, false, control);
				if (control != null)
					NodeMap(node, control);
			}
			finally
			{
				Tree.EndUpdate();
			}
		}

		return node;
	}

	private void CreateDataSourcesNodes(object parentNode, DataSourceGroup dataSourceGroup)
	{
		for (int i = 0; i < dataSourceGroup.Count; i++)
		{
			if (dataSourceGroup[i] is DataSourceGroup)
				CreateDataSourcesNodes(parentNode, (DataSourceGroup)dataSourceGroup[i]);
			else
			{
				DataSource dataSource = (DataSource)dataSourceGroup[i];

				string caption;
				if (dataSource.MetadataObject != null)
					caption = dataSource.MetadataObject.Name;
				else
				{
					dataSource.SQLContext.SQLBuilderExpression.BeginBuild();
					try
					{
						dataSource.FromSource.BuildExpression(dataSource.SQLContext.SQLBuilderExpression, dataSource.SQLContext.SQLBuilderExpression.MainQueryFormat);
					}
					finally
					{
						dataSource.SQLContext.SQLBuilderExpression.EndBuild();
					}

					caption = dataSource.SQLContext.SQLBuilderExpression.Result;
				}

				if (!string.IsNullOrEmpty(dataSource.Alias))
					caption = dataSource.Alias + " --> " + caption;

				if (dataSource.MetadataObject != null && dataSource.MetadataObject.Parent != null)
					caption = caption + " (" + dataSource.MetadataObject.Parent.GetNameSQL(dataSource.SQLContext.SQLBuilderExpressionNonQuoted) + ")";

				InsertNode(parentNode, caption, dataSource, Builder.QueryStructureTreeOptions.DataSourceImageIndex);
			}
		}
	}

	private void CreateQuerySelectListNodes(object UnionSubQueryNode, UnionSubQuery UnionSubQuery)
	{
		if (Builder.QueryStructureTreeOptions.ShowExpressions)
		{
			object selectNode = InsertNode(UnionSubQueryNode, Builder.QueryStructureTreeOptions.ExpressionsNodeText, UnionSubQuery.QueryColumnList, Builder.QueryStructureTreeOptions.ExpressionsNodeImageIndex);

			for (int i = 0; i < UnionSubQuery.QueryColumnList.Count; i++)
			{
				if (!UnionSubQuery.QueryColumnList[i].Select)
					continue;

				QueryColumnListItem columnItem = UnionSubQuery.QueryColumnList[i];
				string text = string.Empty;

				if (columnItem.Alias != null)
					text = columnItem.AliasString + " --> ";

				if (columnItem.ExpressionField != null)
					text += columnItem.ExpressionField.Name;
				else
					text += columnItem.ExpressionString;

				if (columnItem.ExpressionDatasource != null)
					text = text + " (" + columnItem.ExpressionDatasource.GetNameInQuery(columnItem.SQLContext.SQLBuilderExpressionNonQuoted) + ")";

				InsertNode(selectNode, text, UnionSubQuery.QueryColumnList[i], Builder.QueryStructureTreeOptions.ExpressionImageIndex);
			}

			if (Builder.QueryStructureTreeOptions.ExpandExpressionNodes)
				Tree.SetNodeExpanded(selectNode, true);
		}

		if ((UnionSubQuery.FromClause != null) && Builder.QueryStructureTreeOptions.ShowDataSources)
		{
			object dataSourceNode = InsertNode(UnionSubQueryNode, Builder.QueryStructureTreeOptions.DataSourcesNodeText, UnionSubQuery.FromClause, Builder.QueryStructureTreeOptions.DataSourcesNodeImageIndex);

			CreateDataSourcesNodes(dataSourceNode, UnionSubQuery.FromClause);

			if (Builder.QueryStructureTreeOptions.ExpandDataSourceNodes)
				Tree.SetNodeExpanded(dataSourceNode, true);
		}

		NodeMap(UnionSubQueryNode, UnionSubQuery);
	}

	private void CreateUnionNodes(object SubQueryNode, UnionGroup UnionGroup, string UnionGroupCaption)
	{
		// node for all queries of an union
		object queriesNode = InsertNode(SubQueryNode, UnionGroupCaption, UnionGroup, Builder.QueryStructureTreeOptions.QueriesImageIndex);

		for (int i = 0; i < UnionGroup.Count; i++)
		{
			if (UnionGroup[i] is UnionGroup)
				CreateUnionNodes(queriesNode, (UnionGroup)UnionGroup[i]);
			else
			{
				if (UnionGroup[i] is UnionSubQuery)
				{
					UnionSubQuery UnionSubQuery = (UnionSubQuery)UnionGroup[i];
					object subQueryNode = InsertNode(queriesNode, UnionSubQuery.GetResultSQL(UnionSubQuery.SQLContext.SQLBuilderExpression), UnionSubQuery, Builder.QueryStructureTreeOptions.QueriesImageIndex);
					CreateQuerySelectListNodes(subQueryNode, UnionSubQuery);

					if (Builder.QueryStructureTreeOptions.ExpandQueryNodes)
						Tree.SetNodeExpanded(subQueryNode, true);
				}
			}
		}

		if (Builder.QueryStructureTreeOptions.ExpandQueryNodes)
			Tree.SetNodeExpanded(queriesNode, true);
	}

	private object CreateNodes(object SubQueryNode, SubQuery SubQuery)
	{
		object currentSubQuery = InsertNode(SubQueryNode, SubQuery.Caption, SubQuery, Builder.QueryStructureTreeOptions.QueriesImageIndex);

		int queriesCount = SubQuery.Count;
		const int queriesCountWithoutUnionNode = 1;

		if ((queriesCount == queriesCountWithoutUnionNode) && (SubQuery[0] is UnionSubQuery))
			CreateQuerySelectListNodes(currentSubQuery, (UnionSubQuery)SubQuery[0]);
		else
		{
			// node for union operator
			CreateUnionNodes(currentSubQuery, SubQuery, Builder.QueryStructureTreeOptions.UnionsNodeText);
		}

		// processing subqueries
		for (int i = 0; i < SubQuery.SubQueryCount; i++)
			CreateNodes(currentSubQuery, SubQuery.SubQueries[i]);

		if (Builder.QueryStructureTreeOptions.ExpandQueryNodes)
			Tree.SetNodeExpanded(currentSubQuery, true);

		return currentSubQuery;
	}

	private void CreateUnionNodes(object SubQueryNode, UnionGroup UnionGroup)
	{
		CreateUnionNodes(SubQueryNode, UnionGroup, ResourceStrings.GetInternedString("", 59306));
	}

	private void Update()
	{
		if (Builder.IsDisposing)
			return;

		if (!Builder.PanesConfigurationOptions.LeftTreePaneVisible)
			return;

		Tree.BeginUpdate();
		try
		{
			IList visibleAndExpandedState = UpdateExpandingAndVisibleState();
			ClearControlAndNodeMaps();
			if (Builder.SyntaxProvider != null)
			{
				var currentQuery = CreateNodes(Tree.RootNode, Builder.Query);
				Tree.SetNodeExpanded(currentQuery, true);
			}

			SetExpandingAndVisibleState(visibleAndExpandedState);
			RestoreOldNodeDataTags(visibleAndExpandedState);
		}
		finally
		{
			Tree.EndUpdate();
		}
	}

	/// <exclude/>
	public void SelectOwnerNode(ControlOwner owner)
	{
		if (!Tree.GetControl().Visible)
			return;

		Tree.BeginUpdate();
		try
		{
			object firstNode = Tree.RootNode;
			object node = FindNodeByTag(owner, firstNode);

			if (node != null)
			{
				Tree.FocusedNode = node;
			}
		}
		finally
		{
			Tree.EndUpdate();
		}
	}

	private object FindNodeByTag(ControlOwner owner, object Parent)
	{
		while (owner != null)
		{
			var node = Tree.GetNodeFirstChild(Parent);
			while (node != null)
			{
				object nodeTag = Tree.GetNodeTag(node);
				if (nodeTag == owner)
					return node;

				if (Tree.NodeHasChildren(node))
				{
					var FindNode = FindNodeByTag(owner, node);
					if (FindNode != null)
						return FindNode;
				}

				node = Tree.GetNodeNextSibling(node);
			}

			return null;
		}

		return null;
	}

	private QueryBuilder FQueryBuilder;
	private QueryStructureTreeOptions FQueryStructureTreeOptions;
	private ICustomTreeView FTreeView;
	private Dictionary<object, ControlOwner> ControlsToTreeMap;
	private Dictionary<ControlOwner, object> TreeToControlsMap;

	private struct NodeState
	{
		public bool Expanded;
		public bool Selected;
		public bool IsUnion;
		public ControlOwner ControlOwner;
	}

	/// <exclude/>
	public QueryBuilder Builder
	{
		get
		{
			return FQueryBuilder;
		}

		set
		{
			if (FQueryBuilder == value)
				return;

			if (FQueryBuilder != null)
			{
				Builder.SQLUpdated -= OnSQLUpdated;
				Builder.QueryColumnListUpdated -= OnQueryColumnListUpdated;
				if (Tree != null)
					ClearControlAndNodeMaps();
			}

			FQueryBuilder = value;

			if (FQueryBuilder != null)
			{
				Builder.SQLUpdated += OnSQLUpdated;
				Builder.QueryColumnListUpdated += OnQueryColumnListUpdated;
				if (Tree != null)
					Update();
			}
		}
	}

	/// <exclude/>
	public QueryStructureTreeOptions TreeOptions
	{
		get
		{
			return FQueryStructureTreeOptions;
		}

		set
		{
			if (FQueryStructureTreeOptions != value)
			{
				FQueryStructureTreeOptions.Assign(value);
			}
		}
	}

	/// <exclude/>
	public ICustomTreeView Tree
	{
		get {
			return FTreeView;
		}

		set {
			if (FTreeView == value)
				return;

			if (FTreeView != null)
			{
				Tree.NodeFocused -= OnNodeFocused;
				Tree.NodeDoubleClick -= OnNodeDoubleClick;
				if (Builder != null)
					ClearControlAndNodeMaps();
			}

			FTreeView = value;

			if (Tree != null)
			{
				Tree.NodeFocused += OnNodeFocused;
				Tree.NodeDoubleClick += OnNodeDoubleClick;
				if (Builder != null)
					Update();
			}
		}
	}
}
#endif
}
