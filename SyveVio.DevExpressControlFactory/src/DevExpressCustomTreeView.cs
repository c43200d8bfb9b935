/*
 * Adapts a DevExpress TreeList to the ICustomTreeView interface, so callers can drive a tree
 * through untyped node objects. Each node is a TreeListNode whose caption sits in the single
 * column added by the constructor, and the control itself stands for the root, mapped to the
 * top-level Nodes collection. Private _host_ handlers turn TreeList events into the interface's
 * events: focus, cancellable expanding, collapse, double-click, start-drag, and before and after
 * edit. The mouse handlers share mouseDownCursorRectangle: MouseDown arms it, MouseMove raises
 * StartDrag once the pointer leaves it, and MouseUp clears it. Custom cell drawing underlines each
 * case-insensitive match of StringToUnderscore in a caption.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DataObject = System.Windows.Forms.DataObject;
using DataFormats = System.Windows.Forms.DataFormats;
using DragEventArgs = System.Windows.Forms.DragEventArgs;

namespace CyviNix.SyveVio
{
	public class DevExpressCustomTreeView : TreeList, ICustomTreeView
	{
		#region fields

		/// <summary>
		/// Occurs after node selected state is changed and node is focused.
		/// </summary>
		public event TreeViewNodeNotification NodeFocused;

		/// <summary>
		/// Occurs before a <see cref="TreeView"/> node is expanded.
		/// </summary>
		public event TreeViewNodeChanging NodeExpanding;

		/// <summary>
		/// Occurs after a <see cref="TreeView"/> node is collapsed.
		/// </summary>
		public event TreeViewNodeChanged NodeCollapsed;

		/// <summary>
		/// Occurs when a <see cref="TreeView"/> node is double-clicked.
		/// </summary>
		public event TreeViewNodeNotification NodeDoubleClick;

		/// <summary>
		/// Occurs when a drag-and-drop operation is started.
		/// </summary>
		public event EventHandler StartDrag;

		/// <summary>
		/// Occurs before a tree node label enters edit mode.
		/// </summary>
		public event TreeViewNodeChanging BeforeEdit;

		/// <summary>
		/// Occurs after edit mode for a tree node is exited.
		/// </summary>
		public event TreeViewNodeTextChanged AfterEdit;

		/// <summary>
		/// Drag-threshold box centred on the last MouseDown point over a node; Rectangle.Empty
		/// means no drag is armed.
		/// </summary>
		private Rectangle mouseDownCursorRectangle;
		/// <summary>
		/// Comparer consulted through CompareNodeValues; null means column 0 uses default, unsorted
		/// ordering.
		/// </summary>
		private IComparer treeViewNodeSorter;
		/// <summary>
		/// Text that CustomDrawNodeCell underlines; null or empty turns the custom drawing off.
		/// </summary>
		private string stringToUnderscore;
		#endregion

		#region ICustomTreeView realization

		/// <summary>
		/// The control itself is the root handle; AddChildLast, GetNodeFirstChild, GetNodeLastChild
		/// and DeleteNodeChildren recognize it and work on the top-level nodes.
		/// </summary>
		public object RootNode => this;

	    public object FocusedNode
		{
			get => base.FocusedNode;
	        // The setter casts, so only a TreeListNode or null is accepted.
	        set => base.FocusedNode = (TreeListNode)value;
	    }

	    public object[] SelectedNodes
		{
			get
			{
				ArrayList selectedObjects = new ArrayList();

			    // Copies the current selection into a new array, so callers get a snapshot that
			    // later selection changes do not alter.
			    foreach (TreeListNode node in (TreeListMultiSelection)this.Selection)
				{
					selectedObjects.Add(node);
				}

				return selectedObjects.ToArray();
			}
		}

		public ImageList ImageList
		{
			// SetNodeImage writes the same index to ImageIndex and SelectImageIndex, both resolved
			// against this list.
			get => (ImageList)SelectImageList;
		    set => SelectImageList = value;
		}

		public override Color ForeColor
		{
			get => this.Appearance.Empty.ForeColor;
		    set
			{
				// Colours are written only when the global QueryBuilder flag allows overriding the
				// theme; otherwise the value is dropped and the getter keeps returning the theme's
				// colour. Empty and Row are both set so rows match the area below them.
				if (QueryBuilder.OverrideDevExpressThemeColors)
				{
					this.Appearance.Empty.ForeColor = value;
					this.Appearance.Row.ForeColor = value;
				}
			}
		}

		public override Color BackColor
		{
			get => this.Appearance.Empty.BackColor;
		    set
			{
				if (QueryBuilder.OverrideDevExpressThemeColors)
				{
					this.Appearance.Empty.BackColor = value;
					this.Appearance.Row.BackColor = value;
				}
			}
		}

		public IComparer TreeViewNodeSorter
		{
			get => treeViewNodeSorter;
		    set
			{
				treeViewNodeSorter = value;

				// A comparer switches column 0 to Custom ascending sorting, which makes the tree
				// raise CompareNodeValues; null restores the defaults the constructor sets.
				if (treeViewNodeSorter == null)
				{
					this.Columns[0].SortOrder = SortOrder.None;
					this.Columns[0].SortMode = ColumnSortMode.Default;
				}
				else
				{
					this.Columns[0].SortOrder = SortOrder.Ascending;
					this.Columns[0].SortMode = ColumnSortMode.Custom;
				}
			}
		}

		public bool RightToLeftLayout { get; set; }

		public string StringToUnderscore
		{
			get => stringToUnderscore;
		    set => stringToUnderscore = value;
		}

		public bool AllowEdit
		{
			// Controls in-place caption editing, which the constructor starts switched off.
			get => OptionsBehavior.Editable;
		    set => this.OptionsBehavior.Editable = value;
		}

		#endregion

		#region constructors/destructor

		public DevExpressCustomTreeView()
		{
			this.Dock = DockStyle.Fill;
			this.BorderStyle = BorderStyles.Default;

			// Typing jumps to a matching node, and double-click no longer expands, leaving
			// double-click to NodeDoubleClick.
			this.OptionsBehavior.AllowIncrementalSearch = true;
			this.OptionsBehavior.AllowExpandOnDblClick = false;
			this.OptionsBehavior.ShowToolTips = false;
			this.OptionsBehavior.Editable = false;
			this.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.OptionsSelection.InvertSelection = true;
			this.OptionsSelection.MultiSelect = false;

			// Headers, grid lines and the row indicator are hidden so the control looks like a
			// plain tree view.
			this.OptionsView.ShowColumns = false;
			this.OptionsView.ShowHorzLines = false;
			this.OptionsView.ShowVertLines = false;
			this.OptionsView.ShowIndicator = false;

			// This one column holds every caption; GetNodeCaption and SetNodeCaption use value
			// index 0.
			this.Columns.Add();
			this.Columns[0].Caption = Base.SourceTable; // in a way to make incremental search works right
			this.Columns[0].VisibleIndex = 0;
			this.Columns[0].SortOrder = SortOrder.None;
			this.Columns[0].SortMode = ColumnSortMode.Default;

			// Dispose unsubscribes each of these handlers.
			this.BeforeExpand += _host_BeforeExpand;
			this.AfterCollapse += _host_AfterCollapse;
			this.FocusedNodeChanged += _host_FocusedNodeChanged;
			this.DoubleClick += _host_DoubleClick;
			this.MouseDown += _host_MouseDown;
			this.MouseUp += _host_MouseUp;
			this.MouseMove += _host_MouseMove;
			this.CompareNodeValues += _host_CompareNodeValues;
			this.CustomDrawNodeCell += _host_CustomDrawNodeCell;
			this.ShowingEditor += _host_ShowingEditor;
			this.CellValueChanged += _host_CellValueChanged;
		}

		#endregion

		#region

		protected override void Dispose(bool disposing)
		{
			// Detaches the handlers the constructor attached before the base disposal runs.
			this.BeforeExpand -= _host_BeforeExpand;
			this.AfterCollapse -= _host_AfterCollapse;
			this.FocusedNodeChanged -= _host_FocusedNodeChanged;
			this.DoubleClick -= _host_DoubleClick;
			this.MouseDown -= _host_MouseDown;
			this.MouseUp -= _host_MouseUp;
			this.MouseMove -= _host_MouseMove;
			this.CompareNodeValues -= _host_CompareNodeValues;
			this.CustomDrawNodeCell -= _host_CustomDrawNodeCell;
			this.ShowingEditor -= _host_ShowingEditor;
			this.CellValueChanged -= _host_CellValueChanged;

			base.Dispose(disposing);
		}

		private void _host_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicking a node selects it and arms a box of SystemInformation.DragSize centred on
			// the click; with a 4x4 drag size and a click at (100,50), the box starts at (98,48).
			// Clicking empty space disarms dragging.
			TreeListNode node = this.CalcHitInfo(e.Location).Node;
			if (node != null)
			{
				node.Selected = true;

				Size dragSize = SystemInformation.DragSize;
				mouseDownCursorRectangle = new Rectangle(new System.Drawing.Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			}
			else
			{
				mouseDownCursorRectangle = Rectangle.Empty;
			}
		}

		private void _host_MouseUp(object sender, MouseEventArgs e)
		{
			mouseDownCursorRectangle = Rectangle.Empty;
		}

		private void _host_MouseMove(object sender, MouseEventArgs e)
		{
			// A drag starts only when a node is selected, the left button is held and a box is
			// armed. Moving from (100,50) to (103,50) leaves the example box, whose right edge at
			// 102 is exclusive, so StartDrag fires. The box is not cleared here; only MouseUp or
			// the next MouseDown resets it.
			int selectionCount = ((TreeListMultiSelection)this.Selection).Count;

			TreeListNode node = null;
			if (selectionCount > 0)
			{
				node = ((TreeListMultiSelection) this.Selection)[0];
			}

			if (node == null)
				return;

			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			if (mouseDownCursorRectangle == Rectangle.Empty)
				return;

			if (!mouseDownCursorRectangle.Contains(e.X, e.Y))
			{
				DoStartDrag();
			}
		}

		public Control GetControl()
		{
			return this;
		}

		public void Clear()
		{
			((TreeListMultiSelection)this.Selection).Clear();
			// The selection is cleared before every node is removed.
			ClearNodes();
		}

		public object PrepareNode()
		{
			// No node is built in advance; the AddChild overloads create and return nodes
			// themselves.
			return null;
		}

		public void AddChildFirst(object parentNode, object node)
		{
			// Appends the node, then moves it to index 0 among its siblings.
			AddChildLast(parentNode, node);
			SetNodeIndex((TreeListNode)node, 0);
		}

		public void AddChildLast(object parentNode, object node)
		{
			(parentNode is DevExpressCustomTreeView ? ((TreeView)this).Nodes : ((TreeNode)parentNode).Nodes).Add((TreeNode)node);
		}

		public object AddChildFirst(object parentNode, string nodeCaption, int imageIndex, bool hasChildren)
		{
			// Creates the node with the caption as its column-0 value, then moves it first among
			// its siblings. The loop runs at most once and acts as a null guard.
			var result = AppendNode(new [] { nodeCaption }, (TreeListNode)parentNode);

			while (result != null)
			{
				SetNodeIndex(result, 0);

				SetNodeCaption(result, nodeCaption);
				SetNodeImage(result, imageIndex);

				SetNodeHasChildren(result, hasChildren);

				break;
			}

			return result;
		}

		public object AddChildLast(object parentNode, string nodeCaption, int imageIndex, bool hasChildren, object tag)
		{
			// A root parent maps to null, so AppendNode creates a top-level node; the tag is also
			// written again through SetNodeTag.
			var result = AppendNode(new[] { nodeCaption }, parentNode is DevExpressCustomTreeView ? null : (TreeListNode)parentNode, tag);

			while (result != null)
			{
				SetNodeCaption(result, nodeCaption);
				SetNodeImage(result, imageIndex);

				SetNodeHasChildren(result, hasChildren);
				SetNodeTag(result, tag);

				break;
			}

			return result;
		}

		public object AddNodeAfter(object node)
		{
			TreeListNode result = (TreeListNode)node;
			TreeListNode parent = result.ParentNode;

			// The new node gets an empty caption under the same parent, which is null for a
			// top-level node, and is placed right after the given node: a node at index 2 yields a
			// new node at index 3.
			var newNode = AppendNode(new[] { string.Empty },parent);

			SetNodeIndex(newNode, GetNodeIndex(result) + 1);

			return newNode;
		}

		public void DeleteNode(object node)
		{
			// Null is ignored.
			if (node != null)
			{
				base.DeleteNode((TreeListNode)node);
			}
		}

		public void DeleteNodeChildren(object node)
		{
			// The loop runs at most once: the root clears the top-level nodes, and any other
			// object must be a TreeListNode.
			while (node != null)
			{
				if (node is DevExpressCustomTreeView)
				{
					((DevExpressCustomTreeView)node).Nodes.Clear();
					break;
				}

			    ((TreeListNode) node).Nodes.Clear();
			    break;
			}
		}

		public object GetNodeParent(object node)
		{
		    // The root, or any object that is not a node, gives null.
		    return node is TreeListNode treeListNode ? treeListNode.ParentNode : null;
		}

		public object GetNodePrevSibling(object node)
		{
			// Null gives null; any other value must be a TreeListNode.
			return ((TreeListNode)node)?.PrevNode;
		}

		public object GetNodeNextSibling(object node)
		{
			return ((TreeListNode)node)?.NextNode;
		}

		public object GetNodeFirstChild(object node)
		{
			DevExpressCustomTreeView customTreeView = node as DevExpressCustomTreeView;
			
		    // For the root, returns the first top-level node, or null when the tree is empty.
		    // Unlike GetNodeLastChild, null is not treated as the root here.
		    while (customTreeView != null)
			{
			    if (Nodes.Count > 0)
			        return Nodes[0];
                
			    return null;
			}
			
			return ((TreeListNode)node).FirstNode;
		}

		public object GetNodeLastChild(object node)
		{
			// Null and the root both map to the last top-level node.
			if (node != null && !(node is DevExpressCustomTreeView))
			    return ((TreeListNode)node).LastNode;

			if (Nodes.Count > 0)
			    return Nodes[Nodes.Count - 1];

			return null;
		}

		public string GetNodeCaption(object node)
		{
			if (node != null)
			{
				// Reads the column-0 value as a string; a null node gives an empty string.
				return (string)((TreeListNode)node).GetValue(0);
			}
			else
			{
				return String.Empty;
			}
		}

		public void SetNodeCaption(object node, string caption)
		{
			TreeListNode listNode = node as TreeListNode;
			while (listNode != null)
			{
				// Writes only while the node still belongs to a tree list; detached nodes and
				// non-nodes are ignored.
				if (listNode.TreeList != null)
				    listNode.SetValue(0, caption);
				break;
			}
		}

		public void SetNodeImage(object node, int imageIndex)
		{
			while (node != null)
			{
				((TreeListNode)node).ImageIndex = imageIndex;
				((TreeListNode)node).SelectImageIndex = imageIndex;
				break;
			}
		}

		public bool NodeHasChildren(object node)
		{
			// Anything that is not a node is taken as the root, which has children when any
			// top-level node exists.
			return node is TreeListNode listNode ? listNode.HasChildren : this.Nodes.Count > 0;
		}

		public void SetNodeHasChildren(object node, bool hasChildren)
		{
			if (node is TreeListNode listNode)
				listNode.HasChildren = hasChildren;
		}

		public bool IsNodeExpanded(object node)
		{
			return node != null && ((TreeListNode)node).Expanded;
		}

		public void SetNodeExpanded(object node, bool expanded)
		{
			TreeListNode listNode = node as TreeListNode;

			while (listNode != null)
			{
				// As in SetNodeCaption, nodes no longer attached to a tree list are left alone.
				if (listNode.TreeList != null)
				{
					((TreeListNode)node).Expanded = expanded;
				}

				break;
			}
		}

		public object GetNodeAtMousePos()
		{
			// Converts the screen cursor position to client coordinates; the result is null when
			// the cursor is not over a node.
			return this.CalcHitInfo(this.PointToClient(Control.MousePosition)).Node;
		}

		private void _host_FocusedNodeChanged(object sender, NodeEventArgs e)
		{
			OnNodeFocused(e.Node);
		}

		private void _host_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			bool cancel = false;
            // Listeners may set cancel through the ref argument while the CursorKeeper shows the
            // wait cursor; a cancel sets CanExpand to false and stops the expansion.
            using (new CursorKeeper(Cursors.WaitCursor))
                OnNodeExpanding(e.Node, ref cancel);

			if (!cancel)
				return;

		    e.CanExpand = false;
		}

		private void _host_AfterCollapse(object sender, NodeEventArgs e)
		{
			OnNodeCollapsed(e.Node);
		}

		private void _host_DoubleClick(object sender, EventArgs e)
		{
			// Hit-tests the current cursor position. The loop runs at most once and ignores
			// double-clicks on an expand button or on empty space.
			TreeListHitInfo hitInfo = this.CalcHitInfo(this.PointToClient(Control.MousePosition));

			while (hitInfo.HitInfoType != HitInfoType.Button && hitInfo.Node != null)
			{
				OnNodeDoubleClick(hitInfo.Node);
				break;
			}
		}

		private void OnNodeFocused(object node)
		{
			// Each raise method does nothing when no handler is attached.
			if (NodeFocused != null)
				NodeFocused(this, node);
		}

		private void OnNodeExpanding(object node, ref bool cancel)
		{
			if (NodeExpanding != null)
				NodeExpanding(this, node, ref cancel);
		}

		private void OnNodeCollapsed(object node)
		{
			if (NodeCollapsed != null)
				NodeCollapsed(this, node);
		}

		private void OnNodeDoubleClick(object node)
		{
			if (NodeDoubleClick != null)
				NodeDoubleClick(this, node);
		}

		private void DoStartDrag()
		{
			if (StartDrag != null)
				StartDrag(this, EventArgs.Empty);
		}

		#endregion

		#region Helper Members

		public object GetNodeTag(object node)
		{
			// Anything that is not a node gives null.
			return (node as TreeListNode)?.Tag;
		}

		public void SetNodeTag(object node, object tag)
		{
			if (node is TreeListNode)
			{
				((TreeListNode)node).Tag = tag;
			}
		}

		private void _host_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			if (TreeViewNodeSorter != null)
			{
				// The comparer receives the TreeListNode objects, not their captions; without a
				// sorter, the tree's own result stands.
				e.Result = TreeViewNodeSorter.Compare(e.Node1, e.Node2);
			}
		}

		public void BeginUpdate()
		{
			// Sorting and updating nest: BeginSort comes before BeginUpdate and EndUpdate before
			// EndSort, so the calls must be paired.
			BeginSort();
			base.BeginUpdate();
		}

		public void EndUpdate()
		{
			base.EndUpdate();
			EndSort();
		}

		private void _host_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			// Leaving Handled false keeps the default painting when there is nothing to underline.
			if (string.IsNullOrEmpty(StringToUnderscore))
			{
				e.Handled = false;
				return;
			}

			// Lower-casing both strings and then searching ordinally makes the match
			// case-insensitive.
			int underscorePosition = e.CellText.ToLower().IndexOf(StringToUnderscore.ToLower(), StringComparison.Ordinal);
			if (underscorePosition == -1)
			{
				e.Handled = false;
				return;
			}

			// Selected nodes use the active skin's highlight colours; other nodes use this
			// control's Appearance colours.
			System.Drawing.Color backColor = e.Node.Selected ? DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.Highlight) : this.BackColor;
			System.Drawing.Color foreColor = e.Node.Selected ? DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.HighlightText) : this.ForeColor;
			using (Brush brush = new SolidBrush(backColor))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}

			// Background, text and focus rectangle are drawn here because Handled set to true
			// suppresses the default painting.
			TextRenderer.DrawText(e.Graphics, e.CellText, this.Font, e.Bounds, foreColor, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
			if (e.Focused)
			{
				ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
			}

			// For each match, the line runs from Left+2 plus the width of the text before the
			// match to that point plus the width of the match, 3 pixels above the bottom. For
			// "Orders" and "der", the match at 2 spans the width of "der" after "Or"; the next
			// search from 3 finds nothing.
			while (underscorePosition != -1)
			{
				int startOffset = e.Bounds.Left + 2;
				if (underscorePosition > 0)
				{
					startOffset = e.Bounds.Left + 2 + TextRenderer.MeasureText(e.Graphics, e.CellText.Substring(0, underscorePosition), this.Font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding).Width;
				}

				int endOffset = startOffset + TextRenderer.MeasureText(e.Graphics, e.CellText.Substring(underscorePosition, (StringToUnderscore ?? string.Empty).Length), this.Font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding).Width;
				using (Pen pen = new Pen(foreColor))
				{
					e.Graphics.DrawLine(pen, startOffset, e.Bounds.Bottom - 3, endOffset, e.Bounds.Bottom - 3);
				}

				underscorePosition = e.CellText.ToLower().IndexOf(StringToUnderscore.ToLower(), underscorePosition + 1, StringComparison.Ordinal);
			}

			e.Handled = true;
		}

		public void SetNodeSelected(object node)
		{
			((TreeListNode)node).Selected = true;
		}

		public void EditNode(object node)
		{
			// Drops any pending edit, closes the editor without saving, selects the node and then
			// opens the editor.
			CancelCurrentEdit();
			CloseEditor(false);
			((TreeListNode)node).Selected = true;

			ShowEditor();
		}

		private void _host_ShowingEditor(object sender, CancelEventArgs e)
		{
			// The loop runs at most once. With no BeforeEdit handler, editing goes ahead;
			// otherwise a listener that sets editCanceled stops the editor from opening.
			while (BeforeEdit != null)
			{
				bool editCanceled = false;
				BeforeEdit(this, FocusedNode, ref editCanceled);

				if (!editCanceled) break;

				e.Cancel = true;
				break;
			}
		}

		private void _host_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// A null or empty value does not raise AfterEdit; the value is cast to string before
			// it is tested.
			if (!string.IsNullOrEmpty((string)e.Value))
			{
				if (AfterEdit != null)
				{
					AfterEdit(this, FocusedNode, (string)e.Value);
				}
			}
		}
		#endregion

        /// <summary>
        /// These explicit interface events forward to the control's own events, so interface
        /// subscribers to the mouse events run alongside the internal drag handlers.
        /// </summary>
        event DragEventHandler ICustomTreeView.DragOver
        {
            add => DragOver += value;
	        remove => DragOver -= value;
	    }

	    event DragEventHandler ICustomTreeView.DragDrop
	    {
	        add => DragDrop += value;
	        remove => DragDrop -= value;
	    }

	    event MouseEventHandler ICustomTreeView.MouseMove
	    {
	        add => MouseMove += value;
	        remove => MouseMove -= value;
	    }

	    event MouseEventHandler ICustomTreeView.MouseDown
	    {
	        add => MouseDown += value;
	        remove => MouseDown -= value;
	    }

	    event MouseEventHandler ICustomTreeView.MouseUp
	    {
	        add => MouseUp += value;
	        remove => MouseUp -= value;
	    }

	    event EventHandler ICustomTreeView.MouseLeave
	    {
	        add => MouseLeave += value;
	        remove => MouseLeave -= value;
	    }

	    event KeyPressEventHandler ICustomTreeView.KeyPress
	    {
	        add => KeyPress += value;
	        remove => KeyPress -= value;
	    }

	    event KeyEventHandler ICustomTreeView.KeyDown
	    {
	        add => KeyDown += value;
	        remove => KeyDown -= value;
	    }

	    DragDropEffects ICustomTreeView.DoDragDrop(object data, DragDropEffects allowedEffects)
        {
            // Forwards to Control.DoDragDrop and returns the effect the drop produced.
            return DoDragDrop(data, allowedEffects);
        }
    }
}
