using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Gives the fields to list under a metadata object in the expression editor's object tree.
    /// </summary>
    public delegate List<NodeData> GetMetadataObjectFieldsEventHandler(object sender, MetadataObject metadataObject);

    /// <summary>
    /// The window of the expression editor (ExpressionEditorForm by default): the text editor, the trees of
    /// metadata objects, query objects and functions, and the operator buttons.
    /// </summary>
    public interface IExpressionEditorView : IDisposable
    {
        void AddTextEditor(Control textEditor);
        void Close();
        bool CloseOnEscape { get; set; }
        /// <summary>
        /// When the view is a WinForms Form shown with ShowDialog, setting DialogResult closes it.
        /// </summary>
        DialogResult DialogResult { get; set; }
        void ExpandNode(object node);
        /// <summary>
        /// Each Fill method receives the complete node list for its tree.
        /// </summary>
        void FillFunctionsTree(List<NodeData> nodes);
        void FillObjectTree(List<NodeData> nodes);
        void FillOperators(List<string> operatorList);
        void FillQueryObjectsTree(List<NodeData> nodes);
        event KeyEventHandler FilterForFunctionsKeyDown;
        event KeyEventHandler FilterForObjectsKeyDown;
        /// <summary>
        /// FilterFunctions and FilterObjects switch filtering on or off. The FilterText properties
        /// give the text, and each has its own Changed event.
        /// </summary>
        bool FilterFunctions { get; }
        event EventHandler FilterFunctionsChanged;
        bool FilterObjects { get; }
        event EventHandler FilterObjectsChanged;
        string FilterTextForFunctions { get; }
        event EventHandler FilterTextForFunctionsChanged;
        string FilterTextForObjects { get; }
        event EventHandler FilterTextForObjectsChanged;
        event EventHandler FunctionTreeDoubleClick;
        event KeyEventHandler FunctionTreeKeyDown;
        event MouseEventHandler FunctionTreeMouseMove;
        event MouseEventHandler FunctionTreeMouseUp;
        Control FunctionsTree { get; }
        /// <summary>
        /// Handlers return the NodeData list to show beneath the given metadata object in the
        /// object tree.
        /// </summary>
        event GetMetadataObjectFieldsEventHandler GetMetadataObjectFields;
        /// <summary>
        /// Visible navigation skips nodes inside collapsed parents, so it follows what the user
        /// sees.
        /// </summary>
        object GetNextVisibleNode(object node);
        object GetNodeTag(object node);
        string GetNodeText(object node);
        object GetParentNode(object node);
        object GetPrevVisibleNode(object node);
        /// <summary>
        /// The tree methods taking a Control expect one of ObjectsTree, QueryObjectsTree or
        /// FunctionsTree.
        /// </summary>
        object GetRootTreeNode(Control treeControl);
        object GetSelectedTreeNode(Control treeControl);
        int GetTreeNodeCount(Control treeControl);
        int Height { get; set; }
        bool IsMetadataEmpty { get; }
        int Left { get; set; }
        bool LeftPaneVisible { get; set; }
        void LocalizeForm();
        event EventHandler ObjectTreeDoubleClick;
        event KeyEventHandler ObjectTreeKeyDown;
        event MouseEventHandler ObjectTreeMouseMove;
        event MouseEventHandler ObjectTreeMouseUp;
        Control ObjectsTree { get; }
        event EventHandler OperatorButtonClick;
        event EventHandler QueryObjectTreeDoubleClick;
        event KeyEventHandler QueryObjectTreeKeyDown;
        event MouseEventHandler QueryObjectTreeMouseMove;
        event MouseEventHandler QueryObjectTreeMouseUp;
        Control QueryObjectsTree { get; }
        void ScrollTreeToTop(Control treeControl);
        event EventHandler SelectedTabChanged;
        int SelectedTabIndex { get; }
        void SetImageList(ImageList imageList);
        void SetSelectedTreeNode(Control treeControl, object node);
        event EventHandler SettingsButtonClick;
        /// <summary>
        /// x and y are mouse coordinates.
        /// </summary>
        bool ShouldBeginDrag(int x, int y);
        DialogResult ShowDialog();
        bool ShowSettingsButton { get; set; }
        /// <summary>
        /// Read SplitterPosition here to keep the position the user dragged the splitter to.
        /// </summary>
        event MouseEventHandler SplitterMouseUp;
        int SplitterPosition { get; set; }
        FormStartPosition StartPosition { get; set; }
        int Top { get; set; }
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
        int Width { get; set; }
    }
}
