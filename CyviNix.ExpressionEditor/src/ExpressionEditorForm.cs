/*
 * A dialog form that implements IExpressionEditorView. It shows three trees, a row of operator
 * buttons, filter boxes and a host panel for a text editor. The query and metadata object trees
 * sit on two tabs and the functions tree sits below them. A controller pushes data in through the
 * Fill methods and reads selection and filter state back, while most view events forward straight
 * to the child controls. Owner drawing of the trees is switched on only while the form is visible,
 * and each tree's draw handler marks the matches of a filter text. The three trees share one drag
 * box, set on mouse down and cleared on mouse up, which ShouldBeginDrag tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;

internal sealed class ExpressionEditorForm : Form, IDisposable, IExpressionEditorView
{
    /// <summary>
    /// Backing value for CloseOnEscape; starts true, matching the designer's assignment of
    /// cancelButton to CancelButton.
    /// </summary>
    bool closeOnEscape = true;
    /// <summary>
    /// Tracks whether the splitter's target panel is shown; kept in step by the LeftPaneVisible
    /// setter and by the splitter's PanelToggled handler.
    /// </summary>
    private bool leftPaneVisible = true;

    /// <summary>
    /// Drag-start zone: one SystemInformation.DragSize rectangle centered on the last mouse-down
    /// over a node in any of the three trees. Rectangle.Empty means no drag is pending.
    /// </summary>
    private Rectangle dragBoxFromMouseDown = Rectangle.Empty;

    /// <summary>
    /// These three events have private backing fields because the form raises them itself; the
    /// other view events forward add and remove straight to child controls.
    /// </summary>
    private event EventHandler selectedTabChanged;
    private event EventHandler operatorButtonClick;
    private event GetMetadataObjectFieldsEventHandler getMetadataObjectFields;

    public ExpressionEditorForm()
    {
        InitializeComponent();

        // The designer leaves TargetPanel null, so it must be set here before LeftPaneVisible or
        // splitter_SplitPositionChanged run, since both dereference it.
        splitter.TargetPanel = tableLayoutPanel;

        LocalizeForm();

        // Draw mode starts as Normal, overriding the designer's OwnerDrawText; OnVisibleChanged
        // switches it to OwnerDrawText once the form is shown, so the DrawNode handlers only run
        // while visible.
        objectsTree.DrawMode = TreeViewDrawMode.Normal;
        // Only the objects tree loads children on expand; the query and function trees get all
        // their nodes from their Fill methods.
        objectsTree.BeforeExpand += tree_BeforeExpand;
        objectsTree.DrawNode += tree_DrawNode;
        objectsTree.MouseDown += tree_MouseDown;
        objectsTree.MouseUp += tree_MouseUp;

        queryObjectsTree.DrawMode = TreeViewDrawMode.Normal;
        queryObjectsTree.DrawNode += queryTree_DrawNode;
        queryObjectsTree.MouseDown += queryTree_MouseDown;
        queryObjectsTree.MouseUp += queryTree_MouseUp;

        functionsTree.DrawMode = TreeViewDrawMode.Normal;
        functionsTree.DrawNode += functionsTree_DrawNode;
        functionsTree.MouseDown += functionsTree_MouseDown;
        functionsTree.MouseUp += functionsTree_MouseUp;

        // Toggling the panel through the splitter copies its new visibility into leftPaneVisible.
        splitter.PanelToggled += splitter_SplitPositionChanged;

        SelectTab.SelectedIndexChanged += SelectTab_SelectedIndexChanged;
    }

    /// <summary>
    /// Detaches every handler attached in the constructor and the Click handler on each operator
    /// button, then disposes the designer components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Operator buttons are created in FillOperators; only Button children are unhooked,
            // and other controls are passed over.
            foreach (var ctrl in operatorsPanel.Controls)
                if (ctrl is Button)
                    ((Button)ctrl).Click -= operatorButton_Click;

            objectsTree.BeforeExpand -= tree_BeforeExpand;
            objectsTree.DrawNode -= tree_DrawNode;
            objectsTree.MouseDown -= tree_MouseDown;
            objectsTree.MouseUp -= tree_MouseUp;
            queryObjectsTree.DrawNode -= queryTree_DrawNode;
            queryObjectsTree.MouseDown -= queryTree_MouseDown;
            queryObjectsTree.MouseUp -= queryTree_MouseUp;
            functionsTree.DrawNode -= functionsTree_DrawNode;
            functionsTree.MouseDown -= functionsTree_MouseDown;
            functionsTree.MouseUp -= functionsTree_MouseUp;
            splitter.PanelToggled -= splitter_SplitPositionChanged;
            SelectTab.SelectedIndexChanged -= SelectTab_SelectedIndexChanged;

            if (components != null)
                components.Dispose();
        }

        base.Dispose(disposing);
    }

    public void LocalizeForm()
    {
        // Localization runs first, so the suffix below is appended to the localized caption.
        Helpers.Localizer.LocalizeForm(this);

        // The EndsWith check makes repeated calls append the suffix only once.
        string settings = "...";
        if (!this.Text.EndsWith(settings))
            this.Text += settings;
    }

    /// <summary>
    /// One image list is shared by all three trees, so the image indexes in NodeData refer to the
    /// same list whichever tree they go into.
    /// </summary>
    public void SetImageList(ImageList imageList)
    {
        objectsTree.ImageList = imageList;
        functionsTree.ImageList = imageList;
        queryObjectsTree.ImageList = imageList;
    }

    #region View events

    /// <summary>
    /// Raised by SelectTab_SelectedIndexChanged with the form as sender.
    /// </summary>
    public event EventHandler SelectedTabChanged
    {
        add { selectedTabChanged += value; }
        remove { selectedTabChanged -= value; }
    }

    /// <summary>
    /// Raised by operatorButton_Click with the clicked button as sender, so a handler can read that
    /// button's text.
    /// </summary>
    public event EventHandler OperatorButtonClick
    {
        add { operatorButtonClick += value; }
        remove { operatorButtonClick -= value; }
    }

    /// <summary>
    /// Called by tree_BeforeExpand to fetch the child fields of a metadata object; with no
    /// subscriber, nothing is loaded on expand.
    /// </summary>
    public event GetMetadataObjectFieldsEventHandler GetMetadataObjectFields
    {
        add { getMetadataObjectFields += value; }
        remove { getMetadataObjectFields -= value; }
    }

    /// <summary>
    /// This and the events below forward add and remove to a child control's own event, so handlers
    /// receive that control, not the form, as sender.
    /// </summary>
    public event EventHandler SettingsButtonClick
    {
        add { optionsButton.Click += value; }
        remove { optionsButton.Click -= value; }
    }

    public event EventHandler FilterObjectsChanged
    {
        add { filterCheckBox.CheckedChanged += value; }
        remove { filterCheckBox.CheckedChanged -= value; }
    }

    public event EventHandler FilterTextForObjectsChanged
    {
        add { filterTextBox.TextChanged += value; }
        remove { filterTextBox.TextChanged -= value; }
    }

    public event KeyEventHandler FilterForObjectsKeyDown
    {
        add { filterTextBox.KeyDown += value; }
        remove { filterTextBox.KeyDown -= value; }
    }

    public event KeyEventHandler ObjectTreeKeyDown
    {
        add { objectsTree.KeyDown += value; }
        remove { objectsTree.KeyDown -= value; }
    }

    public event EventHandler ObjectTreeDoubleClick
    {
        add { objectsTree.DoubleClicked += value; }
        remove { objectsTree.DoubleClicked -= value; }
    }

    /// <summary>
    /// Handlers added here join tree_MouseUp on the same control, which clears the drag box.
    /// </summary>
    public event MouseEventHandler ObjectTreeMouseUp
    {
        add { objectsTree.MouseUp += value; }
        remove { objectsTree.MouseUp -= value; }
    }

    public event MouseEventHandler ObjectTreeMouseMove
    {
        add { objectsTree.MouseMove += value; }
        remove { objectsTree.MouseMove -= value; }
    }

    public event EventHandler FilterFunctionsChanged
    {
        add { filterFunctionsCheckBox.CheckedChanged += value; }
        remove { filterFunctionsCheckBox.CheckedChanged -= value; }
    }

    public event EventHandler FilterTextForFunctionsChanged
    {
        add { filterFunctionsTextBox.TextChanged += value; }
        remove { filterFunctionsTextBox.TextChanged -= value; }
    }

    public event KeyEventHandler FilterForFunctionsKeyDown
    {
        add { filterFunctionsTextBox.KeyDown += value; }
        remove { filterFunctionsTextBox.KeyDown -= value; }
    }

    public event KeyEventHandler FunctionTreeKeyDown
    {
        add { functionsTree.KeyDown += value; }
        remove { functionsTree.KeyDown -= value; }
    }

    public event EventHandler FunctionTreeDoubleClick
    {
        add { functionsTree.DoubleClicked += value; }
        remove { functionsTree.DoubleClicked -= value; }
    }

    public event MouseEventHandler FunctionTreeMouseUp
    {
        add { functionsTree.MouseUp += value; }
        remove { functionsTree.MouseUp -= value; }
    }

    public event MouseEventHandler FunctionTreeMouseMove
    {
        add { functionsTree.MouseMove += value; }
        remove { functionsTree.MouseMove -= value; }
    }

    public event KeyEventHandler QueryObjectTreeKeyDown
    {
        add { queryObjectsTree.KeyDown += value; }
        remove { queryObjectsTree.KeyDown -= value; }
    }

    public event EventHandler QueryObjectTreeDoubleClick
    {
        add { queryObjectsTree.DoubleClicked += value; }
        remove { queryObjectsTree.DoubleClicked -= value; }
    }

    public event MouseEventHandler QueryObjectTreeMouseUp
    {
        add { queryObjectsTree.MouseUp += value; }
        remove { queryObjectsTree.MouseUp -= value; }
    }

    public event MouseEventHandler QueryObjectTreeMouseMove
    {
        add { queryObjectsTree.MouseMove += value; }
        remove { queryObjectsTree.MouseMove -= value; }
    }

    public event MouseEventHandler SplitterMouseUp
    {
        add { splitter.MouseUp += value; }
        remove { splitter.MouseUp -= value; }
    }

    #endregion

    #region View properties

    /// <summary>
    /// True when the objects tree has no root nodes, for example before FillObjectTree runs or
    /// after it runs with an empty list.
    /// </summary>
    public bool IsMetadataEmpty { get { return objectsTree.Nodes.Count == 0; } }

    /// <summary>
    /// Tab 0 is the Query page and tab 1 the Objects page, following the order they are added to
    /// SelectTab in InitializeComponent.
    /// </summary>
    public int SelectedTabIndex { get { return SelectTab.SelectedIndex; } }

    public bool FilterObjects { get { return filterCheckBox.Checked; } }

    public string FilterTextForObjects { get { return filterTextBox.Text; } }

    public bool FilterFunctions { get { return filterFunctionsCheckBox.Checked; } }

    public string FilterTextForFunctions { get { return filterFunctionsTextBox.Text; } }

    public bool ShowSettingsButton
    {
        get { return optionsButton.Visible; }
        set { optionsButton.Visible = value; }
    }

    public int SplitterPosition
    {
        get { return splitter.SplitPosition; }
        set { splitter.SplitPosition = value; }
    }

    /// <summary>
    /// The tree getters return the controls as Control so callers can pass them back into the tree
    /// helper methods, which cast them to TreeView.
    /// </summary>
    public Control ObjectsTree { get { return objectsTree; } }

    public Control QueryObjectsTree { get { return queryObjectsTree; } }

    public Control FunctionsTree { get { return functionsTree; } }

    public bool LeftPaneVisible
    {
        get
        {
            return leftPaneVisible;
        }
        set
        {
            leftPaneVisible = value;
            // Shows or hides the splitter's target panel, the left table layout with the trees and
            // operators.
            splitter.TargetPanel.Visible = leftPaneVisible;
        }
    }

    public bool CloseOnEscape
    {
        get
        {
            return closeOnEscape;
        }

        // With CancelButton set, Escape clicks cancelButton, whose DialogResult is Cancel; setting
        // null removes that binding.
        set
        {
            closeOnEscape = value;
            CancelButton = value ? cancelButton : null;
        }
    }

    #endregion

    #region OwnerDrawText

    /// <summary>
    /// Fills the row from the node's text start to the tree's right edge in highlight or tree
    /// colors, then draws the text. For nodes with a Tag, it then marks each match of the objects
    /// filter.
    /// </summary>
    private void tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        Color backcolor = (e.State & TreeNodeStates.Selected) ==
            TreeNodeStates.Selected
                ? SystemColors.Highlight
                : objectsTree.BackColor;

        Color forecolor = (e.State & TreeNodeStates.Selected) ==
            TreeNodeStates.Selected
                ? SystemColors.HighlightText
                : objectsTree.ForeColor;

        Rectangle bounds = e.Bounds;
        // Stretches the fill to the right edge less one pixel; e.g. client right 188 and node left
        // 40 give width 147, so a selected row looks continuous.
        bounds.Width = objectsTree.ClientRectangle.Right - bounds.Left - 1;
        using (Brush brush = new SolidBrush(backcolor))
            e.Graphics.FillRectangle(brush, bounds);

        // Pulls the text in by 2 pixels on each side, making it 4 pixels narrower than the fill.
        bounds.Inflate(-2, 0);
        TextRenderer.DrawText(e.Graphics, e.Node.Text, objectsTree.Font, bounds,
            forecolor,
            TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter |
            TextFormatFlags.NoPadding);

        //highlght filter text
        if (e.Node.Tag != null)
        {
            string filter = filterTextBox.Text;

            // The first match ignores case under the invariant culture; an empty filter matches at
            // 0, but the loop condition stops it before any marking.
            int filterBegins =
                e.Node.Text.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase);
            while (!String.IsNullOrEmpty(filter) && filterBegins != -1)
            {
                // Replaces the filter with the text as it appears in the node, so widths are
                // measured on the node's own characters. Later searches use ordinal comparison
                // against this exact text, so only occurrences with the same casing as the first
                // match are marked.
                filter = e.Node.Text.Substring(filterBegins, filter.Length);
                // The width of the text before the match gives the match's x offset inside bounds;
                // both measurements use NoPadding like DrawText so the offsets line up.
                Size textBeforeMatch = TextRenderer.MeasureText(e.Graphics,
                    e.Node.Text.Substring(0, filterBegins), objectsTree.Font,
                    new Size(), TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                Size matchSize = TextRenderer.MeasureText(e.Graphics, filter,
                    objectsTree.Font, new Size(),
                    TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                // The band is 2 pixels shorter than the row and starts 1 pixel down, leaving
                // 1-pixel margins above and below.
                matchSize.Height = bounds.Height - 2;

                // Applies the PatInvert raster operation to a rectangle of the match's width at
                // the match's x offset, which marks the match on the row.
                e.Graphics.CopyFromScreen(bounds.X + textBeforeMatch.Width, bounds.Y + 1,
                    bounds.X + textBeforeMatch.Width, bounds.Y + 1, matchSize,
                    CopyPixelOperation.PatInvert);

                // Resumes after the current match, so matches never overlap; e.g. filter "aa" on
                // "aaaa" marks positions 0 and 2, then the search at 4 returns -1.
                filterBegins = e.Node.Text.IndexOf(filter,
                    filterBegins + filter.Length, StringComparison.Ordinal);
            }
        }
    }

    #endregion

    #region Core View methods

    /// <summary>
    /// These helpers take nodes as object and cast them to TreeNode, keeping WinForms types out of
    /// the controller; only GetNodeTag accepts null, the others dereference the argument.
    /// </summary>
    public object GetPrevVisibleNode(object node)
    {
        return ((TreeNode)node).PrevVisibleNode;
    }

    public object GetNextVisibleNode(object node)
    {
        return ((TreeNode)node).NextVisibleNode;
    }

    public object GetParentNode(object node)
    {
        return ((TreeNode)node).Parent;
    }

    public object GetNodeTag(object node)
    {
        if (node == null)
            return null;

        return ((TreeNode)node).Tag;
    }

    public string GetNodeText(object node)
    {
        return ((TreeNode)node).Text;
    }

    public void ExpandNode(object node)
    {
        ((TreeNode)node).Expand();
    }

    /// <summary>
    /// Returns null when nothing is selected.
    /// </summary>
    public object GetSelectedTreeNode(Control treeControl)
    {
        return ((TreeView)treeControl).SelectedNode;
    }

    public void SetSelectedTreeNode(Control treeControl, object node)
    {
        ((TreeView)treeControl).SelectedNode = (TreeNode)node;
    }

    public int GetTreeNodeCount(Control treeControl)
    {
        return ((TreeView)treeControl).Nodes.Count;
    }

    /// <summary>
    /// Returns the first root node, or null for an empty tree.
    /// </summary>
    public object GetRootTreeNode(Control treeControl)
    {
        TreeNodeCollection nodes = ((TreeView)treeControl).Nodes;
        if (nodes.Count > 0)
            return nodes[0];

        return null;
    }

    /// <summary>
    /// Scrolls by making the first root node the top visible node; an empty tree is left as is.
    /// </summary>
    public void ScrollTreeToTop(Control treeControl)
    {
        TreeView tree = (TreeView)treeControl;
        if (tree.Nodes.Count > 0)
            tree.TopNode = tree.Nodes[0];
    }

    #endregion

    #region Mouse handlers

    /// <summary>
    /// Loads an object's fields on demand. If the first child already has a Tag, the fields are
    /// taken as loaded and nothing changes. Otherwise the existing children are cleared and
    /// replaced by the items returned from GetMetadataObjectFields.
    /// </summary>
    void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
        MetadataObject mdObject = e.Node.Tag as MetadataObject;
        // Nodes whose Tag is not a MetadataObject expand with whatever children they already have.
        if (mdObject != null)
        {
            if (e.Node.FirstNode != null && e.Node.FirstNode.Tag != null)
                return;

            if (getMetadataObjectFields != null)
            {
                // BeginUpdate and EndUpdate in try/finally stop repainting per added node and
                // always re-enable drawing, even if the handler throws.
                e.Node.TreeView.BeginUpdate();
                try
                {
                    e.Node.Nodes.Clear();
                    foreach (var item in getMetadataObjectFields(this, mdObject))
                    {
                        // Each field node uses image index 0 for both states and keeps the field
                        // item as its Tag, which makes the next expand skip the reload.
                        var node = new TreeNode(item.Name, 0, 0);
                        node.Tag = item;
                        node.ToolTipText = item.ToolTipText;
                        e.Node.Nodes.Add(node);
                    }
                }
                finally
                {
                    e.Node.TreeView.EndUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Same drawing as tree_DrawNode, but for the functions tree and its own filter box, and
    /// matches are marked on every node whether or not it has a Tag.
    /// </summary>
    private void functionsTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        Color backcolor = (e.State & TreeNodeStates.Selected) ==
            TreeNodeStates.Selected
                ? SystemColors.Highlight
                : functionsTree.BackColor;

        Color forecolor = (e.State & TreeNodeStates.Selected) ==
            TreeNodeStates.Selected
                ? SystemColors.HighlightText
                : functionsTree.ForeColor;

        Rectangle bounds = e.Bounds;
        bounds.Width = functionsTree.ClientRectangle.Right - bounds.Left - 1;
        using (Brush brush = new SolidBrush(backcolor))
            e.Graphics.FillRectangle(brush, bounds);

        bounds.Inflate(-2, 0);
        TextRenderer.DrawText(e.Graphics, e.Node.Text, functionsTree.Font, bounds,
            forecolor,
            TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter |
            TextFormatFlags.NoPadding);

        //highlght filter text
        string filter = filterFunctionsTextBox.Text;
        int filterBegins =
            e.Node.Text.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase);
        while (!String.IsNullOrEmpty(filter) && filterBegins != -1)
        {
            filter = e.Node.Text.Substring(filterBegins, filter.Length);
            Size textBeforeMatch = TextRenderer.MeasureText(e.Graphics,
                e.Node.Text.Substring(0, filterBegins), functionsTree.Font,
                new Size(), TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                            TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            Size matchSize = TextRenderer.MeasureText(e.Graphics, filter,
                functionsTree.Font, new Size(),
                TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            matchSize.Height = bounds.Height - 2;

            e.Graphics.CopyFromScreen(bounds.X + textBeforeMatch.Width, bounds.Y + 1,
                bounds.X + textBeforeMatch.Width, bounds.Y + 1, matchSize,
                CopyPixelOperation.PatInvert);

            filterBegins = e.Node.Text.IndexOf(filter,
                filterBegins + filter.Length, StringComparison.Ordinal);
        }
    }

    /// <summary>
    /// Selects the node under the cursor, or clears the selection on empty space, and arms the drag
    /// box only when a node was hit.
    /// </summary>
    private void functionsTree_MouseDown(object sender, MouseEventArgs e)
    {
        TreeView treeView = functionsTree;

        TreeNode activeNode = functionsTree.GetNodeAt(e.Location);

        treeView.SelectedNode = activeNode;

        if (treeView.SelectedNode != null)
        {
            Size dragSize = SystemInformation.DragSize;
            // Centers the box on the click. With a 4x4 DragSize and a click at (50, 20), the box
            // covers x 48 to 51 and y 18 to 21, and ShouldBeginDrag stays false while the pointer
            // stays inside it.
            dragBoxFromMouseDown =
                new Rectangle(
                    new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2),
                    dragSize);
        }
        else
            dragBoxFromMouseDown = Rectangle.Empty;
    }

    /// <summary>
    /// Releasing the button disarms any pending drag.
    /// </summary>
    private void functionsTree_MouseUp(object sender, MouseEventArgs e)
    {
        dragBoxFromMouseDown = Rectangle.Empty;
    }

    /// <summary>
    /// Relays the click of any operator button to OperatorButtonClick subscribers.
    /// </summary>
    private void operatorButton_Click(object sender, EventArgs e)
    {
        if (operatorButtonClick != null)
            operatorButtonClick(sender, e);
    }

    /// <summary>
    /// Same as functionsTree_MouseDown, but for the objects tree; all three trees write the same
    /// dragBoxFromMouseDown field.
    /// </summary>
    private void tree_MouseDown(object sender, MouseEventArgs e)
    {
        TreeView treeView = objectsTree;

        TreeNode activeNode = objectsTree.GetNodeAt(e.Location);

        treeView.SelectedNode = activeNode;

        if (treeView.SelectedNode != null)
        {
            Size dragSize = SystemInformation.DragSize;
            dragBoxFromMouseDown =
                new Rectangle(
                    new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2),
                    dragSize);
        }
        else
            dragBoxFromMouseDown = Rectangle.Empty;
    }

    private void tree_MouseUp(object sender, MouseEventArgs e)
    {
        dragBoxFromMouseDown = Rectangle.Empty;
    }

    /// <summary>
    /// Runs on the splitter's PanelToggled event and copies the panel's visibility through the
    /// LeftPaneVisible setter.
    /// </summary>
    void splitter_SplitPositionChanged(object sender, EventArgs e)
    {
        LeftPaneVisible = splitter.TargetPanel.Visible;
    }

    /// <summary>
    /// After the normal background, draws a fixed string in dark gray. It is centered and
    /// bottom-aligned in a full-width band at the OK button's height and vertical position.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);

        Rectangle rect = ClientRectangle;
        rect.Y = okButton.Top;
        rect.Height = okButton.Height;

        TextRenderer.DrawText(e.Graphics, "...", this.Font, rect,
            Color.DarkGray, TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter);
    }

    /// <summary>
    /// Same drawing as tree_DrawNode, but for the query tree; for nodes with a Tag, it marks
    /// matches of the objects filter box, the same box tree_DrawNode reads.
    /// </summary>
    private void queryTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        Color backcolor = (e.State & TreeNodeStates.Selected) ==
            TreeNodeStates.Selected
                ? SystemColors.Highlight
                : queryObjectsTree.BackColor;

        Color forecolor = (e.State & TreeNodeStates.Selected) ==
            TreeNodeStates.Selected
                ? SystemColors.HighlightText
                : queryObjectsTree.ForeColor;

        Rectangle bounds = e.Bounds;
        bounds.Width = queryObjectsTree.ClientRectangle.Right - bounds.Left - 1;
        using (Brush brush = new SolidBrush(backcolor))
            e.Graphics.FillRectangle(brush, bounds);

        bounds.Inflate(-2, 0);
        TextRenderer.DrawText(e.Graphics, e.Node.Text, queryObjectsTree.Font, bounds,
            forecolor,
            TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter |
            TextFormatFlags.NoPadding);

        if (e.Node.Tag != null)
        {
            string filter = filterTextBox.Text;
            int filterBegins =
                    e.Node.Text.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase);
            while (!String.IsNullOrEmpty(filter) && filterBegins != -1)
            {
                filter = e.Node.Text.Substring(filterBegins, filter.Length);
                Size textBeforeMatch = TextRenderer.MeasureText(e.Graphics,
                    e.Node.Text.Substring(0, filterBegins), queryObjectsTree.Font,
                    new Size(), TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                Size matchSize = TextRenderer.MeasureText(e.Graphics, filter,
                    queryObjectsTree.Font, new Size(),
                    TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                matchSize.Height = bounds.Height - 2;

                e.Graphics.CopyFromScreen(bounds.X + textBeforeMatch.Width, bounds.Y + 1,
                    bounds.X + textBeforeMatch.Width, bounds.Y + 1, matchSize,
                    CopyPixelOperation.PatInvert);

                filterBegins = e.Node.Text.IndexOf(filter,
                    filterBegins + filter.Length, StringComparison.Ordinal);
            }
        }
    }

    /// <summary>
    /// Same as tree_MouseDown, but for the query tree.
    /// </summary>
    private void queryTree_MouseDown(object sender, MouseEventArgs e)
    {
        TreeView treeView = queryObjectsTree;

        TreeNode activeNode = queryObjectsTree.GetNodeAt(e.Location);

        treeView.SelectedNode = activeNode;

        if (treeView.SelectedNode != null)
        {
            Size dragSize = SystemInformation.DragSize;
            dragBoxFromMouseDown =
                new Rectangle(
                    new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2),
                    dragSize);
        }
        else
            dragBoxFromMouseDown = Rectangle.Empty;
    }

    private void queryTree_MouseUp(object sender, MouseEventArgs e)
    {
        dragBoxFromMouseDown = Rectangle.Empty;
    }

    #endregion

    #region TabPage handlers

    /// <summary>
    /// Re-raises the tab change with the form as sender and empty arguments.
    /// </summary>
    private void SelectTab_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (selectedTabChanged != null)
            selectedTabChanged(this, EventArgs.Empty);
    }

    #endregion

    #region Fill methods

    /// <summary>
    /// Adds the editor to EditorPanel beside the splitter and left layout. BringToFront moves it to
    /// the front of the z-order, which WinForms uses to order docking, so a fill-docked editor
    /// takes the space left over.
    /// </summary>
    public void AddTextEditor(Control textEditor)
    {
        EditorPanel.Controls.Add(textEditor);
        textEditor.BringToFront();
    }

    /// <summary>
    /// Rebuilds the objects tree as two levels: one root per entry and one child per item in its
    /// Children, which may be null. The result is then sorted by node text at every level.
    /// </summary>
    public void FillObjectTree(List<NodeData> nodes)
    {
        objectsTree.BeginUpdate();
        try
        {
            objectsTree.Nodes.Clear();
            foreach (var mdobject in nodes)
            {
                // Name, image index and Tag come from NodeData; the same image index is used for
                // the normal and selected states.
                var node = new TreeNode(mdobject.Name, mdobject.ImageIndex, mdobject.ImageIndex) {Tag = mdobject.Tag};
                node.ToolTipText = mdobject.ToolTipText;
                if (mdobject.Children != null)
                    foreach (var mdfield in mdobject.Children)
                    {
                        var fieldnode = new TreeNode(mdfield.Name, mdfield.ImageIndex, mdfield.ImageIndex);
                        // A child with a non-null Tag counts as loaded in tree_BeforeExpand, so
                        // its parent keeps these children on expand.
                        fieldnode.Tag = mdfield.Tag;
                        fieldnode.ToolTipText = mdfield.ToolTipText;
                        node.Nodes.Add(fieldnode);
                    }
                objectsTree.Nodes.Add(node);
            }

            objectsTree.Sort();
        }
        finally
        {
            objectsTree.EndUpdate();
        }
    }

    /// <summary>
    /// Same two-level rebuild as FillObjectTree, but for the query tree; no expand handler is
    /// attached to this tree, so the children given here are all it shows.
    /// </summary>
    public void FillQueryObjectsTree(List<NodeData> nodes)
    {
        queryObjectsTree.BeginUpdate();
        try
        {
            queryObjectsTree.Nodes.Clear();
            foreach (var mdobject in nodes)
            {
                var node = new TreeNode(mdobject.Name, mdobject.ImageIndex, mdobject.ImageIndex)
                {
                    Tag = mdobject.Tag
                };

                node.ToolTipText = mdobject.ToolTipText;
                if (mdobject.Children != null)
                    foreach (var mdfield in mdobject.Children)
                    {
                        var fieldnode = new TreeNode(mdfield.Name, mdfield.ImageIndex, mdfield.ImageIndex);
                        fieldnode.Tag = mdfield.Tag;
                        fieldnode.ToolTipText = mdfield.ToolTipText;
                        node.Nodes.Add(fieldnode);
                    }
                queryObjectsTree.Nodes.Add(node);
            }
            queryObjectsTree.Sort();
        }
        finally
        {
            queryObjectsTree.EndUpdate();
        }
    }

    /// <summary>
    /// Replaces the operator buttons. It unhooks the old ones' Click handlers, clears the panel,
    /// then creates one button per string in list order, each wired to operatorButton_Click.
    /// </summary>
    public void FillOperators(List<string> operatorList)
    {
        foreach (var ctrl in operatorsPanel.Controls)
            if (ctrl is Button)
                ((Button)ctrl).Click -= operatorButton_Click;
        operatorsPanel.Controls.Clear();

        if (operatorList.Count > 0)
            foreach (string text in operatorList)
            {
                var button = ViewFactory.GetOperatorButton();
                button.Text = text;
                button.Click += operatorButton_Click;
                operatorsPanel.Controls.Add(button.GetControl());
            }
    }

    /// <summary>
    /// Rebuilds the functions tree as a flat list of root nodes sorted by text; NodeData.Children
    /// is not read here.
    /// </summary>
    public void FillFunctionsTree(List<NodeData> nodes)
    {
        functionsTree.BeginUpdate();
        try
        {
            functionsTree.Nodes.Clear();
            foreach (var node in nodes)
            {
                var treeNode = new TreeNode(node.Name, node.ImageIndex, node.ImageIndex);
                treeNode.Tag = node.Tag;
                treeNode.ToolTipText = node.ToolTipText;
                functionsTree.Nodes.Add(treeNode);
            }

            functionsTree.Sort();
        }
        finally
        {
            functionsTree.EndUpdate();
        }
    }

    #endregion

    /// <summary>
    /// True only after a mouse-down on a node armed the drag box and the point has left that box;
    /// Contains treats the right and bottom edges as outside.
    /// </summary>
    public bool ShouldBeginDrag(int x, int y)
    {
        return dragBoxFromMouseDown != Rectangle.Empty &&
            !dragBoxFromMouseDown.Contains(x, y);
    }

    /// <summary>
    /// Turns owner drawing on when the form becomes visible and back to Normal when hidden. This
    /// happens before the base raises VisibleChanged, so subscribers see the new draw mode.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
        if (Visible)
        {
            objectsTree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            queryObjectsTree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            functionsTree.DrawMode = TreeViewDrawMode.OwnerDrawText;
        }
        else
        {
            objectsTree.DrawMode = TreeViewDrawMode.Normal;
            queryObjectsTree.DrawMode = TreeViewDrawMode.Normal;
            functionsTree.DrawMode = TreeViewDrawMode.Normal;
        }

        base.OnVisibleChanged(e);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// cancelButton is the only internal field, reachable from other code in the assembly; the rest
    /// are private designer fields.
    /// </summary>
    internal Button cancelButton;
    private ToolTip toolTip;
    private FlowLayoutPanel operatorsPanel;
    private Button okButton;
    private Button optionsButton;
    private PanelSplitter splitter;
    private CheckBox filterCheckBox;
    private CheckBox filterFunctionsCheckBox;
    private PictureBox listFilterImage;
    private PictureBox functionListFilterImage;
    private TextBox filterTextBox;
    private TextBox filterFunctionsTextBox;
    private TableLayoutPanel tableLayoutPanel;
    private Panel panel2;
    private TabControl SelectTab;
    private TabPage QueryPage;
    private TabPage MetadataPage;
    private IContainer components;
    private Panel panel3;
    private Panel EditorPanel;
    private DoubleClickTreeView objectsTree;
    private DoubleClickTreeView queryObjectsTree;
    private DoubleClickTreeView functionsTree;

    /// <summary>
    /// Designer layout: EditorPanel holds the splitter and a left table with three rows. The first
    /// (55%) holds the tabbed object trees with their filter row, the second is the auto-sized
    /// operators panel, and the third (45%) holds the functions tree with its filter row. OK,
    /// Cancel and options buttons sit below. The splitter's TargetPanel is left null here.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        okButton = new Button();
        cancelButton = new Button();
        EditorPanel = new Panel();
        this.splitter = new PanelSplitter();
        tableLayoutPanel = new TableLayoutPanel();
        panel3 = new Panel();
        functionsTree = new DoubleClickTreeView();
        filterFunctionsCheckBox = new CheckBox();
        functionListFilterImage = new PictureBox();
        filterFunctionsTextBox = new TextBox();
        panel2 = new Panel();
        SelectTab = new TabControl();
        this.QueryPage = new TabPage();
        this.queryObjectsTree = new DoubleClickTreeView();
        MetadataPage = new TabPage();
        objectsTree = new DoubleClickTreeView();
        filterCheckBox = new CheckBox();
        listFilterImage = new PictureBox();
        filterTextBox = new TextBox();
        operatorsPanel = new FlowLayoutPanel();
        optionsButton = new Button();
        toolTip = new ToolTip(components);
        EditorPanel.SuspendLayout();
        this.tableLayoutPanel.SuspendLayout();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)functionListFilterImage).BeginInit();
        panel2.SuspendLayout();
        SelectTab.SuspendLayout();
        QueryPage.SuspendLayout();
        MetadataPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)listFilterImage).BeginInit();
        this.SuspendLayout();
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new System.Drawing.Point(570, 457);
        okButton.Name = "okButton";
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 1;
        okButton.Text = "OK";
        toolTip.SetToolTip(okButton, "Accepts current input and closes the dialog");
        okButton.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(651, 457);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Text = "Cancel";
        toolTip.SetToolTip(cancelButton, "Discards changes and closes the dialog");
        cancelButton.UseVisualStyleBackColor = true;
        // 
        // EditorPanel
        // 
        EditorPanel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        EditorPanel.Controls.Add(this.splitter);
        EditorPanel.Controls.Add(this.tableLayoutPanel);
        EditorPanel.Location = new System.Drawing.Point(0, 0);
        EditorPanel.Name = "EditorPanel";
        EditorPanel.Size = new System.Drawing.Size(738, 451);
        EditorPanel.TabIndex = 0;
        // 
        // splitter
        // 
        this.splitter.TargetPanel = null;
        this.splitter.Location = new System.Drawing.Point(200, 0);
        this.splitter.Name = "splitter";
        this.splitter.Size = new System.Drawing.Size(7, 451);
        this.splitter.TabIndex = 1;
        this.splitter.TabStop = false;
        toolTip.SetToolTip(this.splitter, "Drag and size a text editor area by the splitter");
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 1;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel.Controls.Add(this.panel3, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.panel2, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.operatorsPanel, 0, 1);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 3;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(200, 451);
        this.tableLayoutPanel.TabIndex = 3;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(functionsTree);
        this.panel3.Controls.Add(filterFunctionsCheckBox);
        this.panel3.Controls.Add(functionListFilterImage);
        this.panel3.Controls.Add(filterFunctionsTextBox);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel3.Location = new System.Drawing.Point(3, 251);
        this.panel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(194, 200);
        this.panel3.TabIndex = 8;
        // 
        // functionsTreeView
        // 
        functionsTree.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        functionsTree.BorderStyle = BorderStyle.FixedSingle;
        functionsTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        functionsTree.FullRowSelect = true;
        functionsTree.HideSelection = false;
        functionsTree.Location = new System.Drawing.Point(3, 27);
        functionsTree.Name = "functionsTreeView";
        functionsTree.ShowNodeToolTips = true;
        functionsTree.ShowRootLines = false;
        functionsTree.Size = new System.Drawing.Size(188, 173);
        functionsTree.TabIndex = 8;
        // 
        // functionFilterCheckBox
        // 
        filterFunctionsCheckBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        filterFunctionsCheckBox.Appearance = Appearance.Button;
        filterFunctionsCheckBox.Image = global::CyviNix.ExpressionEditor.Properties.Resources.filteroff;
        filterFunctionsCheckBox.Location = new System.Drawing.Point(170, 3);
        filterFunctionsCheckBox.Margin = new System.Windows.Forms.Padding(1, 3, 3, 1);
        filterFunctionsCheckBox.Name = "functionFilterCheckBox";
        filterFunctionsCheckBox.Size = new System.Drawing.Size(21, 20);
        filterFunctionsCheckBox.TabIndex = 7;
        toolTip.SetToolTip(filterFunctionsCheckBox, "Turn on/off filtering mode");
        filterFunctionsCheckBox.UseVisualStyleBackColor = true;
        // 
        // functionListFilterImage
        // 
        functionListFilterImage.Image = global::CyviNix.ExpressionEditor.Properties.Resources.filter16;
        functionListFilterImage.Location = new System.Drawing.Point(3, 6);
        functionListFilterImage.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
        functionListFilterImage.Name = "functionListFilterImage";
        functionListFilterImage.Size = new System.Drawing.Size(15, 13);
        functionListFilterImage.SizeMode = PictureBoxSizeMode.AutoSize;
        functionListFilterImage.TabIndex = 5;
        functionListFilterImage.TabStop = false;
        // 
        // functionListFilterTextBox
        // 
        filterFunctionsTextBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        filterFunctionsTextBox.BorderStyle = BorderStyle.FixedSingle;
        filterFunctionsTextBox.Location = new System.Drawing.Point(22, 3);
        filterFunctionsTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
        filterFunctionsTextBox.Name = "functionListFilterTextBox";
        filterFunctionsTextBox.Size = new System.Drawing.Size(144, 20);
        filterFunctionsTextBox.TabIndex = 6;
        toolTip.SetToolTip(filterFunctionsTextBox, ResourceStrings.GetString("", 57951));
        // 
        // panel2
        // 
        panel2.Controls.Add(SelectTab);
        panel2.Controls.Add(filterCheckBox);
        panel2.Controls.Add(listFilterImage);
        panel2.Controls.Add(filterTextBox);
        panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        panel2.Location = new System.Drawing.Point(3, 3);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(194, 242);
        panel2.TabIndex = 6;
        // 
        // SelectTab
        // 
        SelectTab.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SelectTab.Appearance = TabAppearance.FlatButtons;
        SelectTab.Controls.Add(this.QueryPage);
        SelectTab.Controls.Add(MetadataPage);
        SelectTab.Location = new System.Drawing.Point(-1, 27);
        SelectTab.Name = "SelectTab";
        SelectTab.SelectedIndex = 0;
        SelectTab.Size = new System.Drawing.Size(196, 212);
        SelectTab.TabIndex = 0;
        SelectTab.TabStop = false;
        // 
        // QueryPage
        // 
        this.QueryPage.Controls.Add(this.queryObjectsTree);
        this.QueryPage.Location = new System.Drawing.Point(4, 25);
        this.QueryPage.Name = "QueryPage";
        this.QueryPage.Size = new System.Drawing.Size(188, 183);
        this.QueryPage.TabIndex = 1;
        this.QueryPage.Text = "Query";
        this.QueryPage.UseVisualStyleBackColor = true;
        // 
        // queryObjectsTree
        // 
        this.queryObjectsTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.queryObjectsTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.queryObjectsTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        this.queryObjectsTree.FullRowSelect = true;
        this.queryObjectsTree.HideSelection = false;
        this.queryObjectsTree.Location = new System.Drawing.Point(0, 0);
        this.queryObjectsTree.Margin = new System.Windows.Forms.Padding(0);
        this.queryObjectsTree.Name = "queryObjectsTree";
        this.queryObjectsTree.ShowNodeToolTips = true;
        this.queryObjectsTree.Size = new System.Drawing.Size(188, 183);
        this.queryObjectsTree.TabIndex = 1;
        // 
        // MetadataPage
        // 
        MetadataPage.Controls.Add(objectsTree);
        MetadataPage.Location = new System.Drawing.Point(4, 25);
        MetadataPage.Margin = new System.Windows.Forms.Padding(0);
        MetadataPage.Name = "MetadataPage";
        MetadataPage.Size = new System.Drawing.Size(188, 183);
        MetadataPage.TabIndex = 0;
        MetadataPage.Text = "Objects";
        MetadataPage.UseVisualStyleBackColor = true;
        // 
        // ObjectsTree
        // 
        objectsTree.BorderStyle = BorderStyle.FixedSingle;
        objectsTree.Dock = System.Windows.Forms.DockStyle.Fill;
        objectsTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        objectsTree.FullRowSelect = true;
        objectsTree.HideSelection = false;
        objectsTree.Location = new System.Drawing.Point(0, 0);
        objectsTree.Margin = new System.Windows.Forms.Padding(0);
        objectsTree.Name = "ObjectsTree";
        objectsTree.ShowNodeToolTips = true;
        objectsTree.Size = new System.Drawing.Size(188, 183);
        objectsTree.TabIndex = 0;
        // 
        // filterCheckBox
        // 
        filterCheckBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        filterCheckBox.Appearance = Appearance.Button;
        filterCheckBox.Image = global::CyviNix.ExpressionEditor.Properties.Resources.filteroff;
        filterCheckBox.Location = new System.Drawing.Point(170, 3);
        filterCheckBox.Margin = new System.Windows.Forms.Padding(1, 3, 3, 1);
        filterCheckBox.Name = "filterCheckBox";
        filterCheckBox.Size = new System.Drawing.Size(21, 20);
        filterCheckBox.TabIndex = 4;
        toolTip.SetToolTip(filterCheckBox, "Turn on/off filtering mode");
        filterCheckBox.UseVisualStyleBackColor = true;
        // 
        // listFilterImage
        // 
        listFilterImage.Image = global::CyviNix.ExpressionEditor.Properties.Resources.filter16;
        listFilterImage.Location = new System.Drawing.Point(3, 6);
        listFilterImage.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
        listFilterImage.Name = "listFilterImage";
        listFilterImage.Size = new System.Drawing.Size(15, 13);
        listFilterImage.SizeMode = PictureBoxSizeMode.AutoSize;
        listFilterImage.TabIndex = 1;
        listFilterImage.TabStop = false;
        // 
        // listFilterTextBox
        // 
        filterTextBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        filterTextBox.BorderStyle = BorderStyle.FixedSingle;
        filterTextBox.Location = new System.Drawing.Point(22, 3);
        filterTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
        filterTextBox.Name = "listFilterTextBox";
        filterTextBox.Size = new System.Drawing.Size(144, 20);
        filterTextBox.TabIndex = 2;
        toolTip.SetToolTip(filterTextBox, ResourceStrings.GetString("", 58507));
        // 
        // operatorsPanel
        // 
        operatorsPanel.AutoSize = true;
        operatorsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        operatorsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        operatorsPanel.Location = new System.Drawing.Point(3, 248);
        operatorsPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        operatorsPanel.Name = "operatorsPanel";
        operatorsPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
        operatorsPanel.Size = new System.Drawing.Size(194, 1);
        operatorsPanel.TabIndex = 9;
        // 
        // optionsButton
        // 
        optionsButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        optionsButton.Image = global::CyviNix.ExpressionEditor.Properties.Resources.dropdown;
        optionsButton.Location = new System.Drawing.Point(6, 457);
        optionsButton.Name = "optionsButton";
        optionsButton.Size = new System.Drawing.Size(24, 24);
        optionsButton.TabIndex = 3;
        toolTip.SetToolTip(optionsButton, "Additional options");
        optionsButton.UseVisualStyleBackColor = true;
        // 
        // ExpressionEditor
        // 
        this.AccessibleName = "holder";
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = cancelButton;
        this.ClientSize = new System.Drawing.Size(738, 492);
        this.Controls.Add(optionsButton);
        this.Controls.Add(EditorPanel);
        this.Controls.Add(cancelButton);
        this.Controls.Add(okButton);
        this.MinimumSize = new System.Drawing.Size(500, 400);
        this.Name = "ExpressionEditor";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Expression editor";
        EditorPanel.ResumeLayout(false);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)functionListFilterImage).EndInit();
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        SelectTab.ResumeLayout(false);
        this.QueryPage.ResumeLayout(false);
        MetadataPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)listFilterImage).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    #region Explicit IView members

    /// <summary>
    /// These explicit members forward each interface member to the Form member of the same name, so
    /// the controller can position, size, show and close the dialog through the interface alone.
    /// </summary>
    FormStartPosition IExpressionEditorView.StartPosition
    {
        get { return this.StartPosition; }
        set { this.StartPosition = value; }
    }

    int IExpressionEditorView.Left
    {
        get { return this.Left; }
        set { this.Left = value; }
    }

    int IExpressionEditorView.Top
    {
        get { return this.Top; }
        set { this.Top = value; }
    }

    int IExpressionEditorView.Width
    {
        get { return this.Width; }
        set { this.Width = value; }
    }

    int IExpressionEditorView.Height
    {
        get { return this.Height; }
        set { this.Height = value; }
    }

    DialogResult IExpressionEditorView.DialogResult
    {
        get { return this.DialogResult; }
        set { this.DialogResult = value; }
    }

    bool IExpressionEditorView.Visible
    {
        get { return this.Visible; }
        set { this.Visible = value; }
    }

    event EventHandler IExpressionEditorView.VisibleChanged
    {
        add { this.VisibleChanged += value; }
        remove { this.VisibleChanged -= value; }
    }

    /// <summary>
    /// Shows the form modally and returns the result set by the OK or Cancel button or through
    /// DialogResult.
    /// </summary>
    DialogResult IExpressionEditorView.ShowDialog()
    {
        return this.ShowDialog();
    }

    void IExpressionEditorView.Close()
    {
        this.Close();
    }

    #endregion
}
