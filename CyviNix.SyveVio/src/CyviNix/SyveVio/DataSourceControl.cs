/*
 * Shows one query data source as a captioned child window inside a design pane, with a checkable
 * field list and an optional collapse/expand strip. The constructor needs the owner and its
 * QueryBuilder, and subscribes to option updates and to focus changes; Dispose removes those
 * subscriptions. ReloadMetadata fills the list, SetOptimalHeight sizes the window from the list
 * and the collapsed flag, and CalcFieldRect gives the pane a row rectangle in client coordinates.
 * Mouse messages on the caption focus the window, open it or show its menu. Closing fires the
 * deleting event, and if it is not cancelled it disposes the data source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Control class of <see cref="DataSource"/> object. Represents the Data Source at the Design Pane.
    /// </summary>
    /// <remarks>Cannot be instantiated directly.
    /// If you need to change the appearance or behavior of Data Source in Design Pane, handle QueryBuilder.GetDataSourceControl event to create your own object instead of this class.</remarks>
    public sealed class DataSourceControl : Form, IDataSourceControl
    {
        /// <summary>
        /// Set to null in OnClosing right after the data source is disposed.
        /// </summary>
        private DataSource dataSource;
        private IDesignPane designPane;
        private readonly DataSourceFieldList fieldList;
        /// <summary>
        /// Set first thing in Dispose. SetOptimalHeight, CalcFieldRect and ReloadMetadata return
        /// early once it is set.
        /// </summary>
        private bool disposing = false;
        /// <summary>
        /// Options object of the QueryBuilder. It is read in the constructor to shape the tool
        /// strip, and its Updated event stays subscribed until Dispose.
        /// </summary>
        private DataSourceOptions options;
        /// <summary>
        /// Changed only by Expand, Collapse and Toggle. Each change is followed by
        /// SetOptimalHeight, which also picks the button image.
        /// </summary>
        private bool collapsed = false;
        internal readonly ToolStrip toolStrip;
        private readonly ToolStripButton toolButtonExpandCollapse;
        /// <summary>
        /// Created hidden. It is re-parented to the design pane and shown beside this window only
        /// while this window is the focused pane control.
        /// </summary>
        private NonSelectableButton toolButtonLink;

        internal IDesignPane DesignPane { get { return designPane; } set { designPane = value; } }

        /// <summary>
        /// Returns the FieldList object of this Data Source.
        /// FieldList property is used to access the Data Source columns from code and change columns appearance.
        /// </summary>
        /// <value>FieldList object.</value>
        public DataSourceFieldList FieldList { get { return fieldList; } }

        /// <summary>
        /// References back to the Data Source object that has this object associated.
        /// </summary>
        public DataSource DataSource { get { return dataSource; } set { dataSource = value; } }

        #region IDataSourceControl Members

        /// <summary>
        /// The caption is the form's Text, which shows in the tool-window title bar.
        /// </summary>
        string IDataSourceControl.Caption
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        /// <summary>
        /// Determines the visibility of Data Source columns.
        /// </summary>
        public bool Collapsed
        {
            get { return collapsed; }
            // Delegates to Collapse or Expand, so setting the current value changes nothing and
            // does not resize.
            set
            {
                if (value)
                    Collapse();
                else
                    Expand();
            }
        }

        Color IDataSourceControl.FieldListBackColor
        {
            get { return fieldList.BackColor; }
            set { fieldList.BackColor = value; }
        }

        Font IDataSourceControl.FieldListFont
        {
            get { return fieldList.Font; }
            set { fieldList.Font = value; }
        }

        #endregion


        /// <summary>
        /// Creates the DataSourceControl object.
        /// </summary>
        /// <param name="owner">Data Source object owner of this control object.</param>
        public DataSourceControl(DataSource owner, IDesignPane designPane)
        {
            this.dataSource = owner;
            // Options are read before the child controls are built, because the strip's dock side
            // and visibility depend on them.
            this.options = this.DataSource.QueryBuilder.DataSourceOptions;
            // Any change to the options refreshes the data source metadata. Dispose removes this
            // handler.
            options.Updated += new EventHandler(OptionsUpdated);
            this.designPane = designPane;

            this.toolButtonLink = new NonSelectableButton();
            this.toolButtonLink.Size = new Size(24, 24);
            this.toolButtonLink.UseVisualStyleBackColor = true;
            this.toolButtonLink.Image = global::CyviNix.SyveVio.Properties.Resources.link;
            this.toolButtonLink.Visible = false;
            this.toolButtonLink.Click += new EventHandler(ShowLinkedObjectsMenu);

            toolStrip = new ToolStrip();
            toolStrip.AutoSize = false;
            toolStrip.CanOverflow = false;
            // The dock side is chosen once here from CollapseExpandButtonLocation.
            toolStrip.Dock = options.CollapseExpandButtonLocation == CollapseExpandButtonLocation.Bottom
                                ? DockStyle.Bottom
                                : DockStyle.Top;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Padding = new Padding(1);
            toolStrip.RenderMode = ToolStripRenderMode.Professional;
            toolStrip.Renderer = new BackgroundOnlyRenderer();
            // AutoSize is off, so this fixed height is what SetOptimalHeight adds as the fixed
            // part of the height.
            toolStrip.Size = new Size(15, 15);

            toolButtonExpandCollapse = new ToolStripButton();
            toolButtonExpandCollapse.AutoSize = false;
            toolButtonExpandCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButtonExpandCollapse.Image = global::CyviNix.SyveVio.Properties.Resources.button_up;
            toolButtonExpandCollapse.ImageScaling = ToolStripItemImageScaling.None;
            toolButtonExpandCollapse.Overflow = ToolStripItemOverflow.Never;
            toolButtonExpandCollapse.Size = new Size(13, 13);
            toolButtonExpandCollapse.Click += new EventHandler(ExpandCollapseClick);

            toolStrip.Items.Add(toolButtonExpandCollapse);

            // A hidden strip still stays in Controls. SetOptimalHeight checks the same option flag
            // to leave its height out.
            if (!options.ShowCollapseExpandButton)
                toolStrip.Visible = false;

            Controls.Add(toolStrip);

            // create and prepare internal controls and attach to the created fields
            fieldList = new DataSourceFieldList(this, options);

            // Brought to the front so the list draws above the tool strip where they overlap.
            Controls.Add(fieldList);
            fieldList.BringToFront();

            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "";

            // A non-top-level form can be placed as a child control inside the design pane.
            this.TopLevel = false;
            this.AllowDrop = true;
            // The window cannot shrink below one caption height in either direction.
            this.MinimumSize = new Size(
                System.Windows.Forms.SystemInformation.ToolWindowCaptionHeight,
                System.Windows.Forms.SystemInformation.ToolWindowCaptionHeight);

            // Only the width comes from the options here. The height is set later by
            // SetOptimalHeight or TuneSize.
            this.ClientSize = new Size(options.DefaultWidth, this.ClientSize.Height);
            this.DataSource.QueryBuilder.FocusedDesignPaneControlChanged += new FocusedDesignPaneControlChangedEventHandler(QueryBuilder_FocusedDesignPaneControlChanged);
        }

        Control IDataSourceControl.GetControl()
        {
            return this;
        }

        /// <summary>
        /// Disposes this Data Source control object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag is set before any teardown, so layout-driven calls made during disposal
            // return early.
            this.disposing = true;
            if (disposing)
            {
                if (DataSource != null)
                {
                    if (this.DataSource.QueryBuilder != null)
                    {
                        this.DataSource.QueryBuilder.FocusedDesignPaneControlChanged -= new FocusedDesignPaneControlChangedEventHandler(QueryBuilder_FocusedDesignPaneControlChanged);
                    }
                }

                if (designPane != null)
                {
                    // Clears the pane's focus reference so the pane does not keep pointing at a
                    // disposed control.
                    if (designPane.FocusedControl == this)
                        designPane.FocusedControl = null;
                }

                // Unsubscribing with a new delegate works because delegates compare equal by
                // target and method.
                options.Updated -= new EventHandler(OptionsUpdated);
                toolButtonExpandCollapse.Click -= new EventHandler(ExpandCollapseClick);
                toolButtonLink.Click -= new EventHandler(ShowLinkedObjectsMenu);
            }
            base.Dispose(disposing);
        }

        private void OptionsUpdated(object sender, EventArgs e)
        {
            this.DataSource.RefreshMetadata();
        }

        /// <summary>
        /// Handles the control show event.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // A newly created window is placed on top of the data sources already in the pane.
            this.BringToFront();
        }

        /// <summary>
        /// Adjusts the object width and height according to its content.
        /// </summary>
        public void TuneSize()
        {
            // Layout runs first so the docked children have current sizes before the height is
            // computed. The width then comes from the width event.
            this.PerformLayout();
            this.SetOptimalHeight();
            this.Size = new Size(GetOptimalWidth(), this.Height);
        }

        private int GetOptimalWidth()
        {
            int result = options.DefaultWidth;
            // Handlers may replace the default width through the ref argument.
            this.DataSource.QueryBuilder.FireGetDiagramObjectWidthEvent(this.DataSource, ref result);
            return result;
        }

        /// <summary>
        /// Adjusts the object height according to the visible fields count.
        /// </summary>                
        public int SetOptimalHeight()
        {
            // Returns 0 without resizing while this control or the QueryBuilder is being disposed.
            if (disposing) return 0;
            if (this.DataSource.QueryBuilder.IsDisposing)
                return 0;

            int fieldHeight;
            try
            {
                // Example: ItemHeight 16 with 10 items gives 160. Add a 15-pixel strip and 20
                // pixels of other docked controls for 195 when expanded, or 35 when collapsed.
                fieldHeight = fieldList.ItemHeight * fieldList.Items.Count;
            }
            catch //an exception in case of FieldList with no items
            {
                fieldHeight = 0;
            }

            int fixedHeight = 0;
            if (this.options.ShowCollapseExpandButton)
                fixedHeight = toolStrip.Height;

            int dockHeight = 0;

            foreach (Control control in Controls)
            {
                // Counts only controls docked Top or Bottom, other than the strip and the list.
                // Fill-docked and undocked controls add nothing.
                if (control != toolStrip && control != fieldList)
                {
                    if (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom)
                        dockHeight += control.Height;
                }
            }

            if (collapsed)
            {
                ClientSize = new Size(ClientSize.Width, fixedHeight  + dockHeight);
                // The image shows the direction the next click will go: down while collapsed, up
                // while expanded.
                this.toolButtonExpandCollapse.Image = global::CyviNix.SyveVio.Properties.Resources.button_down;
            }
            else
            {
                int desiredHeight = fieldHeight + fixedHeight + dockHeight;

                // A negative MaxHeight means no limit. With MaxHeight 150, the 195 from the
                // example is cut to 150 and the list has to scroll.
                if (options.MaxHeight >= 0 && options.MaxHeight < desiredHeight)
                    desiredHeight = options.MaxHeight;

                ClientSize = new Size(ClientSize.Width, desiredHeight);
                this.toolButtonExpandCollapse.Image = global::CyviNix.SyveVio.Properties.Resources.button_up;
            }

            // Returns the outer Height, which includes the caption and border, not the client
            // height that was just set.
            return Height;
        }
       
        /// <summary>
        /// Finds the row whose field matches by name or alt name, using the syntax provider's
        /// comparison. It clamps the row to the list's area and converts it to this window's client
        /// coordinates. An empty or unmatched name yields the title-bar band instead.
        /// </summary>
        Rectangle IDataSourceControl.CalcFieldRect(string fieldName, bool withWindowFrame)
        {
            if (disposing) return new Rectangle();
            if (this.DataSource.QueryBuilder.IsDisposing)
                return new Rectangle(0, 0, 0, 0);

            int index = -1;
            if (!String.IsNullOrEmpty(fieldName))
                for (int i = 0; i < fieldList.Items.Count; i++)
                {
                    // The asterisk row holds a null field, so it never matches. The first matching
                    // row wins.
                    MetadataField field = ((TextAndObject<MetadataField>)fieldList.Items[i]).obj;
                    if (field != null)
                    {
                        if (this.DataSource.SQLContext.SyntaxProvider.CompareNames(fieldName, field.Name) == 0 ||
                            this.DataSource.SQLContext.SyntaxProvider.CompareNames(fieldName, field.AltName) == 0)
                        {
                            index = i;
                            break;
                        }
                    }
                }

            Rectangle result;
            if (index != -1)
            {
                // Rows scrolled out of view are pinned to the list's edges. Example: with list Top
                // 15 and Height 100, a row at 130–146 becomes 115–115.
                LTRBRectangle rectangle = new LTRBRectangle(fieldList.GetItemRectangle(index));
                if (rectangle.Top < 0)
                    rectangle.Top = 0;

                if (rectangle.Bottom < 0)
                    rectangle.Bottom = 0;

                if (rectangle.Bottom > fieldList.Top + fieldList.Height)
                    rectangle.Bottom = fieldList.Top + fieldList.Height;

                if (rectangle.Top > fieldList.Top + fieldList.Height)
                    rectangle.Top = fieldList.Top + fieldList.Height;


                result = Rectangle.FromLTRB(rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom);
                result = fieldList.RectangleToScreen(result);
                result = this.RectangleToClient(result);

                // A row that lands below the client area becomes a 4-pixel strip along the bottom
                // edge.
                if (result.Top > ClientRectangle.Bottom)
                {
                    result.Y = ClientRectangle.Bottom;
                    result.Height = 4;
                }
            }
            else
                result = Rectangle.FromLTRB(0, -SystemInformation.ToolWindowCaptionHeight, ClientSize.Width, 0);


            // Converting its own bounds from parent to client coordinates gives a negative left
            // equal to the border offset. The result then spans the whole outer width. This step
            // needs a non-null Parent.
            if (withWindowFrame)
            {
                Rectangle f = Parent.RectangleToScreen(this.Bounds);
                f = RectangleToClient(f);
                result.X = f.Left;
                result.Width = this.Width;
            }

            return result;
        }

        /// <summary>
        /// Expands the Data Source visible data columns.
        /// </summary>
        public void Expand()
        {
            // Does nothing when already expanded, so no resize happens.
            if (collapsed)
            {
                collapsed = false;
                SetOptimalHeight();
                
            }
        }

        /// <summary>
        /// Collapses the Data Source visible data columns.
        /// </summary>
        public void Collapse()
        {
            if (!collapsed)
            {
                collapsed = true;
                SetOptimalHeight();                
            }
        }

        /// <summary>
        /// Toggles the Data Source visible data columns.
        /// When visible, columns are collapsed. When collapsed, columns are made visible.
        /// </summary>
        public void Toggle()
        {
            // Unlike Expand and Collapse, this always flips the state and resizes.
            collapsed = !collapsed;
            SetOptimalHeight();            
        }

        private void ExpandCollapseClick(object sender, EventArgs e)
        {
            this.Toggle();
            // Clicking the strip button also makes this the focused data source.
            this.TakeFocus();
        }

        void IDataSourceControl.UpdateCaption()
        {
            this.Text = dataSource.Caption;
        }

        /// <summary>
        /// Handles clients size change event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The parent is re-laid out and the pane repainted on every size change, so anything
            // the pane draws keeps up with this window.
            this.RequestAlign();
            if (designPane != null)
                designPane.GetControl().Invalidate();

            base.OnSizeChanged(e);
            if (options.ShowLinkedObjectsButton)
            {
                // The link button belongs to the pane, not this form, so it has to be moved by
                // hand to stay 1 pixel to the right of this window.
                if (toolButtonLink.Visible)
                    toolButtonLink.Location = new Point(this.Right + 1, this.Top);
            }

            // Stretches the button across the strip, leaving 1 pixel of padding on each side.
            this.toolButtonExpandCollapse.Width = toolStrip.Width - 2;
        }

        /// <summary>
        /// Handles object location change event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnLocationChanged(EventArgs e)
        {
            this.RequestAlign();
            if (designPane != null)
                designPane.GetControl().Invalidate();

            if (options.ShowLinkedObjectsButton)
            {
                if (toolButtonLink.Visible)
                    toolButtonLink.Location = new Point(this.Right + 1, this.Top);
            }

            base.OnLocationChanged(e);
        }

        /// <summary>
        /// Handles the beginning of the object resizing.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnResizeBegin(EventArgs e)
        {
            // The pane's layout is suspended while the user drags. OnResizeEnd resumes it; for
            // forms these events also bracket caption-drag moves.
            designPane.GetControl().SuspendLayout();
            base.OnResizeBegin(e);
        }

        /// <summary>
        /// Handles finish of the object resizing.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnResizeEnd(EventArgs e)
        {
            Control control = designPane.GetControl();
            control.ResumeLayout();

            if (designPane != null)
            {
                if (this.dataSource != null && this.dataSource.QueryBuilder != null && !this.dataSource.QueryBuilder.IsDisposing)
                {
                    if (!this.DataSource.QueryBuilder.IsUpdating)
                    {
                        Point p = new Point(Location.X, Location.Y);
                        // snap to grid
                        if (this.DataSource.QueryBuilder.DesignPaneOptions.SnapToGrid && this.DataSource.QueryBuilder.DesignPaneOptions.GridSize > 0)
                        {
                            int gridSize = this.dataSource.QueryBuilder.DesignPaneOptions.GridSize;
                            // Rounds toward zero to the grid. With grid 10, (37,52) becomes
                            // (30,50). C# remainder keeps the sign, so -7 becomes 0.
                            int left = this.Location.X % ((gridSize > 0) ? gridSize : 1);
                            int top = this.Location.Y % ((gridSize > 0) ? gridSize : 1);
                            p = new Point(this.Location.X - left, this.Location.Y - top);
                        }

                        // The design pane control must be a ScrollableControl. The window is kept
                        // from going above or left of its display origin.
                        ScrollableControl c = (ScrollableControl)designPane.GetControl();
                        if (p.X < c.DisplayRectangle.Left)
                            p.X = c.DisplayRectangle.Left;

                        if (p.Y < c.DisplayRectangle.Top)
                            p.Y = c.DisplayRectangle.Top;

                        // Location is assigned only when it changed, so no extra move events fire.
                        if (this.Location != p)
                            this.Location = p;

                        // Raised after every finished drag, but not while the QueryBuilder is
                        // updating.
                        this.DataSource.QueryBuilder.FireDesignPaneLayoutChangedEvent();
                    }
                }
            }
            base.OnResizeEnd(e);
        }

        /// <summary>
        /// Invalidates control's parent layout.
        /// </summary>
        public void RequestAlign()
        {
            // Parent layout runs only once the parent's handle exists.
            Control p = this.Parent;
            if (p != null)
            {
                if (this.Parent.IsHandleCreated)
                    this.Parent.PerformLayout();
            }
        }

        /// <summary>
        /// Data Source closing event handler. Deletes Data Source from the designpane.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            QueryBuilder queryBuilder = dataSource.QueryBuilder;
            // The query is read before the data source is cleared, because it is still needed for
            // DeleteUnusedObjects after base closing.
            UnionSubQuery query = this.DataSource.Query;
            if (queryBuilder != null)
            {
                bool cancel = false;
                // Handlers can cancel by ref. When cancelled, the form stays open and nothing is
                // changed.
                queryBuilder.FireDataSourceDeletingEvent(dataSource, ref cancel);
                if (cancel)
                {
                    e.Cancel = true;
                    return;
                }

                // Focus moves to the pane before this window goes away.
                if (this.ContainsFocus)
                    designPane.GetControl().Focus();

                if (designPane.FocusedControl == this)
                    designPane.FocusedControl = null;

                // The data source is disposed inside an UpdateRegion on the query, which ends when
                // the using block exits.
                using (new UpdateRegion(queryBuilder.Query))
                {
                    dataSource.Dispose();
                    dataSource = null;
                }
            }

            base.OnClosing(e);

            // Unused objects are removed only after base closing, and then the union page's pane
            // is repainted.
            if (queryBuilder != null && queryBuilder.BehaviorOptions.DeleteUnusedObjects)
            {
                query.DeleteUnusedObjects();
                query.UnionPage.DesignPane.Invalidate();
            }
        }

        void IDataSourceControl.ReloadMetadata(BaseSQLContext sqlContext, MetadataList metadata)
        {
            if (disposing) return;
            if (this.DataSource.QueryBuilder.IsDisposing) return;
            // EndUpdate sits in finally, so list painting resumes even if filling the list throws.
            FieldList.BeginUpdate();
            try
            {
                this.FieldList.Items.Clear();
                // The asterisk row comes first and holds a null field. With it present, field rows
                // start at index 1.
                if (!options.HideAsteriskItem)
                    if (sqlContext.SyntaxProvider != null && sqlContext.SyntaxProvider.IsSupportAllTableFieldsSelection())
                        FieldList.Items.Add(new TextAndObject<MetadataField>("*", null));

                foreach (MetadataField field in metadata.Fields)
                {
                    // Shows the alt name when UseAltNames is on and it is non-empty, otherwise the
                    // name. Fields with neither are left out.
                    if (DataSource.QueryBuilder.BehaviorOptions.UseAltNames && !String.IsNullOrEmpty(field.AltName))
                            FieldList.Items.Add(new TextAndObject<MetadataField>(field.AltName, field));
                    else
                    {
                        if (!String.IsNullOrEmpty(field.Name))
                            FieldList.Items.Add(new TextAndObject<MetadataField>(field.Name, field));
                    }
                }

            }
            finally
            {
                FieldList.EndUpdate();
            }
            // Re-lays out the parent only; the height is not recomputed here.
            this.RequestAlign();
        }

        void IDataSourceControl.UpdateChecks(IList checkedFields)
        {
            for (int i = 0; i < FieldList.Items.Count; i++)
            {
                // Each row is checked when its field object is in checkedFields. The asterisk row
                // matches only if the list contains null.
                FieldList.SetItemChecked(i, checkedFields.Contains(((TextAndObject<MetadataField>)FieldList.Items[i]).obj));
            }
        }

        /// <summary>
        /// Focuses this Data Source object and brings it to front.
        /// </summary>
        public void TakeFocus()
        {
            // Keyboard focus goes to the field list. The window comes to the front and is recorded
            // as the pane's focused control before both repaint.
            this.fieldList.Select();
            this.fieldList.Focus();

            this.BringToFront();
            this.designPane.FocusedControl = this;

            designPane.GetControl().Invalidate();
            this.fieldList.Invalidate();
        }

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">Message to process.</param>
        protected override void WndProc(ref Message m)
        {

            switch (m.Msg)
            {
                // Focuses on a press in the caption or border, then still passes the message on,
                // so dragging works as usual.
                case Win32.WM_NCLBUTTONDOWN:
                    //mouse down on title bar
                    this.TakeFocus();
                    break;
                // Double-clicking a subquery data source makes its query the active subquery; any
                // other kind opens its properties. Returning skips the default caption
                // double-click handling.
                case Win32.WM_NCLBUTTONDBLCLK:
                    {
                        // double click on title bar
                        DataSourceQuery dataSourceQuery = this.dataSource as DataSourceQuery;
                        if (dataSourceQuery != null)
                        {
                            dataSource.QueryBuilder.ActiveSubQuery = ((DataSourceQuery)dataSource).Query;
                            return;
                        }
                        else
                        {
                            dataSource.EditProps();
                            return;
                        }
                    }
                // Shows the data source's own menu at the mouse position in client coordinates,
                // then lets base handling continue.
                case Win32.WM_NCRBUTTONUP:
                    {
                        // Handles opening of the DS context menu.
                        ICustomContextMenu menu = dataSource.GetPopupMenu();

                        dataSource.QueryBuilder.ShowContextMenu(menu, this, dataSource, this.PointToClient(Control.MousePosition));
                        break;
                    }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Keeps one link button beside whichever data source gets focus, and hides it for the
        /// others.
        /// </summary>
        private void QueryBuilder_FocusedDesignPaneControlChanged(IDesignPane designPane, Control control)
        {           
            if (options.ShowLinkedObjectsButton)
            {
                if (control == this)
                {
                    // The pane is cast to Control, so the button is placed in the pane's
                    // coordinate space.
                    toolButtonLink.Parent = (System.Windows.Forms.Control)designPane;
                    toolButtonLink.Location = new Point(this.Right + 1, this.Top);
                    toolButtonLink.Visible = true;
                }
                else
                    toolButtonLink.Visible = false;
            }
        }

        /// <summary>
        /// Shows the linked objects menu at the specified location.
        /// </summary>
        public void ShowLinkedObjectsMenu(Point point)
        {
            QueryBuilder queryBuilder = this.DataSource.QueryBuilder;

            // A fresh menu is built and filled on every call.
            ICustomContextMenu linkedObectsMenu = ControlFactory.GetCustomContextMenu();
            this.DataSource.FillLinkedObjectsPopupMenu(linkedObectsMenu);

            queryBuilder.ShowContextMenu(linkedObectsMenu, designPane.GetControl(), dataSource, point);
        }

        private void ShowLinkedObjectsMenu(object sender, EventArgs e)
        {
            // The point is in pane coordinates because the button's parent is the pane, so the
            // menu opens just right of the button.
            ShowLinkedObjectsMenu(new Point(toolButtonLink.Right + 1, toolButtonLink.Top));
        }

        #region IDataSourceControl Members


        /// <summary>
        /// Reports the base Control.Disposing, not the private disposing flag.
        /// </summary>
        bool IDataSourceControl.Disposing
        {
            get { return this.Disposing; }
        }

        int IDataSourceControl.Top
        {
            get { return this.Top; }
            set { this.Top = value; }
        }

        int IDataSourceControl.Left
        {
            get { return this.Left; }
            set { this.Left = value; }
        }

        int IDataSourceControl.Width
        {
            get { return this.Width; }
            set { this.Width = value; }
        }

        int IDataSourceControl.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }

        Rectangle IDataSourceControl.Bounds
        {
            get { return this.Bounds; }
            set { this.Bounds = value; }
        }

        Rectangle IDataSourceControl.RectangleToScreen(Rectangle r)
        {
            return this.RectangleToScreen(r);
        }

        #endregion

        /// <summary>
        /// Paints the strip as a flat fill of its back color with no border.
        /// </summary>
        internal class BackgroundOnlyRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (Brush brush = new SolidBrush(e.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
        }

        /// <summary>
        /// A button that cannot be selected, so clicking it does not take keyboard focus.
        /// </summary>
        internal class NonSelectableButton : Button
        {
            public NonSelectableButton()
            {
                this.SetStyle(ControlStyles.Selectable, false);
            }
        }
    }

}
