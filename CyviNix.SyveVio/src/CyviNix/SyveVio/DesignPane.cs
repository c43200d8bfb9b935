/*
 * Hosts the diagram surface of one union subquery: it paints the background and the links between
 * data sources, and child controls show the data sources. Dragged metadata is turned into data
 * sources and query columns; drags it cannot use are passed on to the QueryBuilder. Mouse,
 * keyboard and double-click input pick, edit, delete or open menus for links, found by recursing
 * through the FROM clause groups. A grid of occupied cells built from the existing data source
 * controls is scanned to place new data sources. Focus changes, link deletion and field additions
 * are reported through QueryBuilder events, and batch edits are wrapped in UpdateRegion scopes.
 */
namespace CyviNix.SyveVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the design pane.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class DesignPane : Panel, IDesignPane
    {
        #region Fields
        /// <summary>
        /// Taken from the union subquery in the constructor; it supplies the options, events,
        /// context menus and drag forwarding used throughout.
        /// </summary>
        private readonly QueryBuilder _queryBuilder;
        /// <summary>
        /// Changed only through the FocusedControl setter, so a focus change always repaints the
        /// old control and raises the QueryBuilder event.
        /// </summary>
        private Control _focusedControl;
        private readonly UnionSubQuery _unionSubQuery;
        /// <summary>
        /// Owning panel; every layout pass asks it to refresh its overview pane.
        /// </summary>
        private readonly UnionSubQueryPanel _subqueryPanel;
        private readonly LinkLabel lbHomepage;
        /// <summary>
        /// Loaded once in the constructor and drawn by OnPaint itself, not by the Panel background
        /// machinery.
        /// </summary>
        private readonly Image _bgImage;

        /// <summary>
        /// Horizontal gap in pixels placed beside each new data source; it is added to the width
        /// requested from the fit checks and to the returned X.
        /// </summary>
        private const int ControlIndent = 50;
        /// <summary>
        /// Vertical gap in pixels above each new data source and also the auto-scroll margin, so
        /// scrolled content keeps 20 pixels of space at the edges.
        /// </summary>
        private const int ControlToBorderIndent = 20;

        /// <summary>
        /// True only while EnsureDataSourceVisible runs; ScrollToControl reads it to decide whether
        /// to allow the base scrolling.
        /// </summary>
        private bool _scrollOnlyVert;

        #endregion

        #region Properties

        public QueryBuilder QueryBuilder
        {
            get { return _queryBuilder; }
        }

        public UnionSubQuery UnionSubQuery
        {
            get { return _unionSubQuery; }
        }

        public Control FocusedControl
        {
            get { return _focusedControl; }
            // The setter does not assign the field directly; OnFocusedControlChanged stores the
            // value, repaints and raises the event, or clears the field while the pane is
            // disposing.
            set { OnFocusedControlChanged(value); }
        }

        /// <summary>
        /// Gets or sets flat or 3d border style of control.
        /// </summary>
        public bool FlatBorder
        {
            get
            {
                // Any style other than FixedSingle, including BorderStyle.None, reads as false;
                // setting false always picks Fixed3D.
                return BorderStyle == BorderStyle.FixedSingle;
            }
            set
            {
                BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The panel must already hold its union subquery, because the subquery and QueryBuilder
        /// are read from it before any setup.
        /// </summary>
        public DesignPane(UnionSubQueryPanel unionSubQueryPanel)
        {
            _subqueryPanel = unionSubQueryPanel;
            _unionSubQuery = unionSubQueryPanel.UnionSubQuery;

            _queryBuilder = _unionSubQuery.QueryBuilder;

            this.SuspendLayout();
            // UserPaint with AllPaintingInWmPaint and double buffering makes OnPaint the only
            // painter, which removes flicker when links are redrawn.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.Selectable |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // default properties of Panel.
            Text = "";
            AllowDrop = true;
            AutoScroll = true;
            AutoScrollMargin = new System.Drawing.Size(ControlToBorderIndent, ControlToBorderIndent);
            AutoSize = false;
            Dock = DockStyle.Fill;

            // Initial color only; OnDesignPaneOptionsUpdated copies it again whenever the options
            // change.
            this.BackColor = _queryBuilder.DesignPaneOptions.BackColor;

            _bgImage = CyviNix.SyveVio.Properties.Resources.bg_white;
            // Kept null so the Panel does not tile an image; OnPaint draws _bgImage once, moved by
            // the scroll offset.
            BackgroundImage = null;

            // init homepage LinkLabel
            lbHomepage = new LinkLabel();
            lbHomepage.Font = new Font("Verdana", 8.25f, FontStyle.Bold); ;
            lbHomepage.Text = CyviNix.SyveVio.Properties.Resources.homepage;
            lbHomepage.Links[0].LinkData = CyviNix.SyveVio.Properties.Resources.url_featurematrix + BuildInfo.UrlParameters;
            // Pinned 10 pixels from the left and 25 above the bottom of the client area; the same
            // formula is repeated after scrolling and on layout.
            lbHomepage.Location = new Point(ClientRectangle.Left + 10, ClientRectangle.Bottom - 25);
            lbHomepage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lbHomepage.AutoSize = true;
            lbHomepage.BackColor = Color.Transparent;
            Controls.Add(lbHomepage);
            // Sent behind the data source controls so it never covers them.
            lbHomepage.SendToBack();
            lbHomepage.LinkClicked += new LinkLabelLinkClickedEventHandler(lbHomepage_LinkClicked);

            // Paired with the removal in Dispose; without it the options object would keep calling
            // into a disposed pane.
            _queryBuilder.DesignPaneOptions.Updated += new EventHandler(OnDesignPaneOptionsUpdated);
            ResumeLayout();
        }

        #endregion

        #region Overriden Methods
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // unregister events
            lbHomepage.LinkClicked -= new LinkLabelLinkClickedEventHandler(lbHomepage_LinkClicked);
            // Handlers are detached before base disposal so no options update reaches a pane whose
            // children are gone.
            _queryBuilder.DesignPaneOptions.Updated -= new EventHandler(OnDesignPaneOptionsUpdated);

            base.Dispose(disposing);
        }

        #region Event Handlers

        void lbHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link data is the string built in the constructor from the resource value and
            // BuildInfo.UrlParameters; it is handed to Process.Start unchanged.
            Process.Start(e.Link.LinkData as String);
        }
        #endregion

        /// <summary>
        /// Handles the OnScroll event.
        /// </summary>
        /// <param name="se"><see cref="ScrollEventArgs"/> instance containing the event data.</param>
        protected override void OnScroll(ScrollEventArgs se)
        {
            // Scrolling shifts child controls, so the homepage link is put back at the bottom left
            // of the visible area, and the whole pane is repainted because the links and
            // background image move with the content.
            base.OnScroll(se);
            // move home page link
            lbHomepage.Location = new Point(ClientRectangle.Left + 10, ClientRectangle.Bottom - 25);
            Invalidate();
        }

        /// <summary>
        /// Handles the OnMouseWheel event.
        /// </summary>
        /// <param name="e">An <see cref="MouseEventArgs"/> that contains the event data.</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel scrolling can skip OnScroll, so the same repositioning and repaint is done
            // here.
            base.OnMouseWheel(e);
            // move home page link
            lbHomepage.Location = new Point(ClientRectangle.Left + 10, ClientRectangle.Bottom - 25);
            Invalidate();
        }

        #endregion

        #region IDesignPane members

        /// <summary>
        /// The pane is itself the control that callers using the interface receive.
        /// </summary>
        Control IDesignPane.GetControl()
        {
            return this;
        }

        #endregion

        #region Methods
        // paint all links
        private void PaintDataSourceLinks(Graphics graph, DataSourceGroup dsGroup)
        {
            // Only links whose controls exist are drawn; groups are walked depth-first, so the
            // links of a group are painted before those of its nested groups.
            foreach( Link link in dsGroup.Links  )
            {
                    if (link.ControlsCreated)
                    link.LinkControl.PaintLink(graph);
            }

            // Plain data sources have no links; only nested groups are recursed into.
            foreach (DataSourceBase dsb in dsGroup.Items)
            {
                if (dsb is DataSourceGroup)
                    PaintDataSourceLinks(graph, dsb as DataSourceGroup);
            }
        }

        // find link under cursor, returns null if null
        private Link FindLinkAt(Point point, DataSourceGroup dsGroup)
        {
            // Returns the first link whose control hit-tests the point, looking at this group's
            // own links before searching its nested groups in order; null when nothing is hit.
            Link result = null;
            foreach (Link link in dsGroup.Links)
            {
                if (link.LinkControl.HitTest(point))
                {
                    result = link;
                    break;
                }

            }
            // Nested groups are searched only when no own link matched, and the search stops at
            // the first nested hit.
            if (result == null)
                foreach (DataSourceBase dsb in dsGroup.Items)
                {
                    if (dsb is DataSourceGroup)
                    {
                        result = FindLinkAt(point, dsb as DataSourceGroup);
                        if (result != null)
                            break;
                    }
                }

            return result;
        }
        #endregion
        #region Overriden methods

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting order matters: the color fill first, then the image over it, then the links
            // on top; child data source controls paint themselves afterward.
            base.OnPaint(e);

            // paint background
            using (Brush bkBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(bkBrush, ClientRectangle);
            }

            // paint background image
            GraphicsUnit pixels = GraphicsUnit.World;
            // World units give the image bounds in its own coordinates, so the image is drawn at
            // its natural size.
            RectangleF bgImageRect = _bgImage.GetBounds(ref pixels);
            // DisplayRectangle's origin goes negative as the pane scrolls; the offset makes the
            // image scroll with the diagram instead of staying fixed.
            bgImageRect.Offset(DisplayRectangle.X, DisplayRectangle.Y);
            e.Graphics.DrawImage(_bgImage, bgImageRect);

            // paint links
            PaintDataSourceLinks(e.Graphics, UnionSubQuery.FromClause);
        }

        /// <summary>
        /// Notifies a parent container that this control's Layout.
        /// </summary>
        /// <param name="e">An <see cref="T:System.Windows.Forms.LayoutEventArgs"/> that contains the event data.</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Nothing is moved while the QueryBuilder or the pane is being torn down, since the
            // child controls may already be gone.
            if (!QueryBuilder.IsDisposing && !this.IsDisposed && !this.Disposing)
            {
                // move home page link
                lbHomepage.Location = new Point(ClientRectangle.Left + 10, ClientRectangle.Bottom - 25);
                lbHomepage.SendToBack();
            }
            if (!QueryBuilder.IsDisposing && !this.IsDisposed && !this.Disposing)
            {
                // Every visible link control realigns itself to the current positions of the data
                // sources it joins.
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is LinkControl && ctrl.Visible)
                    {
                        LinkControl lnkCtrl = (LinkControl)ctrl;
                        lnkCtrl.AlignLink();
                    }
                }
            }

            // The overview pane is refreshed on each layout so it follows moved or resized data
            // sources.
            if (_unionSubQuery != null &&
                !_unionSubQuery.IsDisposing &&
                _subqueryPanel != null &&
                !_subqueryPanel.Disposing)
            {
                _subqueryPanel.UpdateOverviewPane();
            }
            base.OnLayout(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.DragOver"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.DragEventArgs"/> that contains the event data.</param>
        protected override void OnDragOver(DragEventArgs e)
        {
            // The effect starts as None, so anything not accepted below and not changed by the
            // QueryBuilder is refused.
            e.Effect = DragDropEffects.None;
            IDataObject data = e.Data;
            if (data != null && e.Data.GetDataPresent(typeof(MetadataDragObject)))
            {
                MetadataDragObject dragObject = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
                if (dragObject.MetadataDragged.Count > 0 &&
                    dragObject.MetadataDragged[0].MetadataContainer == this.QueryBuilder.MetadataContainer)
                {
                    // Types of all dragged items are OR-ed together; one table, view, field, user
                    // field or procedure among them is enough to accept the whole drag as a copy.
                    MetadataType mdType = 0;
                    foreach (MetadataItem mi in dragObject.MetadataDragged)
                        mdType |= mi.Type;

                    // Accepted drags come only from this QueryBuilder's own metadata container,
                    // checked on the first item; all other drags go to ForwardedDragOver.
                    if ((mdType & (MetadataType.Table | MetadataType.View | MetadataType.Field | MetadataType.UserField | MetadataType.Procedure)) != 0)
                        e.Effect = DragDropEffects.Copy;
                    else
                        this.QueryBuilder.ForwardedDragOver(e);
                }
                else
                    this.QueryBuilder.ForwardedDragOver(e);
            }
            else
                this.QueryBuilder.ForwardedDragOver(e);

            base.OnDragOver(e);
        }
        /// <summary>
        /// Adds one dropped object at the point and, depending on the behavior options, links it by
        /// foreign keys and identical field names and adds its linked objects; returns the new data
        /// source or null.
        /// </summary>
        private DataSource OnDropMetadataObject(MetadataObject obj, Point point)
        {
            // The target is the QueryBuilder's active union subquery, read at call time rather
            // than taken from this pane's own subquery field.
            UnionSubQuery usq = this.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;

            using (new UpdateRegion(usq))
            {
                // Only procedures get a name token, built in the SQL context from the object name;
                // for any other type it is null.
                AstTokenIdentifier procName = obj.Type == MetadataType.Procedure ? new AstTokenIdentifier(this.QueryBuilder.SQLContext, obj.Name) : null;
                DataSource curDataSource = usq.AddObjectAt(obj, point, procName);
                if (curDataSource != null)
                {
                    // Link creation runs only when AddObjectAt returned a data source, so a
                    // refused object adds nothing.
                    if (this.QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
                        usq.AddFKLinksForObject(curDataSource);

                    if (this.QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
                        usq.AddIdenticalFieldsLinksForObject((DataSourceObject)curDataSource);

                    if (this.QueryBuilder.BehaviorOptions.AddLinkedObjects)
                        usq.AddLinkedObjectsFor(curDataSource);
                }
                return curDataSource;
            }
        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.DragDrop"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.DragEventArgs"/> that contains the event data.</param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // Each dropped item is handled in list order: objects become data sources, fields
            // become selected query columns, and data that is not metadata goes to
            // ForwardedDragDrop.
            IDataObject dso = e.Data;
            if (dso != null)
            {
                if (e.Data.GetDataPresent(typeof(MetadataDragObject)))
                {
                    MetadataDragObject dragObject = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
                    List<MetadataItem> metadataList = dragObject.MetadataDragged;

                    // One UpdateRegion spans the whole batch, so several dropped items are applied
                    // as one update.
                    using (new UpdateRegion(this.UnionSubQuery))
                    {
                        foreach (MetadataItem mdata in metadataList)
                        {
                            if (mdata is MetadataObject)
                            {
                                this.OnDropMetadataObject((MetadataObject)mdata, new Point(e.X, e.Y));
                            }
                            else if (mdata is MetadataField)
                            {
                                MetadataObject mo = mdata.Object;
                                // A field whose object is already on the diagram joins the first
                                // matching data source instead of adding a second copy.
                                List<DataSource> objects = this.UnionSubQuery.FindDatasources(mo);
                                DataSource curDataSource;
                                if (objects.Count > 0)
                                {
                                    curDataSource = objects[0];
                                }
                                else
                                {
                                    // When the owner object is missing it is added first, with the
                                    // same optional linking as a dropped object.
                                    curDataSource = this.UnionSubQuery.AddObjectAt(mo, new Point(e.X, e.Y));
                                    if (curDataSource != null)
                                    {
                                        if (this.QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
                                            this.UnionSubQuery.AddFKLinksForObject(curDataSource);

                                        if (this.QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
                                            if (curDataSource is DataSourceObject)
                                                this.UnionSubQuery.AddIdenticalFieldsLinksForObject((DataSourceObject)curDataSource);

                                        if (this.QueryBuilder.BehaviorOptions.AddLinkedObjects)
                                            this.UnionSubQuery.AddLinkedObjectsFor(curDataSource);
                                    }
                                }
                                // Handlers can set abort to skip this field; the loop then moves
                                // on to the next item without adding a column.
                                bool abort = false;
                                this.QueryBuilder.FireDataSourceFieldAddingEvent(curDataSource, (MetadataField)mdata, ref abort);
                                if (abort)
                                    continue;
                                // The new column is marked as selected so it takes part in the
                                // output, and the added event receives the created item.
                                QueryColumnListItem qcItem = UnionSubQuery.QueryColumnList.AddField(curDataSource, (mdata as MetadataField).Name);
                                qcItem.Select = true;
                                this.QueryBuilder.FireDataSourceFieldAddedEvent(curDataSource, (MetadataField)mdata, qcItem);
                            }
                        }
                    }
                }
                else
                    this.QueryBuilder.ForwardedDragDrop(e);
            }
            else
                this.QueryBuilder.ForwardedDragDrop(e);

            base.OnDragDrop(e);
        }

        #endregion
        #region Private Implementation

        /// <summary>
        /// Raises the <see cref="E:FocusedControlChanged"/> event.
        /// </summary>
        /// <param name="value">The value.</param>
        private void OnFocusedControlChanged(Control value)
        {
            // While the pane is disposing the field is simply cleared and no event is raised.
            if (!Disposing)
            {
                if (_focusedControl == value)
                    return;

                if (_focusedControl != null)
                {
                    _focusedControl.Invalidate();
                }
                Control previousControl = _focusedControl;
                _focusedControl = value;
                if (previousControl != null)
                {
                    // The old control is repainted synchronously after the field already holds the
                    // new value, so it draws without its focus state.
                    previousControl.Refresh();
                }
            }
            else
            {
                // Clearing here avoids keeping a reference to a child that is being disposed.
                _focusedControl = null;
                return;
            }

            // Raised once per real change; setting the same value again returns early and fires
            // nothing.
            this.QueryBuilder.FireFocusedDesignPaneControlChangedEvent(this, value);
        }

        #endregion
        #region IDesignPane Members

        /// <summary>
        /// Finds the position for new DataSource.
        /// Searches a 'free' place to insert a new DataSource on DesignPane.
        /// </summary>
        /// <param name="newDataSourceControl">The TableControl that is being inserted onto DesignPane</param>
        /// <returns>The Point, where left-top corner of the newDataSourceControl should be positioned.</returns>
        Point IDesignPane.FindPositionForNewDataSource(IDataSourceControl newDataSourceControl)
        {
            // control's width
            int cwidth = this.Width;

            // control's height
            int cheight = int.MaxValue;

            // The width falls back to the QueryBuilder width, then to 800; any result under 300
            // becomes 500. For example, widths 0 and 0 give 800, and 200 gives 500.
            if (cwidth == 0)
                cwidth = this.QueryBuilder.Width;
            if (cwidth == 0)
                cwidth = 800;

            // The height bound is int.MaxValue, so placement can always continue downward but is
            // limited in width.
            cwidth = cwidth < 300 ? 500 : cwidth;
            // initial vertical bounds
            List<int> vertBounds = new List<int>(new int[] { 0, cwidth });

            // initial horizontal bounds
            List<int> horzBounds = new List<int>(new int[] { 0, cheight });

            // order controls by their positions on DesignPane
            List<List<int>> structMatrix = new List<List<int>>();

            // The two bound lists and the matrix are filled in place and then scanned for the
            // first free spot.
            ComposeFitMatrix(vertBounds, horzBounds, structMatrix, newDataSourceControl);
            return RetrieveFreePoint(vertBounds, horzBounds, structMatrix, newDataSourceControl.Width, newDataSourceControl.Height);
        }
        
        /// <summary>
        /// Builds a grid from the sorted edges of every other data source control; cell [i][j]
        /// covers the strip from vertBounds[i] to the next vertical bound and from horzBounds[j] to
        /// the next horizontal bound, and 1 marks it occupied.
        /// </summary>
        private void ComposeFitMatrix(List<int> vertBounds, List<int> horzBounds, List<List<int>> structMatrix, IDataSourceControl newDataSourceControl)
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is IDataSourceControl && ctrl != newDataSourceControl)
                {
                    vertBounds.Add(ctrl.Left);
                    vertBounds.Add(ctrl.Left + ctrl.Width);
                    horzBounds.Add(ctrl.Top);
                    horzBounds.Add(ctrl.Top + ctrl.Height);
                }
            }

            vertBounds.Sort();
            horzBounds.Sort();

            // Cells in the last row or column are preset to 1, so a fit check that runs past the
            // pane width hits an occupied cell and fails.
            for (int i = 0; i < vertBounds.Count; ++i)
            {
                List<int> horzPart = new List<int>();
                for (int j = 0; j < horzBounds.Count; ++j)
                    horzPart.Add(i == vertBounds.Count - 1 || j == horzBounds.Count - 1 ? 1 : 0);

                structMatrix.Add(horzPart);
            }

            foreach (Control ctrl in this.Controls)
            {
                if (ctrl != newDataSourceControl && ctrl is IDataSourceControl)
                {
                    int left = ctrl.Left;
                    int right = ctrl.Left + ctrl.Width;
                    int top = ctrl.Top;
                    int bottom = ctrl.Top + ctrl.Height;

                    int iLeft = 0;
                    int iRight = 0;

                    // iLeft is the last bound at or before the left edge and iRight the first at
                    // or after the right edge. Example: width 800 and one control at Left 50,
                    // Width 200 give bounds {0,50,250,800}, so iLeft is 1 and iRight is 2.
                    for (int i = 0; i < vertBounds.Count; ++i)
                    {
                        if (vertBounds[i] <= left)
                            iLeft = i;

                        if (right <= vertBounds[i])
                        {
                            iRight = i;
                            break;
                        }
                    }

                    // controls top and bottom

                    int iTop = 0;
                    int iBottom = 0;

                    for (int j = 0; j < horzBounds.Count; ++j)
                    {
                        if (horzBounds[j] <= top)
                            iTop = j;

                        if (bottom <= horzBounds[j])
                        {
                            iBottom = j;
                            break;
                        }
                    }

                    // Cells from iLeft up to but excluding iRight, and iTop up to but excluding
                    // iBottom, are marked; in the example with Top 20 and Height 100 only cell
                    // [1][1] becomes 1.
                    for (int i = iLeft; i < iRight; ++i)
                        for (int j = iTop; j < iBottom; ++j)
                            structMatrix[i][j] = 1;
                }
            }
        }

        // auxiliary function, returns left-top corner for a new object
        // depending on whether it should be showed on the right of on the left (DesignPane.RightToLeft)
        // structures were calculated by the previous methods
        private Point RetrieveFreePoint(List<int> vertBounds, List<int> horzBounds, List<List<int>> structMatrix, int cwidth, int cheight)
        {
            // Scans rows from top to bottom, and within a row the columns left to right, or right
            // to left in RightToLeft mode; the first free cell where the padded size fits gives
            // the corner.
            bool isRightToLeft = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;

            if (isRightToLeft)
            {
                for (int j = 0; j < horzBounds.Count; ++j)
                {
                    for (int i = vertBounds.Count - 1; i > 0; --i)
                    {
                        // In right-to-left mode bound i is the candidate's right edge and cell i-1
                        // the strip to its left; the control is placed so its right side ends
                        // ControlIndent before that bound.
                        if (i > 0 && structMatrix[i - 1][j] == 0 && FitsAtLowerRight(vertBounds, horzBounds, structMatrix, i, j, cwidth + ControlIndent, cheight + ControlToBorderIndent))
                            return new Point(vertBounds[i] - cwidth - ControlIndent, horzBounds[j] + ControlToBorderIndent);
                    }
                }
            }
            else
            {
                for (int j = 0; j < horzBounds.Count; ++j)
                {
                    for (int i = 0; i < vertBounds.Count; ++i)
                    {
                        // Continuing the example with a 200×100 control: columns 0 and 1 of row 0
                        // fail because cell [1][1] is occupied below, column 2 fits, and the
                        // result is (250+50, 0+20) = (300, 20).
                        if (structMatrix[i][j] == 0 &&
                            FitsAtUpperLeft(vertBounds, horzBounds, structMatrix, i, j, cwidth + ControlIndent, cheight + ControlToBorderIndent))
                        {
                            return new Point(vertBounds[i] + ControlIndent, horzBounds[j] + ControlToBorderIndent);
                        }
                    }
                }
                // if reached this line then no place found. Return default one
                return new Point(ControlIndent, ControlToBorderIndent);
            }

            // if reached this line then no place found. Return default one
            return vertBounds.Count > 0 ? new Point(vertBounds[vertBounds.Count - 1] - cwidth - ControlIndent, ControlToBorderIndent) : new Point(ControlIndent, ControlToBorderIndent);
        }
        /// <summary>
        /// Walks rows down from hi and columns right from vi until the gathered height and width
        /// reach the requested size; any occupied cell inside that area makes the spot unusable.
        /// </summary>
        private bool FitsAtUpperLeft(List<int> vertBounds, List<int> horzBounds, List<List<int>> structMatrix, int vi, int hi, int width, int height)
        {
            for (int j = hi; j <= horzBounds.Count; ++j)
            {
                int availableHeight = horzBounds[j] - horzBounds[hi];
                if (availableHeight >= height)
                    break;

                for (int i = vi; i < vertBounds.Count; ++i)
                {
                    int availableWidth = vertBounds[i] - vertBounds[vi];
                    if (availableWidth >= width)
                        break;

                    // The first occupied cell ends the check; when the width is reached before any
                    // is found, the next row is tried.
                    if (structMatrix[i][j] == 1)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirror of FitsAtUpperLeft growing leftward from bound vi: columns are tested through
        /// cell i-1, and reaching bound 0 before the width is covered means the control would cross
        /// the left edge, so it fails.
        /// </summary>
        private bool FitsAtLowerRight(List<int> vertBounds, List<int> horzBounds, List<List<int>> structMatrix, int vi, int hi, int width, int height)
        {
            for (int j = hi; j <= horzBounds.Count; ++j)
            {
                int availableHeight = horzBounds[j] - horzBounds[hi];
                if (availableHeight >= height)
                    break;

                for (int i = vi; i >= 0; --i)
                {
                    int availableWidth = vertBounds[vi] - vertBounds[i];
                    if (availableWidth >= width)
                        break;

                    if (i == 0 || structMatrix[i - 1][j] == 1)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The explicit interface members below only forward to the Panel's own members, so callers
        /// through IDesignPane see the same state.
        /// </summary>
        bool IDesignPane.Disposing
        {
            get { return this.Disposing; }
        }

        Point IDesignPane.AutoScrollPosition
        {
            get { return this.AutoScrollPosition; }
            set { this.AutoScrollPosition = value; }
        }

        Size IDesignPane.AutoScrollMargin
        {
            get { return this.AutoScrollMargin; }
            set { this.AutoScrollMargin = value; }
        }

        System.Drawing.Rectangle IDesignPane.ClientRectangle
        {
            get { return this.ClientRectangle; }
        }

        int IDesignPane.Width
        {
            get { return this.Width; }
            set { this.Width = value; }
        }

        int IDesignPane.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }

        void IDesignPane.PerformLayout()
        {
            this.PerformLayout();
        }

        void IDesignPane.Invalidate()
        {
            this.Invalidate();
        }
        #endregion
        #region Scrollbar operations

        /// <summary>
        /// Gets a value indicating whether the vertical scrollbar is visible or not.
        /// </summary>
        /// <returns>True if the vertical scrollbar is visible, otherwise false.</returns>
        public bool GetVScrollVisible()
        {
            // VScroll and HScroll reflect the current auto-scroll state computed by the Panel.
            return this.VScroll;
        }

        /// <summary>
        /// Gets a value indicating whether the horizontal scrollbar is visible or not.
        /// </summary>
        /// <returns>True if the horizontal scrollbar is visible, otherwise false.</returns>
        public bool GetHScrollVisible()
        {
            return this.HScroll;
        }

        /// <summary>
        /// Gets the size of the scroll area.
        /// </summary>
        /// <returns>A Size object containing the size of the client area.</returns>
        public Size GetScrollSize()
        {
            // DisplayRectangle covers all scrollable content, so this can be larger than the
            // visible client area.
            return this.DisplayRectangle.Size;
        }
        #endregion
        #region Event processing
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any click focuses the pane and makes the link under the cursor, or nothing, the
            // focused control; clicking empty space therefore clears link focus.
            Link lnk = FindLinkAt(e.Location, this.UnionSubQuery.FromClause);

                this.Focus();
                // Assigning through the property repaints the old and new focus and raises the
                // focus event.
                FocusedControl = lnk == null ? null : lnk.LinkControl;
                this.Invalidate();
                base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            switch (e.Button)
            {
                // Right clicks are handled fully here and never reach the base handler.
                case MouseButtons.Right:
                    {
                        Link lnk = FindLinkAt(e.Location, this.UnionSubQuery.FromClause);

                        if (lnk != null)
                        {
                            ICustomContextMenu menu = lnk.LinkControl.GetPopupMenu();
                            if (menu != null)
                            {
                                this.QueryBuilder.ShowContextMenu(menu, this, lnk, e.Location);
                                this.Invalidate();
                            }
                            return;
                        }

                        // With no link under the cursor, the subquery's own menu is shown with the
                        // subquery as its context object.
                        ICustomContextMenu composeMenu = this.UnionSubQuery.GetPopupMenuWA();
                        this.QueryBuilder.ShowContextMenu(composeMenu, this, this.UnionSubQuery, e.Location);
                        return;
                    }

                // Other buttons keep the standard Panel behavior.
                default:
                    base.OnMouseUp(e);
                    break;
            }
        }

        /// <summary>
        /// Call preperties dialog procedure.
        /// </summary>
        /// <param name="e">Event arguments passed to procedure.</param>
        protected override void OnDoubleClick(EventArgs e)
        {
            if (FocusedControl is LinkControl)
            {
                Link lnk = ((LinkControl)FocusedControl).Link;
                // Link properties are edited only when link manipulation is not denied; otherwise
                // a double click on a link does nothing.
                if (lnk.QueryBuilder.BehaviorOptions.LinkManipulations != LinkManipulations.Deny)
                {
                    lnk.EditProps();
                    // A link left without an expression after editing is removed.
                    if (lnk.LinkExpression == null)
                        lnk.Dispose();
                    this.Invalidate();
                }
            }
            else
            {
                this.UnionSubQuery.EditProps();
            }

            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Handles the <see cref="E:System.Windows.Forms.Control.KeyDown"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs"/> that contains the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    {
                        if (FocusedControl is LinkControl)
                        {
                            Link curLink = ((LinkControl)FocusedControl).Link;

                            // Deletion is ignored for a link already being disposed or when
                            // manipulation is denied.
                            if (curLink.IsDisposing || curLink.QueryBuilder.BehaviorOptions.LinkManipulations == LinkManipulations.Deny)
                                return;

                            bool disallow = false;
                            // Handlers can set disallow to keep the link; in that case nothing
                            // changes.
                            this.QueryBuilder.FireLinkDeletingEvent(curLink, ref disallow);
                            if (!disallow)
                            {
                                // Disposing inside an UpdateRegion on the query lets the removal
                                // apply as one update.
                                using (new UpdateRegion(this.QueryBuilder.Query))
                                    (FocusedControl as LinkControl).Link.Dispose();

                                this.Invalidate();
                            }

                            // Delete on a focused link is handled here, so the base handler never
                            // sees it.
                            return;
                        }
                    }
                    break;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Scrolls the content of the <see cref="T:System.Windows.Forms.ScrollableControl"/> into a specified child control.
        /// </summary>
        /// <param name="activeControl">A <see cref="T:System.Windows.Forms.Control"/> that is the child control to scroll into view.</param>
        /// <returns>
        /// A <see cref="T:System.Windows.Forms.ScrollableControl"/> that specifies the current scroll offset.
        /// </returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Outside EnsureDataSourceVisible the current scroll position is returned, so focusing
            // a child does not scroll the pane.
            if (_scrollOnlyVert)
                return base.ScrollToControl(activeControl);
            else
                return new Point(DisplayRectangle.X, DisplayRectangle.Y);
        }
        /// <summary>
        /// Scrolls the design pane so that the specified data source control becomes visible.
        /// </summary>
        public void EnsureDataSourceVisible(IDataSourceControl c)
        {
            // The flag lets ScrollToControl use the base scrolling for this one call and is reset
            // right after.
            _scrollOnlyVert = true;
            this.ScrollControlIntoView(c.GetControl());
            _scrollOnlyVert = false;
        }
        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="msg">The Windows message to process.</param>
        protected override void WndProc(ref Message msg)
        {
            // Every left button press first moves focus to the QueryBuilder when it lacks focus
            // and can take it.
            if (msg.Msg == Win32.WM_LBUTTONDOWN)
            {
                if (!this.QueryBuilder.Focused)
                {
                    if (this.QueryBuilder.CanFocus)
                        this.QueryBuilder.Focus();
                }

                // While SQL is loading or changing, the click is swallowed and the changing flag
                // is cleared, so only the first click after a change is lost.
                if (QueryBuilder.IsSQLLoading() || QueryBuilder.SQLChanging)
                {
                    QueryBuilder.SQLChanging = false;
                    return;
                }

                // Clicks on a subquery being torn down are dropped before the base handler can act
                // on it.
                if (this.UnionSubQuery.IsDisposing)
                    return;
            }

            base.WndProc(ref msg);
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Tunes the height of the data source control.
        /// </summary>
        public void TuneDataSourceHeight(DataSource dataSource)
        {
            // The data source's own control resizes itself; the pane does not compute the size.
            dataSource.DSControl.TuneSize();

        }
        #endregion

        #region Events processing
	    private void OnDesignPaneOptionsUpdated(object sender, EventArgs e)
	    {
		    BackColor = this.QueryBuilder.DesignPaneOptions.BackColor;
		    // The color is always updated, but a repaint is asked only when the pane can paint and
		    // the QueryBuilder is not being disposed.
		    if (IsHandleCreated &&
			    Visible &&
			    !this.QueryBuilder.IsDisposing)
		    {
			    Invalidate();
		    }
	    }

        #endregion
        #region Paint bitmap

        /// <summary>
        /// Paints this diagram to a Bitmap.
        /// </summary>
        /// <returns>Diagram image as bitmap.</returns>
        public Bitmap PaintToBitmap()
        {
            // Move everything up to the top left corner so that we don't have any scrolled content
            // when drawing to bitmap.
            AutoScrollPosition = new Point(0, 0);
            // Scrolling to the origin and laying out again puts every child at its unscrolled
            // position, so child bounds map directly onto bitmap pixels.
            PerformLayout();
            // The bitmap spans the full scrollable area; the caller owns it and must dispose it.
            Bitmap bmp = new Bitmap(this.DisplayRectangle.Width, this.DisplayRectangle.Height);
            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush bkBrush = new SolidBrush(BackColor))
                {
                    graphics.FillRectangle(bkBrush, new Rectangle(0, 0, this.DisplayRectangle.Width, this.DisplayRectangle.Height));
                }

                // Links are drawn before the data source controls so the controls cover the link
                // ends, as on screen; the background image is not drawn.
                PaintDataSourceLinks(graphics, this.UnionSubQuery.FromClause);

                // get an enumerator for all TableControls
                foreach (Control ctrl in Controls)
                {
                    // Each data source control renders itself into the bitmap at its own bounds;
                    // the homepage link and other children are left out.
                    if (ctrl is IDataSourceControl)
                        ctrl.DrawToBitmap(bmp, ctrl.Bounds);
                }
            }

            return bmp;
        }
        #endregion
    }
}
