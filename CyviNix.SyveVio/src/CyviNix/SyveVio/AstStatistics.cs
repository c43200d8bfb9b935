/*
 * Computes, for every node of an AST, which data sources and columns it uses, by walking the tree
 * depth-first while keeping a stack of the currently open nodes. On entering a node an empty
 * statistics row is created; on leaving it, the sources and columns found at that node are
 * recorded, the node is popped, and its row is merged into every node still on the stack, so each
 * ancestor accumulates its descendants' usage. Virtual metadata objects are expanded by cloning
 * their expression tree and walking it on the same stack, and anything found during such an
 * expansion goes into the virtual dictionaries. All work happens in the constructor; cloned trees
 * and created columns are collected and disposed by Dispose.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Determines Query statistics for AstNode expression tree
	/// </summary>
	public class AstStatistics : IDisposable
	{
		/// <summary>
		/// Root Node of AST
		/// </summary>
		public AstNodeBase RootNode { get { return rootNode; } }

		/// <summary>
		/// DataSources bound to each node
		/// </summary>
		public IDictionary<AstNodeBase, HashSet<SQLFromSource>>  UsedDatasources { get { return usedDatasources; } }

		/// <summary>
		/// Database objects columns bound to each node
		/// </summary>
		public IDictionary<AstNodeBase, HashSet<SQLObjectColumn>>  UsedColumns { get { return usedColumns; } }

		/// <summary>
		/// Virtual DataSources bound to each node
		/// </summary>
		public IDictionary<AstNodeBase, HashSet<SQLFromSource>>  UsedVirtualDatasources { get { return usedVirtualDatasources; } }

		/// <summary>
		/// Virtual columns bound to each node
		///  </summary>
		public IDictionary<AstNodeBase, HashSet<SQLObjectColumn>>  UsedVirtualColumns { get { return usedVirtualColumns; } }

		/// <summary>
		/// Statistics rooted at SQL select sub-query or standard select select. Stores columns, selected at sub-query
		/// </summary>
		public IDictionary<AstNodeBase, HashSet<SQLObjectColumn>> SelectedColumns { get { return selectedColumns; } }

		/// <summary>
		/// Statistics rooted at SQL select sub-query or standard select select. Stores virtual columns, selected at sub-query
		/// </summary>
		public IDictionary<AstNodeBase, HashSet<SQLObjectColumn>> SelectedVirtualColumns { get { return selectedVirtualColumns; } }

		/// <summary>
		/// Scans from the top of the stack downward, so the innermost open node of type T is
		/// returned; null when no such node is open.
		/// </summary>
		private T GetNodeInStack<T>() where T : AstNodeBase
		{
			for (var i = nodesStack.Count - 1; i >= 0; i--)
			{
				var result = nodesStack[i] as T;
				if (result != null)
					return result;
			}
			return null;
		}

		private IList<T> GetNodeChildren<T>() where T : AstNodeBase
		{
			var result = new List<T>();
			foreach (var child in nodesStack)
			{
				var nodeChild = child as T;
				if (nodeChild == null)
					continue;
				result.Add(nodeChild);
			}
			return null;
		}

		/// <summary>
		/// Recomputed from the stack on every access; either may be null when the walk is not
		/// inside a sub-query.
		/// </summary>
		private SQLSubSelectStatement subSelectNode {get { return GetNodeInStack<SQLSubSelectStatement>(); }}
		private SQLSubQuerySelectExpression subQuerySelect { get { return GetNodeInStack<SQLSubQuerySelectExpression>(); } }

		/// <summary>
		/// identsToAnalyze lists the virtual metadata objects currently being expanded; a non-empty
		/// list means the walk is inside a virtual expression, which routes findings to the virtual
		/// dictionaries.
		/// </summary>
		private bool HasSourcesExpressions() { return identsToAnalyze.Count > 0; }
		private bool ContainsIndent(MetadataItem item) { return identsToAnalyze.IndexOf(item) != -1; }
		private void AddIndent(MetadataItem item) { identsToAnalyze.Add(item); }
		/// <summary>
		/// Removes the last entry, which relies on the strict AddIndent/RemoveIndent pairing inside
		/// the try/finally of ProcessNodeSource.
		/// </summary>
		private void RemoveIndent(MetadataItem item) { identsToAnalyze.RemoveAt(identsToAnalyze.Count - 1); }

		/// <summary>
		/// Called once on node entry; Dictionary.Add throws if the same node instance is entered
		/// twice in one walk. Selected-column sets exist only for the two sub-query node kinds,
		/// which FillSelectedColumns indexes directly.
		/// </summary>
		private void AddNodeStatisticsRow(AstNodeBase node)
		{
			usedDatasources.Add(node, new HashSet<SQLFromSource>());
			usedColumns.Add(node, new HashSet<SQLObjectColumn>());
			usedVirtualDatasources.Add(node, new HashSet<SQLFromSource>());
			usedVirtualColumns.Add(node, new HashSet<SQLObjectColumn>());
			if (node is SQLSubQuerySelectExpression || node is SQLSubSelectStatement)
			{
				SelectedColumns.Add(node, new HashSet<SQLObjectColumn>());
				SelectedVirtualColumns.Add(node, new HashSet<SQLObjectColumn>());
			}
		}

		/// <summary>
		/// Unions each of srcNode's sets into dstNode's; dstNode must already have a row or the
		/// indexer throws, while a missing srcNode row is simply skipped.
		/// </summary>
		private void AppendParentStatistics(AstNodeBase dstNode, AstNodeBase srcNode)
		{
			HashSet<SQLFromSource> srcDatasources;
			if (usedDatasources.TryGetValue(srcNode, out srcDatasources))
				usedDatasources[dstNode].UnionWith(srcDatasources);

			HashSet<SQLObjectColumn> srcColumns;
			if (usedColumns.TryGetValue(srcNode, out srcColumns))
				usedColumns[dstNode].UnionWith(srcColumns);

			HashSet<SQLFromSource> srcSQLFromSources;
			if (usedVirtualDatasources.TryGetValue(srcNode, out srcSQLFromSources))
				usedVirtualDatasources[dstNode].UnionWith(srcSQLFromSources);

			HashSet<SQLObjectColumn> srcVirtColumns;
			if (usedVirtualColumns.TryGetValue(srcNode, out srcVirtColumns))
				usedVirtualColumns[dstNode].UnionWith(srcVirtColumns);

			// Selected virtual columns are merged only when both nodes are sub-query kinds, since
			// only those have entries in this dictionary.
			if (selectedVirtualColumns.ContainsKey(srcNode) && selectedVirtualColumns.ContainsKey(dstNode))
			{
				var srcSelectedVirtualColumns = selectedVirtualColumns[srcNode];
				var dstSelectedVirtualColumns = selectedVirtualColumns[dstNode];
				if (dstSelectedVirtualColumns == null || srcSelectedVirtualColumns == null)
					return;
				dstSelectedVirtualColumns.UnionWith(srcSelectedVirtualColumns);
			}
		}

		/// <summary>
		/// Records sqlFromSource against node, in the virtual set while an expansion is active. A
		/// CTE reference inherits the CTE's statistics. A virtual metadata object has its
		/// expression AST cloned into node's context and walked on the shared stack; node is still
		/// on that stack, so the clone's usage flows into node and its ancestors.
		/// </summary>
		private void ProcessNodeSource(AstNodeBase node, SQLFromSource sqlFromSource)
		{
			if (!HasSourcesExpressions())
				usedDatasources[node].Add(sqlFromSource);
			else
				usedVirtualDatasources[node].Add(sqlFromSource);

			var sqlFromObject = sqlFromSource as SQLFromObject;

			if (sqlFromObject != null && sqlFromObject.CTEObject != null)
				AppendParentStatistics(sqlFromSource, sqlFromObject.CTEObject);

			MetadataObject mdObj = sqlFromSource.MetadataObject;
			if (mdObj == null || !mdObj.IsVirtual())
				return;

			// An object already being expanded further up is skipped, so a virtual object that
			// refers back to itself, directly or through others, does not recurse endlessly.
			if (ContainsIndent(mdObj))
				return; // recursion aggregation

			AddIndent(mdObj);
			// The finally block keeps identsToAnalyze balanced even if cloning or walking throws.
			try
			{
				var root = mdObj.ExpressionAST.Clone(node.SQLContext);
				virtualExpressionsTreeList.Add(root);

				var virtualNodesStack = new System.Collections.ArrayList();
				var nodeDisabled = new System.Collections.ArrayList();

				// The two lists are local scratch state for the preparation call and are not used
				// afterwards.
				root.PrepareAndFixupRecursive(virtualNodesStack, nodeDisabled, true);
				var enumerator = new AstWalker(root);
				ProcessDFSCycle(enumerator.Items);
			}
			finally
			{
				RemoveIndent(mdObj);
			}
		}

		private void ProcessNodeColumn(AstNodeBase node, SQLObjectColumn sqlObjectColumn)
		{
			// on no expressions
			if (!HasSourcesExpressions())
			{
				usedColumns[node].Add(sqlObjectColumn);
				return;
			}

			// process columns from virtual objects
			usedVirtualColumns[node].Add(sqlObjectColumn);
		}

		/// <summary>
		/// Adds node's used and virtual columns to both the innermost open sub-query select and
		/// sub-select; nothing is recorded unless both kinds are open.
		/// </summary>
		private void FillSelectedColumns(AstNodeBase node)
		{
			var subSelect = subSelectNode;
			var subQuerySelectExpr = subQuerySelect;

			if (subQuerySelectExpr == null || subSelect == null)
				return;

			var nodeSelectedColumns = usedColumns[node];
			selectedColumns[subQuerySelectExpr].UnionWith(nodeSelectedColumns);
			selectedColumns[subSelect].UnionWith(nodeSelectedColumns);

			var nodeTreeSelectedColumns = usedVirtualColumns[node];
			selectedVirtualColumns[subQuerySelectExpr].UnionWith(nodeTreeSelectedColumns);
			selectedVirtualColumns[subSelect].UnionWith(nodeTreeSelectedColumns);
		}

		/// <summary>
		/// Recurses through nested groups so that only leaf sources reach ProcessNodeFromSource;
		/// group nodes themselves are not recorded.
		/// </summary>
		private void ProcessFromGroup(AstNodeBase node, SQLFromGroup fromGroup)
		{
			foreach (SQLFromSource from in fromGroup.Items)
			{
				var subFromGroup = from as SQLFromGroup;
				if (subFromGroup != null)
				{
					ProcessFromGroup(node, subFromGroup);
				}
				else
				{
					ProcessNodeFromSource(node, from);
				}
			}
		}

		/// <summary>
		/// Records the source, then builds one column per metadata field from the field's qualified
		/// name, binds it to the source, keeps it for disposal and records it against node; used by
		/// the SELECT * forms.
		/// </summary>
		private void ProcessNodeFromSource(AstNodeBase node, SQLFromSource sqlFromSource)
		{
			ProcessNodeSource(node, sqlFromSource);
			foreach (MetadataField metaField in sqlFromSource.Metadata.Fields)
			{
				using (SQLQualifiedName sqlName = metaField.GetSQLQualifiedName())
				{
					var sqlObjectColumn = new SQLObjectColumn(sqlName.SQLContext);
					sqlObjectColumn.Datasource = sqlFromSource;
					sqlObjectColumn.Assign(sqlName);
					virtualExpressionsTreeList.Add(sqlObjectColumn);
					ProcessNodeColumn(node, sqlObjectColumn);
				}
			}
		}

		/// <summary>
		/// Consumes the walker's enter and exit events. Because nodesStack is shared, nested calls
		/// made through ProcessNodeSource add their findings to the same open ancestors.
		/// </summary>
		private void ProcessDFSCycle(IEnumerable<WalkItem> items)
		{
			foreach (var item in items)
			{
				switch (item.Stage)
				{
					case WalkStage.NodeEnter:
						var enteredNode = item.Node;
						nodesStack.Add(enteredNode);
						AddNodeStatisticsRow(enteredNode);
						break;
					case WalkStage.NodeExit:

						// process sources
						var sqlFromSource = item.Node as SQLFromSource;
						// Groups are excluded so that only concrete sources are recorded at this
						// point.
						if (sqlFromSource != null && !(sqlFromSource is SQLFromGroup))
							ProcessNodeSource(item.Node, sqlFromSource);

						// process sql objects columns
						var sqlObjectColumn = item.Node as SQLObjectColumn;
						if (sqlObjectColumn != null)
						{
							// A column with a resolved datasource records both that source and
							// itself on the column node.
							if (sqlObjectColumn.Datasource != null)
							{
								ProcessNodeSource(sqlObjectColumn, sqlObjectColumn.Datasource);
								ProcessNodeColumn(sqlObjectColumn, sqlObjectColumn);
							}
							else
							{
								// make SQLFromSource from expression
								var sqlContext = sqlObjectColumn.SQLContext;
								// Copies the column's qualified name and deletes its part at index
								// 0; the result names a synthetic FROM object, and a clone of the
								// column is bound to it so the source can be recorded.
								var newSQLDatabaseObject = new SQLDatabaseObject(sqlContext);
								newSQLDatabaseObject.Assign(sqlObjectColumn);
								newSQLDatabaseObject.Delete(0);

								var sqlFromObject = new SQLFromObject(sqlContext) { Name = newSQLDatabaseObject };
								virtualExpressionsTreeList.Add(sqlFromObject);
								var newSQLSelectItemExpression = (SQLObjectColumn)sqlObjectColumn.Clone(sqlContext);
								virtualExpressionsTreeList.Add(newSQLSelectItemExpression);
								newSQLSelectItemExpression.Datasource = sqlFromObject;
								ProcessNodeSource(sqlObjectColumn, sqlFromObject);
								ProcessNodeColumn(sqlObjectColumn, newSQLSelectItemExpression);
							}
						}

						// process sql select expression
						if (item.Node is SQLSelectItemExpression)
							FillSelectedColumns(item.Node);

						// process sql select item *
						var sqlSelectItemAllColumns = item.Node as SQLSelectItemAllColumns;
						if (sqlSelectItemAllColumns != null)
						{
							// For *, every field of every source in the innermost sub-query
							// select's FROM clause is counted as used by this node before the
							// selected columns are filled.
							var node = sqlSelectItemAllColumns;
							var curSubSelect = subQuerySelect;
							if (curSubSelect != null && curSubSelect.From != null)
							{
								// add columns to used
								ProcessFromGroup(node, curSubSelect.From);
							}

							FillSelectedColumns(item.Node);
						}

						var sqlSelectItemAllTableColumns = item.Node as SQLSelectItemAllTableColumns;
						if (sqlSelectItemAllTableColumns != null)
						{
							// Table.* is expanded only when its object has a resolved datasource;
							// otherwise nothing is recorded and no selected columns are filled.
							if (sqlSelectItemAllTableColumns.DatabaseObject != null &&
								sqlSelectItemAllTableColumns.DatabaseObject.Datasource != null)
							{
								ProcessNodeFromSource(sqlSelectItemAllTableColumns, sqlSelectItemAllTableColumns.DatabaseObject.Datasource);
								FillSelectedColumns(item.Node);
							}
						}

						// leave node and pass its statistics to the enclosing nodes
						nodesStack.RemoveAt(nodesStack.Count - 1);
						// Every remaining entry is an ancestor. For root A containing B containing
						// C, exiting C merges into B and A; exiting B then merges again into A,
						// which HashSet union makes harmless.
						foreach (var parentNode in nodesStack)
							AppendParentStatistics(parentNode, item.Node);
						break;
				}
			}
		}

		/// <summary>
		/// Initializes AST Statistics tool from root Node
		/// </summary>
		/// <param name="rootNode">Instance of AstNodeBase class</param>
		public AstStatistics(AstNodeBase rootNode)
		{
			// The whole analysis runs here, once; nothing updates the dictionaries afterwards.
			this.rootNode = rootNode;
			ProcessDFSCycle(new AstWalker(rootNode).Items);
		}

		///<summary>
		///Disposes from virtual columns tree
		///</summary>
		public void Dispose()
		{
			// Disposes only the nodes this instance created during the walk, not the tree rooted
			// at RootNode.
			foreach (var virtualNode in virtualExpressionsTreeList)
			{
				virtualNode.Dispose();
			}
		}

		/// <summary>
		/// Holds the cloned expression trees and created columns and sources so that Dispose can
		/// release them.
		/// </summary>
		private readonly IList<AstNodeBase> virtualExpressionsTreeList = new List<AstNodeBase>();
		private readonly IDictionary<AstNodeBase, HashSet<SQLFromSource>> usedDatasources = new Dictionary<AstNodeBase, HashSet<SQLFromSource>>();
		private readonly IDictionary<AstNodeBase, HashSet<SQLObjectColumn>>  usedColumns = new Dictionary<AstNodeBase, HashSet<SQLObjectColumn>>();
		private readonly IDictionary<AstNodeBase, HashSet<SQLFromSource>>  usedVirtualDatasources = new Dictionary<AstNodeBase, HashSet<SQLFromSource>>();
		private readonly IDictionary<AstNodeBase, HashSet<SQLObjectColumn>>  usedVirtualColumns = new Dictionary<AstNodeBase, HashSet<SQLObjectColumn>>();
		private readonly IDictionary<AstNodeBase, HashSet<SQLObjectColumn>>  selectedColumns = new Dictionary<AstNodeBase, HashSet<SQLObjectColumn>>();
		private readonly IDictionary<AstNodeBase, HashSet<SQLObjectColumn>>  selectedVirtualColumns = new Dictionary<AstNodeBase, HashSet<SQLObjectColumn>>();
		private readonly AstNodeBase rootNode;
		/// <summary>
		/// Open nodes from the root down to the current node, shared by the main walk and nested
		/// virtual walks.
		/// </summary>
		private readonly IList<AstNodeBase> nodesStack = new List<AstNodeBase>();
		private readonly IList<MetadataItem> identsToAnalyze = new List<MetadataItem>();
	}
}
