using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Tree control used for the database schema tree and the query structure tree
    /// (CustomTreeView by default). Nodes are passed around as objects.
    /// </summary>
    public interface ICustomTreeView : IDisposable
    {
        event TreeViewNodeNotification NodeFocused;
        event TreeViewNodeChanging NodeExpanding;
        event TreeViewNodeChanged NodeCollapsed;
        event TreeViewNodeNotification NodeDoubleClick;
        event EventHandler StartDrag;
        event TreeViewNodeChanging BeforeEdit;
        event TreeViewNodeTextChanged AfterEdit;
        event DragEventHandler DragOver;
        event DragEventHandler DragDrop;
        event MouseEventHandler MouseMove;
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseUp;
        event EventHandler MouseLeave;
        event KeyPressEventHandler KeyPress;
        event KeyEventHandler KeyDown;

        /// <summary>
        /// Node arguments are objects this tree handed out, such as RootNode, PrepareNode results
        /// or the Add methods' results. Their concrete type belongs to the implementation.
        /// </summary>
        object RootNode { get; }
        object FocusedNode { get; set; }
        object[] SelectedNodes { get; }
        ImageList ImageList { get; set; }
        IComparer TreeViewNodeSorter { get; set; }
        bool AllowEdit { get; set; }
        bool AllowDrop { get; set; }
        string StringToUnderscore { get; set; }
        bool RightToLeftLayout { get; set; }
        Font Font { get; set; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        DockStyle Dock { get; set; }

        Control GetControl();
        void Clear();
        /// <summary>
        /// PrepareNode creates a node that is not yet in the tree. The node-taking AddChildFirst
        /// and AddChildLast overloads then insert it.
        /// </summary>
        object PrepareNode();
        void AddChildFirst(object parentNode, object node);
        void AddChildLast(object parentNode, object node);
        object AddChildFirst(object parentNode, string nodeCaption, int imageIndex, bool hasChildren);
        object AddChildLast(object parentNode, string nodeCaption, int imageIndex, bool hasChildren, object tag);
        object AddNodeAfter(object node);
        void DeleteNode(object node);
        void DeleteNodeChildren(object node);
        object GetNodeParent(object node);
        object GetNodePrevSibling(object node);
        object GetNodeNextSibling(object node);
        object GetNodeFirstChild(object node);
        object GetNodeLastChild(object node);
        string GetNodeCaption(object node);
        void SetNodeCaption(object node, string caption);
        void SetNodeImage(object node, int imageIndex);
        bool NodeHasChildren(object node);
        /// <summary>
        /// SetNodeHasChildren sets the expand marker apart from the children actually present, so
        /// children can be added when NodeExpanding fires.
        /// </summary>
        void SetNodeHasChildren(object node, bool hasChildren);
        bool IsNodeExpanded(object node);
        void SetNodeExpanded(object node, bool expanded);
        object GetNodeAtMousePos();
        object GetNodeTag(object node);
        void SetNodeTag(object node, object tag);
        /// <summary>
        /// BeginUpdate and EndUpdate go in pairs around bulk changes, such as Clear followed by
        /// many AddChildLast calls.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
        void SetNodeSelected(object node);
        void EditNode(object node);
        void Invalidate();
        DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects);
    }
}
