/*
 * Adapts a WinForms TreeView to a tree interface that passes nodes as plain objects, with the
 * control itself standing in as the root node, so most node methods test for it before casting to
 * TreeNode. A node whose children are loaded later carries one placeholder child keyed by
 * EmptyNodeName. The add methods and the expand handler strip that placeholder, and
 * SetNodeHasChildren adds it. Native select, expand, collapse, drag and label-edit events are
 * relayed as the interface's own events, and double-clicks are caught at the window-message level.
 * Owner drawing underlines each occurrence of StringToUnderscore in node captions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public class CustomTreeView : TreeView, ICustomTreeView
	{
		/// <summary>
		/// Raised from AfterSelect with the newly selected node.
		/// </summary>
		public event TreeViewNodeNotification NodeFocused;
		/// <summary>
		/// Raised from the BeforeExpand handler; a handler sets the ref flag to cancel the
		/// expansion.
		/// </summary>
		public event TreeViewNodeChanging NodeExpanding;
		public event TreeViewNodeChanged NodeCollapsed;
		/// <summary>
		/// Raised from WndProc when a node is double-clicked with the left button.
		/// </summary>
		public event TreeViewNodeNotification NodeDoubleClick;
		public event EventHandler StartDrag;
		public event TreeViewNodeChanging BeforeEdit;
		public event TreeViewNodeTextChanged AfterEdit;

		#region Properties

		/// <summary>
		/// The control itself stands for the invisible root; passing it to the node methods
		/// addresses the top-level Nodes collection.
		/// </summary>
		public object RootNode
		{
			get { return this;}
		}
		public object FocusedNode
		{
			get { return SelectedNode;}
			set { SelectedNode = (TreeNode)value;}
		}
		/// <summary>
		/// The tree selects one node at a time, so the array holds zero or one node.
		/// </summary>
		public object[] SelectedNodes
		{
			get
			{
				if (SelectedNode != null)
					return new[] {SelectedNode};
				else
					return new object[0];
			}
		}
		public bool AllowEdit
		{
			get
			{
				return LabelEdit;
			}
			set
			{
				LabelEdit = value;
			}
		}
		#endregion

		public CustomTreeView()
		{
			// Keeps the selected node highlighted when focus leaves the control.
			HideSelection = false;
			ShowNodeToolTips = false;
			BorderStyle = BorderStyle.None;
			Dock = DockStyle.Fill;

			// Routes caption painting through OnDrawNode so matches can be underlined.
			DrawMode = TreeViewDrawMode.OwnerDrawText;

			BeforeExpand += CustomTreeView_BeforeExpand;
			AfterCollapse += CustomTreeView_AfterCollapse;
			AfterSelect += CustomTreeView_AfterSelect;
			ItemDrag += CustomTreeView_ItemDrag;

			BeforeLabelEdit += CustomTreeView_BeforeLabelEdit;
			AfterLabelEdit += CustomTreeView_AfterLabelEdit;
		}

        /// <summary>
        /// Text and key of the placeholder child that gives a node an expand glyph before its real
        /// children exist.
        /// </summary>
        private const string EmptyNodeName = "< Empty >";

		#region ICustomTreeView Members

	    public string StringToUnderscore { get; set; }

		public Control GetControl()
		{
			return this;
		}

		public void Clear()
		{
			Nodes.Clear();
		}

		public object PrepareNode() // must return preconfigured node, to fill its custom data
		{
			return new TreeNode();
		}

		public void AddChildFirst(object parentNode, object node)
		{
			TreeNode node1 = (TreeNode)node;
			if (parentNode != this)
			{
				TreeNodeCollection parent = ((TreeNode)parentNode).Nodes;
				// A lone child may be the placeholder; RemoveByKey only removes a child whose Name
				// matches, so a single real child stays.
				if (parent.Count == 1)
					parent.RemoveByKey(EmptyNodeName);
				parent.Insert(0, node1);
			}
			else
			{
				if (Nodes.Count == 1)
					Nodes.RemoveByKey(EmptyNodeName);
				Nodes.Insert(0, node1);
			}
		}

		public object AddChildFirst(object parentNode, string nodeCaption, int imageIndex, bool hasChildren)
		{
			throw new NotImplementedException();
		}

		public void AddChildLast(object parentNode, object node)
		{
			TreeNode node1 = (TreeNode)node;
			if (parentNode != this)
			{
				TreeNodeCollection parent = ((TreeNode)parentNode).Nodes;
				if (parent.Count == 1)
					parent.RemoveByKey(EmptyNodeName);
				parent.Add(node1);
			}
			else
			{
				if (Nodes.Count == 1)
					Nodes.RemoveByKey(EmptyNodeName);
				Nodes.Add(node1);
			}
		}

		public object AddChildLast(object parentNode, string nodeCaption, int imageIndex, bool hasChildren, object tag)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Inserts an empty-text node directly after the given one among its siblings and returns
		/// it; a null Parent means a top-level node, so the control's Nodes are used. Example: a
		/// node at index 2 gets the new node at index 3.
		/// </summary>
		public object AddNodeAfter(object node)
		{
			TreeNode node1 = (TreeNode)node;
			TreeNode parent = node1.Parent;
			TreeNodeCollection parentNodes = parent != null ? parent.Nodes : Nodes;
			if (parentNodes.Count == 1)
				parentNodes.RemoveByKey(EmptyNodeName);
			return parentNodes.Insert(parentNodes.IndexOf(node1) + 1, string.Empty);
		}

		public void DeleteNode(object node)
		{
			// The root cannot be removed; the call is ignored for it.
			if (node != this)
				((TreeNode)node).Remove();
		}

		public void DeleteNodeChildren(object node)
		{
			// Clearing the root's children empties the whole tree.
			if (node != this)
				((TreeNode)node).Nodes.Clear();
			else
				Nodes.Clear();
		}
		/// <summary>
		/// Returns null for the root, which is not a TreeNode, and for top-level nodes, whose
		/// Parent is null.
		/// </summary>
		public object GetNodeParent(object node)
		{
			if (node is TreeNode)
				return ((TreeNode)node).Parent;
			else
				return null;
		}


		public object GetNodePrevSibling(object node)
		{
			// The root has no siblings.
			return node != this ? ((TreeNode)node).PrevNode : null;
		}

		public object GetNodeNextSibling(object node)
		{
			return node != this ? ((TreeNode)node).NextNode : null;
		}

		public object GetNodeFirstChild(object node)
		{
			if (node == this)
				return Nodes.Count <= 0 ? null : Nodes[0];
			else
				return ((TreeNode)node).FirstNode;
		}

		public object GetNodeLastChild(object node)
		{
			if (node == this)
				return Nodes.Count <= 0 ? null : Nodes[Nodes.Count - 1];
			else
				return ((TreeNode)node).LastNode;
		}

		public string GetNodeCaption(object node)
		{
			return node != this ? ((TreeNode)node).Text : string.Empty;
		}

		public void SetNodeCaption(object node, string caption)
		{
			if (node != this)
			{
				((TreeNode)node).Text = caption;
			}
		}

		public void SetNodeImage(object node, int imageIndex)
		{
			if (node != this)
			{
				TreeNode node1 = (TreeNode)node;
				// The same index for both states keeps the icon from switching when the node is
				// selected.
				node1.ImageIndex = node1.SelectedImageIndex = imageIndex;
			}
		}

		public bool NodeHasChildren(object node)
		{
			// The placeholder counts as a child, so a node awaiting its lazy load reports true.
			return node == this ? Nodes.Count > 0 : ((TreeNode)node).Nodes.Count > 0;
		}

		public void SetNodeHasChildren(object node, bool hasChildren)
		{
			if (node != this)
			{
				TreeNodeCollection childNodes = ((TreeNode)node).Nodes;
				if (hasChildren)
				{
					if (childNodes.Count == 0)
						childNodes.Add(EmptyNodeName).Name = EmptyNodeName;
				}
				else
				{
					// Only a lone child can be dropped here, and only if it is the placeholder, so
					// real children survive.
					if (childNodes.Count == 1)
						childNodes.RemoveByKey(EmptyNodeName);
				}
			}
		}

		public bool IsNodeExpanded(object node)
		{
			// The root counts as always expanded, since its top-level nodes are always shown.
			return node == this || ((TreeNode)node).IsExpanded;
		}

		public void SetNodeExpanded(object node, bool expanded)
		{
			if (node != this)
			{
				if (expanded)
					((TreeNode)node).Expand();
				else
					((TreeNode)node).Collapse();
			}
		}

		public object GetNodeAtMousePos()
		{
			// MousePosition is in screen coordinates, so it is converted to client coordinates
			// first; the result is null when no node is under the pointer.
			return GetNodeAt(PointToClient(MousePosition));
		}

		public object GetNodeTag(object node)
		{
			return node == this ? null : ((TreeNode)node).Tag;
		}

		public void SetNodeTag(object node, object tag)
		{
			if (node != this)
				((TreeNode)node).Tag = tag;
		}
		#endregion

		#region CustomTreeView Event Handlers

		void CustomTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			DoNodeFocused(e.Node);
		}

		void CustomTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode node = e.Node;
			TreeNodeCollection childNodes = node.Nodes;

			// Records whether the node looked expandable, placeholder included, so a cancelled
			// expand can restore the glyph.
			bool oldHasChildren = childNodes.Count > 0;
			if (childNodes.Count == 1)
				childNodes.RemoveByKey(EmptyNodeName);

			bool cancel = false;
			// Expand handlers run inside this using block, created with the wait cursor.
			using (CursorKeeper ck = new CursorKeeper(Cursors.WaitCursor))
			{
				DoNodeExpand(node, ref cancel);
				if (cancel)
				{
					e.Cancel = true;
					// On cancel, a node that had children but now has none gets its placeholder
					// back, so it stays expandable.
					if (oldHasChildren && childNodes.Count == 0)
						childNodes.Add(EmptyNodeName).Name = EmptyNodeName;
				}
			}
		}

		void CustomTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			DoNodeCollapse(e.Node);
		}

		void CustomTreeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			DoStartDrag();
		}
		#endregion

		#region DoX
		private void DoNodeFocused(object node)
		{
			if (NodeFocused != null)
				NodeFocused(this, node);
		}

		private void DoNodeExpand(object node, ref bool cancel)
		{
			if (NodeExpanding != null)
				NodeExpanding(this, node, ref cancel);
		}

	    private void DoNodeCollapse(object node)
		{
			if (NodeCollapsed != null)
				NodeCollapsed(this, node);
		}

	    private void DoNodeDoubleClick(object node)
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

		protected override void WndProc(ref Message m)
		{
			// 515 is 0x0203, the Win32 left-button double-click message.
			const int WM_LBUTTONDBLCLK = 515;
			switch (m.Msg)
			{
				case WM_LBUTTONDBLCLK:
					// The lParam of a mouse message packs client x in the low word and y in the
					// high word.
					TreeViewHitTestInfo info = HitTest(Win32.LoWord((int)m.LParam), Win32.HiWord((int)m.LParam));
					// A double-click on the plus/minus glyph is swallowed; returning before base
					// skips the default handling.
					if (info.Location == TreeViewHitTestLocations.PlusMinus)
						return;
					if (info.Node != null)
					{
						// Returning without calling base suppresses the control's default
						// double-click behaviour, so only NodeDoubleClick handlers react.
						DoNodeDoubleClick(info.Node);
						return;
					}
					break;
			}
			base.WndProc(ref m);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Any button, right included, selects the node under the pointer before base
			// processing, so later mouse handlers see it as SelectedNode.
			TreeViewHitTestInfo info = HitTest(e.Location);
			if (info.Node != null)
				SelectedNode = info.Node;
			base.OnMouseDown(e);
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			// With no search text, the default painting is used.
			if (string.IsNullOrEmpty(StringToUnderscore))
			{
				e.DrawDefault = true;
				base.OnDrawNode(e);
				return;
			}

			// Lowering both strings makes the ordinal search case-insensitive.
			int start = e.Node.Text.ToLower().IndexOf(StringToUnderscore.ToLower(), StringComparison.Ordinal);
			if (start == -1)
			{
				e.DrawDefault = true;
				return;
			}

			// Selected nodes are painted in system highlight colours, the others in the control's
			// own colours.
			Color backColor = ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) ? SystemColors.Highlight : BackColor;
			Color foreColor = ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) ? SystemColors.HighlightText : ForeColor;

			using (Brush b = new SolidBrush(backColor))
				e.Graphics.FillRectangle(b, e.Bounds);

			TextRenderer.DrawText(e.Graphics, e.Node.Text, Font, e.Bounds, foreColor, TextFormatFlags.NoPrefix);
			if ((e.State & TreeNodeStates.Focused) > 0)
			{
				ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
			}

			while (start != -1)
			{
				// The underline starts 2 pixels from the left bound plus the width of the text
				// before the match, and runs for the match's width. Example: caption "FooBar" and
				// "bar" give start 3, pos1 = Left + 2 + width("Foo"), pos2 = pos1 + width("Bar"),
				// drawn 3 pixels above the bottom.
				int pos1 = e.Bounds.Left + 2;
				if (start > 0)
					pos1 = e.Bounds.Left + 2 + TextRenderer.MeasureText(e.Graphics, e.Node.Text.Substring(0, start), Font, Size.Empty, (TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding)).Width;
				int pos2 = pos1 + TextRenderer.MeasureText(e.Graphics, e.Node.Text.Substring(start, StringToUnderscore.Length), Font, Size.Empty, (TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding)).Width;
				using (Pen p = new Pen(foreColor))
					e.Graphics.DrawLine(p, pos1, e.Bounds.Bottom - 3, pos2, e.Bounds.Bottom - 3);

				// Searching again from start + 1 also finds overlapping matches: "aaa" with "aa"
				// is underlined from index 0 and from index 1.
				start = e.Node.Text.ToLower().IndexOf(StringToUnderscore.ToLower(), start + 1, StringComparison.Ordinal);
			}

			// Painting is done here, so DrawDefault is false; base still raises the DrawNode
			// event.
			e.DrawDefault = false;
			base.OnDrawNode(e);
		}

		public void SetNodeSelected(object node)
		{
			SelectedNode = (TreeNode)node;
		}

		public void EditNode(object node)
		{
			// An edit in progress is ended with cancel set, discarding its text, before editing
			// starts on the requested node.
			if (SelectedNode != null)
			{
				bool oldEdit = SelectedNode.IsEditing;
				if (oldEdit)
					SelectedNode.EndEdit(true);
			}
			if (node != null)
				((TreeNode)node).BeginEdit();
		}

		void CustomTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Copying the delegate to a local keeps it from changing between the null check and
			// the call.
			TreeViewNodeChanging handler = BeforeEdit;
			if (handler != null)
			{
				bool cancel = false;
				handler(this, e.Node, ref cancel);
				if (cancel)
					e.CancelEdit = true;
			}
		}

		void CustomTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// The label is null when the edit is cancelled or the text is unchanged; empty labels
			// are treated the same, so AfterEdit only gets a non-empty caption.
			bool isNotCanceled = !string.IsNullOrEmpty(e.Label);
			if (isNotCanceled && AfterEdit != null)
				AfterEdit(this, e.Node, e.Label);
		}

		#region Explicit interface implementation
		/// <summary>
		/// Each explicit interface event forwards subscriptions to the inherited Control event of
		/// the same name.
		/// </summary>
		event DragEventHandler ICustomTreeView.DragOver
		{
			add { DragOver += value; }
			remove { DragOver -= value; }
		}

		event DragEventHandler ICustomTreeView.DragDrop
		{
			add { DragDrop += value; }
			remove { DragDrop -= value; }
		}

		event MouseEventHandler ICustomTreeView.MouseMove
		{
			add { MouseMove += value; }
			remove { MouseMove -= value; }
		}

		event MouseEventHandler ICustomTreeView.MouseDown
		{
			add { MouseDown += value; }
			remove { MouseDown -= value; }
		}

		event MouseEventHandler ICustomTreeView.MouseUp
		{
			add { MouseUp += value; }
			remove { MouseUp -= value; }
		}

		event EventHandler ICustomTreeView.MouseLeave
		{
			add { MouseLeave += value; }
			remove { MouseLeave -= value; }
		}

		event KeyPressEventHandler ICustomTreeView.KeyPress
		{
			add { KeyPress += value; }
			remove { KeyPress -= value; }
		}

		event KeyEventHandler ICustomTreeView.KeyDown
		{
			add { KeyDown += value; }
			remove { KeyDown -= value; }
		}

		/// <summary>
		/// Interface members from here to the end pass straight through to the inherited TreeView
		/// and Control members.
		/// </summary>
		ImageList ICustomTreeView.ImageList
		{
			get { return ImageList; }
			set { ImageList = value; }
		}
		IComparer ICustomTreeView.TreeViewNodeSorter
		{
			get { return TreeViewNodeSorter; }
			set { TreeViewNodeSorter = value; }
		}
		void ICustomTreeView.BeginUpdate()
		{
			BeginUpdate();
		}

		void ICustomTreeView.EndUpdate()
		{
			EndUpdate();
		}

		DragDropEffects ICustomTreeView.DoDragDrop(object data, DragDropEffects allowedEffects)
		{
			return DoDragDrop(data, allowedEffects);
		}
		#endregion
	}
}
