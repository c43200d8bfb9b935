// Stands in for DevExpress.XtraTreeList (with .Nodes, .Columns, .ViewInfo): a tree list built on a Windows
// Forms TreeView. A node (TreeListNode, a TreeNode) keeps one value per column and shows the first;
// nodes can be multi-selected, sorted through CompareNodeValues, drawn through CustomDrawNodeCell and
// edited in place. HasChildren on a node without children shows the expand button until it is expanded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, RowIndicator }
	public enum DragNodesMode { None, Single, Multiple }

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool AllowIncrementalSearch { get; set; }
		public bool AllowExpandOnDblClick { get; set; } = true;
		public bool ShowToolTips { get; set; } = true;
		public DragNodesMode DragNodesMode { get; set; }
	}

	public class TreeListOptionsDragAndDrop
	{
		public DragNodesMode DragNodesMode { get; set; }
	}

	public class TreeListOptionsSelection
	{
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool InvertSelection { get; set; }
		public bool MultiSelect { get; set; }
	}

	public class TreeListOptionsView
	{
		public bool ShowColumns { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowRoot { get; set; } = true;
		public bool ShowButtons { get; set; } = true;
	}

	public class TreeListAppearanceCollection
	{
		public AppearanceObject Empty { get; } = new AppearanceObject { BackColor = SystemColors.Window, ForeColor = SystemColors.WindowText };
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; }
	}

	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
		public TreeListNode OldNode { get; }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class BeforeExpandEventArgs : NodeEventArgs
	{
		public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
		public bool CanExpand { get; set; } = true;
	}

	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

	public class CompareNodeValuesEventArgs : EventArgs
	{
		public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, TreeListColumn column, int result)
		{ Node1 = node1; Node2 = node2; Column = column; Result = result; }
		public TreeListNode Node1 { get; }
		public TreeListNode Node2 { get; }
		public TreeListColumn Column { get; }
		public object NodeValue1 => Node1.GetValue(Column);
		public object NodeValue2 => Node2.GetValue(Column);
		public SortOrder SortOrder => Column.SortOrder;
		public int Result { get; set; }
	}

	public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

	public class CustomDrawNodeCellEventArgs : EventArgs
	{
		internal CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, TreeListNode node, TreeListColumn column, string text, bool focused, AppearanceObject appearance)
		{ Graphics = graphics; Cache = new Utils.Drawing.GraphicsCache(graphics); Bounds = bounds; Node = node; Column = column; CellText = text; Focused = focused; Appearance = appearance; }
		public Graphics Graphics { get; }
		public Utils.Drawing.GraphicsCache Cache { get; }
		public Rectangle Bounds { get; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public string CellText { get; set; }
		public bool Focused { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
	}

	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
		public TreeListColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class TreeListHitInfo
	{
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public HitInfoType HitInfoType { get; internal set; }
	}

	/// <summary>The selected nodes of a TreeList.</summary>
	public class TreeListMultiSelection : TreeListSelection
	{
		internal TreeListMultiSelection(TreeList owner) : base(owner) { }
	}

	public class TreeListSelection : IEnumerable
	{
		internal readonly List<TreeListNode> nodes = new List<TreeListNode>();
		private readonly TreeList owner;
		internal TreeListSelection(TreeList owner) { this.owner = owner; }
		public int Count => nodes.Count;
		public TreeListNode this[int index] => nodes[index];
		public void Clear() { var old = nodes.ToList(); nodes.Clear(); owner.Invalidate(); }
		public void Add(TreeListNode node) { if (!nodes.Contains(node)) nodes.Add(node); owner.Invalidate(); }
		public void Remove(TreeListNode node) { nodes.Remove(node); owner.Invalidate(); }
		public IEnumerator GetEnumerator() => nodes.ToList().GetEnumerator();
	}

	public class TreeList : EditorContainer, ISupportInitialize
	{
		private readonly TreeListNodes nodes;
		private readonly TreeListMultiSelection selection;
		private int sortLock;
		private bool editing;

		public TreeList()
		{
			nodes = new TreeListNodes(base.Nodes);
			selection = new TreeListMultiSelection(this);
			Columns = new TreeListColumnCollection(this);
			DrawMode = TreeViewDrawMode.OwnerDrawText;
			HideSelection = false;
			FullRowSelect = true;
		}

		public TreeListColumnCollection Columns { get; }
		public new TreeListNodes Nodes => nodes;
		public TreeListSelection Selection => selection;
		public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

		public new BorderStyles BorderStyle
		{
			get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default;
			set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
		}

		public object SelectImageList { get => ImageList; set => ImageList = value as ImageList; }

		public TreeListNode FocusedNode
		{
			get => SelectedNode as TreeListNode;
			set => SelectedNode = value;
		}

		public int TopVisibleNodeIndex
		{
			get { int i = 0; for (var n = Nodes.Count > 0 ? base.Nodes[0] : null; n != null && n != TopNode; n = n.NextVisibleNode) i++; return i; }
			set { var n = Nodes.Count > 0 ? base.Nodes[0] : null; for (int i = 0; i < value && n?.NextVisibleNode != null; i++) n = n.NextVisibleNode; if (n != null) TopNode = n; }
		}

		public event BeforeExpandEventHandler BeforeExpand;
		public new event NodeEventHandler AfterExpand;
		public new event NodeEventHandler AfterCollapse;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event CompareNodeValuesEventHandler CompareNodeValues;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event CancelEventHandler ShowingEditor;
		public event CellValueChangedEventHandler CellValueChanged;

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Adds a node under parent (null: at the root) with the given column values.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

		/// <summary>The tag is set before the node is added (a sorted tree compares the node as it goes in).</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			var node = new TreeListNode(nodeData as object[] ?? new[] { nodeData }) { Tag = tag };
			var target = parentNode == null ? base.Nodes : ((TreeNode)parentNode).Nodes;
			if (parentNode != null) parentNode.RemovePlaceholder();
			target.Add(node);
			return node;
		}

		public int GetNodeIndex(TreeListNode node) => node?.Index ?? -1;

		public void SetNodeIndex(TreeListNode node, int index)
		{
			var collection = node.Parent?.Nodes ?? base.Nodes;
			if (node.Index == index) return;
			bool wasSelected = SelectedNode == node;
			collection.Remove(node);
			collection.Insert(Math.Max(0, Math.Min(index, collection.Count)), node);
			if (wasSelected) SelectedNode = node;
		}

		public void DeleteNode(TreeListNode node)
		{
			selection.nodes.Remove(node);
			node.Remove();
		}

		public void ClearNodes()
		{
			selection.nodes.Clear();
			base.Nodes.Clear();
		}

		public TreeListHitInfo CalcHitInfo(Point point)
		{
			var info = HitTest(point);
			var hit = new TreeListHitInfo { Node = info.Node as TreeListNode };
			// The column is always the first one in this stub, whatever the x position of the
			// point; DevExpress gives the column under the point.
			if (hit.Node != null) hit.Column = Columns.Count > 0 ? Columns[0] : null;
			hit.HitInfoType = hit.Node == null ? HitInfoType.Empty
				: info.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button
				: info.Location == TreeViewHitTestLocations.Image ? HitInfoType.SelectImage : HitInfoType.Cell;
			return hit;
		}

		public void BeginSort() => sortLock++;

		public void EndSort()
		{
			if (sortLock > 0) sortLock--;
			ApplySort();
		}

		internal void ApplySort()
		{
			if (sortLock > 0) return;
			var column = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
			var sorter = column == null ? null : new NodeComparer(this, column);
			if (column == null) { if (TreeViewNodeSorter != null) TreeViewNodeSorter = null; }
			else TreeViewNodeSorter = sorter;
		}

		private sealed class NodeComparer : IComparer
		{
			private readonly TreeList owner;
			private readonly TreeListColumn column;
			public NodeComparer(TreeList owner, TreeListColumn column) { this.owner = owner; this.column = column; }
			public int Compare(object x, object y)
			{
				if (!(x is TreeListNode a) || !(y is TreeListNode b)) return 0;
				// The default result compares node text, which is the value in the first column,
				// ignoring case, whatever column is sorted. DevExpress compares the values of the
				// sorted column.
				int result = string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase);
				if (column.SortMode == XtraGrid.ColumnSortMode.Custom && owner.CompareNodeValues != null)
				{
					var args = new CompareNodeValuesEventArgs(a, b, column, result);
					owner.CompareNodeValues(owner, args);
					result = args.Result;
				}
				return column.SortOrder == SortOrder.Descending ? -result : result;
			}
		}

		public void ShowEditor()
		{
			if (!OptionsBehavior.Editable || SelectedNode == null) return;
			LabelEdit = true;
			editing = true;
			SelectedNode.BeginEdit();
		}

		public void CloseEditor(bool cancel) { if (editing) SelectedNode?.EndEdit(cancel); }
		public void CancelCurrentEdit() => CloseEditor(true);

		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
			var args = new CancelEventArgs();
			ShowingEditor?.Invoke(this, args);
			e.CancelEdit = args.Cancel;
			base.OnBeforeLabelEdit(e);
		}

		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			editing = false;
			LabelEdit = false;
			if (e.CancelEdit || e.Label == null || !(e.Node is TreeListNode node)) return;
			node.SetValue(0, e.Label);
			// Only the first column can be edited in this stub, so the column reported is always
			// the first one; DevExpress edits the focused column.
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, Columns.Count > 0 ? Columns[0] : null, e.Label));
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			base.OnBeforeExpand(e);
			if (!(e.Node is TreeListNode node)) return;
			var args = new BeforeExpandEventArgs(node);
			BeforeExpand?.Invoke(this, args);
			if (!args.CanExpand) { e.Cancel = true; return; }
			node.RemovePlaceholder();
		}

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			base.OnAfterExpand(e);
			if (e.Node is TreeListNode node) AfterExpand?.Invoke(this, new NodeEventArgs(node));
		}

		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			base.OnAfterCollapse(e);
			if (e.Node is TreeListNode node) AfterCollapse?.Invoke(this, new NodeEventArgs(node));
		}

		private TreeListNode lastFocused;

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			var node = e.Node as TreeListNode;
			if (node != null && !(OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0)) selection.nodes.Clear();
			if (node != null && !selection.nodes.Contains(node)) selection.nodes.Add(node);
			Invalidate();
			var old = lastFocused;
			lastFocused = node;
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Clicking anywhere on a row selects it, not only on its text.
			var hit = HitTest(e.Location);
			if (hit.Node != null && hit.Location != TreeViewHitTestLocations.PlusMinus && SelectedNode != hit.Node) SelectedNode = hit.Node;
			base.OnMouseDown(e);
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			base.OnDrawNode(e);
			if (!(e.Node is TreeListNode node) || e.Bounds.IsEmpty) { e.DrawDefault = true; return; }
			var bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(e.Bounds.Width, ClientSize.Width - e.Bounds.X), e.Bounds.Height);
			bool selected = selection.nodes.Contains(node);
			var appearance = new AppearanceObject
			{
				BackColor = selected ? SystemColors.Highlight : Appearance.Row.BackColor.IsEmpty ? BackColor : Appearance.Row.BackColor,
				ForeColor = selected ? SystemColors.HighlightText : Appearance.Row.ForeColor.IsEmpty ? ForeColor : Appearance.Row.ForeColor,
				Font = Font
			};
			// Each node is drawn as one cell for the first column, and the event is raised once
			// per node. DevExpress raises CustomDrawNodeCell for every cell of every visible
			// column.
			var args = new CustomDrawNodeCellEventArgs(e.Graphics, bounds, node, Columns.Count > 0 ? Columns[0] : null, node.Text, (e.State & TreeNodeStates.Focused) != 0, appearance);
			CustomDrawNodeCell?.Invoke(this, args);
			if (args.Handled) return;
			using (var brush = new SolidBrush(appearance.BackColor)) e.Graphics.FillRectangle(brush, bounds);
			TextRenderer.DrawText(e.Graphics, args.CellText, Font, bounds, appearance.ForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
		}
	}

	/// <summary>The child nodes of a TreeList or of a node (expand placeholders are not counted).</summary>
	public class TreeListNodes : IEnumerable
	{
		private readonly TreeNodeCollection items;
		internal TreeListNodes(TreeNodeCollection items) { this.items = items; }
		private IEnumerable<TreeListNode> Nodes => items.OfType<TreeListNode>();
		public int Count => Nodes.Count();
		public TreeListNode this[int index] => Nodes.ElementAt(index);
		public TreeListNode FirstNode => Nodes.FirstOrDefault();
		public TreeListNode LastNode => Nodes.LastOrDefault();
		public void Clear() => items.Clear();
		public void Remove(TreeListNode node) => items.Remove(node);
		public IEnumerator GetEnumerator() => Nodes.ToList().GetEnumerator();
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A TreeList node: a TreeNode holding one value per column.</summary>
	public class TreeListNode : TreeNode
	{
		private sealed class Placeholder : TreeNode { }
		private object[] values;
		private TreeListNodes nodes;

		internal TreeListNode(object[] values) { this.values = values; Text = values.Length > 0 ? values[0]?.ToString() ?? "" : ""; }

		public TreeList TreeList => TreeView as TreeList;
		public TreeListNode ParentNode => Parent as TreeListNode;
		public new TreeListNode PrevNode => base.PrevNode as TreeListNode;
		public new TreeListNode NextNode => base.NextNode as TreeListNode;
		public new TreeListNode FirstNode => Nodes.FirstNode;
		public new TreeListNode LastNode => Nodes.LastNode;
		public new TreeListNodes Nodes => nodes ?? (nodes = new TreeListNodes(base.Nodes));
		/// <summary>
		/// Here Id is the index among siblings, so nodes under different parents share ids and a
		/// node's Id changes when it moves. DevExpress gives each node of a tree list its own Id.
		/// </summary>
		public int Id => Index;
		public int Level => base.Level;
		public bool Expanded { get => IsExpanded; set { if (value) Expand(); else Collapse(); } }
		public int SelectImageIndex { get => SelectedImageIndex; set => SelectedImageIndex = value; }

		public bool Selected
		{
			get => TreeList?.Selection.nodes.Contains(this) ?? false;
			set
			{
				var list = TreeList;
				if (list == null) return;
				if (!value) { list.Selection.Remove(this); return; }
				if (!list.OptionsSelection.MultiSelect || (Control.ModifierKeys & Keys.Control) == 0) list.Selection.nodes.Clear();
				list.Selection.Add(this);
				if (list.SelectedNode != this) list.SelectedNode = this;
			}
		}

		public bool HasChildren
		{
			get => base.Nodes.Count > 0;
			set
			{
				if (value && base.Nodes.Count == 0) base.Nodes.Add(new Placeholder());
				else if (!value) RemovePlaceholder();
			}
		}

		internal void RemovePlaceholder()
		{
			foreach (var p in base.Nodes.OfType<Placeholder>().ToList()) p.Remove();
		}

		public object this[int columnIndex] { get => GetValue(columnIndex); set => SetValue(columnIndex, value); }

		public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;

		public object GetValue(object column) =>
			column is TreeListColumn c ? GetValue(c.AbsoluteIndex) : column is int i ? GetValue(i) : null;

		public void SetValue(int columnIndex, object value)
		{
			if (columnIndex >= values.Length) Array.Resize(ref values, columnIndex + 1);
			values[columnIndex] = value;
			if (columnIndex == 0) Text = value?.ToString() ?? "";
		}

		public void SetValue(object column, object value) =>
			SetValue(column is TreeListColumn c ? c.AbsoluteIndex : column is int i ? i : 0, value);
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		internal TreeList owner;
		private SortOrder sortOrder;
		private XtraGrid.ColumnSortMode sortMode;
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public bool Visible { get; set; } = true;
		public int VisibleIndex { get; set; }
		public int Width { get; set; } = 75;
		public int AbsoluteIndex => owner?.Columns.IndexOf(this) ?? -1;
		public SortOrder SortOrder { get => sortOrder; set { sortOrder = value; owner?.ApplySort(); } }
		public XtraGrid.ColumnSortMode SortMode { get => sortMode; set { sortMode = value; owner?.ApplySort(); } }
	}

	public class TreeListColumnCollection : List<TreeListColumn>
	{
		private readonly TreeList owner;
		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
		public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
		public new void Add(TreeListColumn column) { column.owner = owner; base.Add(column); owner.ApplySort(); }
		public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	/// <summary>Identifies the cell a tool tip belongs to.</summary>
	public class TreeListCellToolTipInfo
	{
		public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj) { Node = node; Column = column; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public override bool Equals(object obj) => obj is TreeListCellToolTipInfo o && o.Node == Node && o.Column == Column;
		public override int GetHashCode() => Node?.GetHashCode() ?? 0;
	}
}
