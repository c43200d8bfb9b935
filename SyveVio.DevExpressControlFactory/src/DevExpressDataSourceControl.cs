/*
 * Hosts a data source's field list as a child tool window (non-top-level XtraForm) inside a design
 * pane. The constructor reads the shared data source options, builds a collapse/expand button, a
 * linked-objects button and the field list, and hooks option updates, item measuring and the query
 * builder's focus-change event; Dispose unhooks each of these. Height comes from the measured row
 * height times the item count plus the button height, capped by MaxHeight, and collapsing shrinks
 * it to the button strip. Caption mouse messages route focus and the context menu, and closing
 * asks the query builder before disposing the data source inside a query update.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Keeps the control out of the designer toolbox, since it is only built in code for a given
    /// data source and pane.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class DevExpressDataSourceControl : XtraForm, IDataSourceControl
    {
        /// <summary>
        /// OnClosing sets this to null after disposing the data source, so code that runs after
        /// closing finds null here.
        /// </summary>
        private DataSource _dataSource;

        /// <summary>
        /// Options shared through the query builder; the constructor subscribes to their Updated
        /// event and Dispose unsubscribes.
        /// </summary>
        private DataSourceOptions _options;
        private IDesignPane _designPane;

        private readonly DevExpressDataSourceFieldList _fieldList;
        /// <summary>
        /// Set at the very start of Dispose, whatever the disposing flag; SetOptimalHeight,
        /// ReloadMetadata and CalcFieldRect return early once it is true.
        /// </summary>
        private bool _disposed;

        internal IDesignPane DesignPane
        {
            get { return _designPane; }
            set { _designPane = value; }
        }

        public DevExpressDataSourceFieldList FieldList
        {
            get { return _fieldList; }
        }

        public DataSource DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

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
        /// Row height last reported by the field list's MeasureItem event, 17 until the first
        /// report; SetOptimalHeight multiplies it by the item count.
        /// </summary>
        private int _itemHeight = 17;

        /// <summary>
        /// Its height counts as the caption height in SetOptimalHeight, which also swaps its image
        /// between up and down arrows.
        /// </summary>
        readonly SimpleButton _btnExpand;

        /// <summary>
        /// Changed only by Expand, Collapse and Toggle, each of which then recomputes the height.
        /// </summary>
        bool _collapsed;

        /// <summary>
        /// The setter goes through Collapse or Expand, so assigning the current state does nothing.
        /// </summary>
        public bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                if (value)
                    Collapse();
                else
                    Expand();
            }
        }


        /// <summary>
        /// The setter is ignored unless QueryBuilder.OverrideDevExpressThemeColors is true, so by
        /// default the skin's color stays.
        /// </summary>
        Color IDataSourceControl.FieldListBackColor
        {
            get
            {
                return _fieldList.BackColor;
            }
            set
            {
                if (QueryBuilder.OverrideDevExpressThemeColors)
                    _fieldList.BackColor = value;
            }
        }

        Font IDataSourceControl.FieldListFont
        {
            get
            {
                return _fieldList.Font;
            }
            set
            {
                _fieldList.Font = value;
            }
        }

        /// <summary>
        /// Stays hidden until this control becomes the focused pane control; it is then parented to
        /// the design pane and placed one pixel past this control's right edge.
        /// </summary>
        private DevExpressDataSourceControlLinkedObjectsButton _btnLinkedObjects;

        public DevExpressDataSourceControl(DataSource owner, IDesignPane DesignPane)
        {
            _dataSource = owner;
            // Reads through the DataSource property, so _dataSource must already be assigned on
            // the line above.
            _options = DataSource.QueryBuilder.DataSourceOptions;
            _options.Updated += Options_Changed;

            _designPane = DesignPane;

            _btnLinkedObjects = new DevExpressDataSourceControlLinkedObjectsButton();
            this._btnLinkedObjects.Size = new System.Drawing.Size(24, 24);
            this._btnLinkedObjects.Image = Properties.Resources.link;
            this._btnLinkedObjects.Visible = false;
            this._btnLinkedObjects.Click += _btnLinkedObjects_Click;

            // Docks at the bottom only for CollapseExpandButtonLocation.Bottom; every other value
            // docks it at the top.
            this._btnExpand = new SimpleButton
            {
                Dock = _options.CollapseExpandButtonLocation == CollapseExpandButtonLocation.Bottom
                    ? DockStyle.Bottom
                    : DockStyle.Top,
                ButtonStyle = BorderStyles.Default,
                Image = Properties.Resources.button_up,
                ImageLocation = ImageLocation.MiddleCenter,
                Size = new Size(15, 15),
                AllowFocus = false
            };
            _btnExpand.Click += _btnExpand_Click;

            // With the button hidden, SetOptimalHeight counts no caption height, so a collapsed
            // control gets a client height of 0.
            if (!_options.ShowCollapseExpandButton)
                _btnExpand.Visible = false;

            Controls.Add(_btnExpand);

            _fieldList = new DevExpressDataSourceFieldList(this, _options);

            Controls.Add(_fieldList);
            _fieldList.BringToFront();

            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MinimumSize = new Size(20, 20);

            Name = "tqdfField";

            // Not top-level, so the form can be placed as a child control inside the design pane.
            TopLevel = false;

            AutoSize = false;
            // Replaces the 20x20 minimum set above: the width may shrink to the tool window
            // caption height and the height to 1.
            MinimumSize = new Size(SystemInformation.ToolWindowCaptionHeight, 1);

            // Only the width is set from DefaultWidth here; the height is set later by
            // SetOptimalHeight.
            ClientSize = new System.Drawing.Size(_options.DefaultWidth, ClientSize.Height);

            _fieldList.MeasureItem += _fieldList_MeasureItem;

            // Lets the control show or hide its linked-objects button when the pane's focused
            // control changes.
            _dataSource.QueryBuilder.FocusedDesignPaneControlChanged += OnFocusedDesignPaneControlChanged;
        }

        Control IDataSourceControl.GetControl()
        {
            return this;
        }



        protected override void Dispose(bool disposing)
        {
            _disposed = true;

            if (disposing)
            {
                if (_dataSource != null && _dataSource.QueryBuilder != null)
                    _dataSource.QueryBuilder.FocusedDesignPaneControlChanged -= OnFocusedDesignPaneControlChanged;

                _options.Updated -= Options_Changed;
                _btnExpand.Click -= _btnExpand_Click;
                _fieldList.MeasureItem -= _fieldList_MeasureItem;

                _btnLinkedObjects.Click -= _btnLinkedObjects_Click;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Any options update makes the data source refresh its metadata.
        /// </summary>
        private void Options_Changed(object sender, EventArgs e)
        {
            DataSource.RefreshMetadata();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Brings a newly created control above its siblings in the design pane.
            BringToFront();
        }

        private void _fieldList_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            _itemHeight = e.ItemHeight;
        }

        /// <summary>Layout DataSource</summary>
        public void TuneSize()
        {
            // Lays out first, then sets the height, then the width from CalculateDesiredWidth,
            // keeping the height just computed.
            PerformLayout();

            SetOptimalHeight();

            Size = new Size(CalculateDesiredWidth(), Height);
        }

        /// <summary>
        /// Starts from DefaultWidth and lets GetDiagramObjectWidth handlers adjust it by ref; with
        /// DefaultWidth 150 and no handler changing it, the result is 150.
        /// </summary>
        private int CalculateDesiredWidth()
        {
            int desiredWidth = _options.DefaultWidth;
            _dataSource.QueryBuilder.FireGetDiagramObjectWidthEvent(_dataSource, ref desiredWidth);
            return desiredWidth;
        }

        /// <summary>
        /// Returns 0 without resizing when disposed or when the query builder is disposing;
        /// otherwise sets the client height and returns the outer Height, frame included.
        /// </summary>
        public int SetOptimalHeight()
        {
            if (_disposed)
                return 0;

            if (_dataSource.QueryBuilder.IsDisposing)
                return 0;

            int fieldListHeight;

            try
            {
                //note item height because, control not visibled
                fieldListHeight = _itemHeight * _fieldList.Items.Count;
            }
            catch
            {
                // Any failure while reading the item count gives a list height of 0 instead of an
                // exception.
                fieldListHeight = 0;
            }

            int captionHeight;

            if (_options.ShowCollapseExpandButton)
            {
                captionHeight = _btnExpand.Height;
            }
            else
            {
                captionHeight = 0;
            }

            if (_collapsed)
            {
                ClientSize = new Size(ClientSize.Width, captionHeight);
                _btnExpand.Image = Properties.Resources.button_down;
            }
            else
            {
                // For example, 10 items of 17 pixels plus a 15-pixel button give 185; a MaxHeight
                // of 100 cuts that to 100, and a negative MaxHeight leaves it uncapped. The cap is
                // not applied when collapsed.
                int optimalHeight = fieldListHeight + captionHeight;

                if ((_options.MaxHeight >= 0) && (_options.MaxHeight < optimalHeight))
                    optimalHeight = _options.MaxHeight;

                ClientSize = new Size(ClientSize.Width, optimalHeight);
                _btnExpand.Image = Properties.Resources.button_up;
            }

            return Height;
        }

        /// <summary>Expand DataSource</summary>
        public void Expand()
        {
            // Acts only when collapsed, unlike Toggle, which always flips the state.
            if (_collapsed)
            {
                _collapsed = false;
                SetOptimalHeight();
            }
        }

        /// <summary>Collapse DataSource</summary>
        public void Collapse()
        {
            if (!_collapsed)
            {
                _collapsed = true;
                SetOptimalHeight();
            }
        }

        /// <summary>Collapse/expand</summary>
        public void Toggle()
        {
            _collapsed = !_collapsed;
            SetOptimalHeight();
        }

        private void _btnExpand_Click(object sender, EventArgs e)
        {
            Toggle();
            // Marks the clicked control as the pane's focused control after toggling.
            TakeFocus();
        }

        void IDataSourceControl.UpdateCaption()
        {
            // Copies the data source caption into the form's title bar.
            Text = _dataSource.Caption;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Asks the parent to lay out again and repaints the design pane so it reflects the new
            // size.
            RequestAlign();
            if (_designPane != null)
                _designPane.GetControl().Invalidate();
            // Keeps the linked-objects button beside the right edge while it is visible.
            if (_options.ShowLinkedObjectsButton && _btnLinkedObjects.Visible)
            {
                _btnLinkedObjects.Location = new System.Drawing.Point(Right + 1, Top);
            }

            base.OnSizeChanged(e);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // Runs the same parent layout, repaint and button placement as OnSizeChanged.
            RequestAlign();

            if (_designPane != null)
            {
                _designPane.GetControl().Invalidate();
            }

            if (_options.ShowLinkedObjectsButton && _btnLinkedObjects.Visible)
            {
                _btnLinkedObjects.Location = new System.Drawing.Point(Right + 1, Top);
            }

            base.OnLocationChanged(e);
        }

        protected override void OnResizeBegin(EventArgs e)
        {
            // Suspends the pane's layout while the user drags; OnResizeEnd resumes it.
            _designPane.GetControl().SuspendLayout();
            base.OnResizeBegin(e);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            Control control = _designPane.GetControl();
            control.ResumeLayout();

            // Nothing is snapped or reported while the query builder is disposing or updating.
            if (_designPane != null && _dataSource != null && _dataSource.QueryBuilder != null && !_dataSource.QueryBuilder.IsDisposing && !_dataSource.QueryBuilder.IsUpdating)
            {
                Point location = new Point(Location.X, Location.Y);
                if (_dataSource.QueryBuilder.DesignPaneOptions.SnapToGrid && _dataSource.QueryBuilder.DesignPaneOptions.GridSize > 0)
                {
                    int gridSize = _dataSource.QueryBuilder.DesignPaneOptions.GridSize;
                    // Snaps down to the grid: with GridSize 10, a location of (37, 54) becomes
                    // (30, 50).
                    int xOffset = Location.X % (gridSize > 0 ? gridSize : 1);
                    int yOffset = Location.Y % (gridSize > 0 ? gridSize : 1);
                    location = new Point(Location.X - xOffset, Location.Y - yOffset);
                }

                ScrollableControl designPaneControl = (ScrollableControl)_designPane.GetControl();
                // Keeps the left and top edges from lying before the pane's display rectangle.
                if (location.X < designPaneControl.DisplayRectangle.Left)
                    location.X = designPaneControl.DisplayRectangle.Left;
                if (location.Y < designPaneControl.DisplayRectangle.Top)
                    location.Y = designPaneControl.DisplayRectangle.Top;

                if (Location != location)
                    Location = location;

                // Reported once per finished drag, after any snapping and clamping.
                _dataSource.QueryBuilder.FireDesignPaneLayoutChangedEvent();
            }

            base.OnResizeEnd(e);
        }

        /// <summary>
        /// Lays out the parent only when it exists and has a handle; otherwise nothing happens.
        /// </summary>
        public void RequestAlign()
        {
            if (Parent != null)
            {
                if (Parent.IsHandleCreated)
                {
                    Parent.PerformLayout();
                    return;
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            QueryBuilder qb = _dataSource.QueryBuilder;

            bool allow = false;

            // Handlers may set the flag to true; the code then cancels the close and the data
            // source stays.
            qb.FireDataSourceDeletingEvent(_dataSource, ref allow);

            if (allow)
            {
                e.Cancel = true;
                return;
            }

            // Moves focus to the pane before this control goes away, and clears the pane's focused
            // control if it is this one.
            if (ContainsFocus)
                _designPane.GetControl().Focus();

            if (_designPane.FocusedControl == this)
                _designPane.FocusedControl = null;

            // Lock query results location by BeginUpdate to prevent flickering grid and query placelolders due to Size changes
            qb.Query.BeginUpdate();
            // EndUpdate runs in finally, so the query update is closed even when Dispose throws.
            try
            {
                _dataSource.Dispose();
                _dataSource = null;
            }
            finally
            {
                qb.Query.EndUpdate();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Uses the alternate name only when it is non-empty and UseAltNames is on; otherwise the
        /// plain name.
        /// </summary>
        private string GetFieldName(MetadataField field)
        {
            if (!string.IsNullOrEmpty(field.AltName) && (_dataSource.QueryBuilder.BehaviorOptions.UseAltNames))
                return field.AltName;
            else
                return field.Name;
        }

        /// <summary>
        /// Rebuilds every item: an optional "*" item with a null field first, then one item per
        /// metadata field labelled by GetFieldName. Returns early when disposed or when the query
        /// builder is disposing.
        /// </summary>
        void IDataSourceControl.ReloadMetadata(BaseSQLContext sqlContext, MetadataList metadataFields)
        {
            if (!_disposed)
            {
                if (_dataSource.QueryBuilder.IsDisposing)
                    return;
                
                FieldList.BeginUpdate();
                try
                {
                    FieldList.Items.Clear();

                    // The asterisk item is added only when not hidden by options and the syntax
                    // provider supports selecting all table fields.
                    if (!_options.HideAsteriskItem && sqlContext.SyntaxProvider.IsSupportAllTableFieldsSelection())
                        FieldList.Items.Add(new TextAndObject<MetadataField>("*", null));

                    foreach (var field in metadataFields.Fields.GetItems())
                        FieldList.Items.Add(new TextAndObject<MetadataField>(GetFieldName(field), field));
                }
                finally
                {
                    FieldList.EndUpdate();
                }
                // Clears the selection that the refill would otherwise leave behind.
                FieldList.SelectedIndex = -1;

                RequestAlign();
            }
        }

        /// <summary>
        /// Focuses the field list, raises this control, marks it as the pane's focused control and
        /// repaints the pane.
        /// </summary>
        public void TakeFocus()
        {
            _fieldList.Select();
            _fieldList.Focus();
            BringToFront();

            DesignPane.FocusedControl = this;

            DesignPane.GetControl().Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_NCLBUTTONDOWN = 0x00A1; // Left mouse button down on caption

            switch (m.Msg)
            {
                case WM_NCLBUTTONDOWN:

                    // Breaks rather than returns, so the message still reaches the base handler
                    // and caption dragging keeps working.
                    TakeFocus();
                    break;

                case 0xA3: //WM_NCLBUTTONDBLCLK
                    return; // prevent form's minimization when DoubleClick occured

                case 0x00A5: //  WM_NCRBUTTONDOWN
                    // Shows the data source's own popup menu at the cursor, converted to this
                    // control's client coordinates, and skips the base handler.
                    ICustomContextMenu popupMenu = _dataSource.GetPopupMenu();
                    _dataSource.QueryBuilder.ShowContextMenu(popupMenu, this, _dataSource, PointToClient(MousePosition));
                    return;

            }

            base.WndProc(ref m);
        }


        void OnFocusedDesignPaneControlChanged(IDesignPane designPane, Control realControl)
        {
            // With ShowLinkedObjectsButton off, focus changes leave the button untouched.
            if (_options.ShowLinkedObjectsButton)
            {
                if (realControl == this)
                {
                    _btnLinkedObjects.Parent = (Control)designPane;
                    _btnLinkedObjects.Location = new System.Drawing.Point(Right + 1, Top);
                    _btnLinkedObjects.Visible = true;
                }
                else
                {
                    _btnLinkedObjects.Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds a fresh menu from the control factory, lets the data source fill it with linked
        /// objects, and shows it over the design pane at the given point.
        /// </summary>
        public void ShowLinkedObjectsMenu(Point point)
        {
            QueryBuilder qb = DataSource.QueryBuilder;
            ICustomContextMenu popupMenu = DevExpressControlFactory.CreateContextMenu();
            DataSource.FillLinkedObjectsPopupMenu(popupMenu);
            qb.ShowContextMenu(popupMenu, DesignPane.GetControl(), _dataSource, point);
        }

        private void _btnLinkedObjects_Click(object sender, EventArgs e)
        {
            // The button is parented to the design pane, so this point, just right of its top
            // edge, is in pane coordinates.
            ShowLinkedObjectsMenu(new Point(_btnLinkedObjects.Right + 1, _btnLinkedObjects.Top));
        }

        #region Custom Button LinkedObjects

        /// <summary>
        /// Not selectable, so clicking it does not take keyboard focus.
        /// </summary>
        internal class DevExpressDataSourceControlLinkedObjectsButton : SimpleButton
        {
            public DevExpressDataSourceControlLinkedObjectsButton()
            {
                this.SetStyle(ControlStyles.Selectable, false);
            }
        }

        #endregion

        bool IDataSourceControl.Disposing
        {
            get
            {
                // Reflects Control.Disposing, true only while disposal runs, whereas _disposed
                // stays true afterwards.
                return this.Disposing;
            }
        }

        /// <summary>
        /// Top, Left, Width, Height and Bounds pass straight through to the form's own members.
        /// </summary>
        int IDataSourceControl.Top
        {
            get
            {
                return Top;
            }
            set
            {
                Top = value;
            }
        }

        int IDataSourceControl.Left
        {
            get
            {
                return Left;
            }
            set
            {
                Left = value;
            }
        }

        int IDataSourceControl.Width
        {
            get
            {
                return Width;
            }
            set
            {
                Width = value;
            }
        }

        int IDataSourceControl.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        Rectangle IDataSourceControl.Bounds
        {
            get
            {
                return Bounds;
            }
            set
            {
                Bounds = value;
            }
        }

        void IDataSourceControl.UpdateChecks(IList checkedFields)
        {
            for (int i = 0; i < FieldList.Items.Count; i++)
            {
                // Checks each item whose field is in the list; the asterisk item has a null field,
                // so it is checked only if the list contains null. Every item value must be a
                // TextAndObject<MetadataField>.
                FieldList.SetItemChecked(i, checkedFields.Contains(((TextAndObject<MetadataField>)FieldList.Items[i].Value).obj));
            }
        }

        /// <summary>
        /// The rectangle of the named field's row in this control's client coordinates, kept within
        /// the visible part of the list; with no such field, the caption strip above the client area.
        /// </summary>
        Rectangle IDataSourceControl.CalcFieldRect(string fieldName, bool withWindowFrame)
        {
            // Returns Rectangle.Empty when disposed or when the query builder is disposing.
            if (_disposed || _dataSource.QueryBuilder.IsDisposing)
                return Rectangle.Empty;

            int index = -1;
            if (!string.IsNullOrEmpty(fieldName))
                for (int i = 0; i < _fieldList.Items.Count; i++)
                {
                    MetadataField field = ((TextAndObject<MetadataField>)_fieldList.Items[i].Value).obj;
                    // Compares with the syntax provider against both the name and the alternate
                    // name; the first matching item wins and the null-field asterisk item is
                    // skipped.
                    if (field != null &&
                        (_dataSource.SQLContext.SyntaxProvider.CompareNames(fieldName, field.Name) == 0 ||
                         _dataSource.SQLContext.SyntaxProvider.CompareNames(fieldName, field.AltName) == 0))
                    {
                        index = i;
                        break;
                    }
                }

            Rectangle result;
            if (index != -1 && !_collapsed)
            {
                Rectangle item = _fieldList.GetItemRectangle(index);
                // Clamps to the list's client height: with height 100, a row from 95 to 112
                // becomes 95 to 100, and a row above the view becomes zero-height at 0.
                int top = Math.Min(Math.Max(item.Top, 0), _fieldList.ClientSize.Height);
                int bottom = Math.Min(Math.Max(item.Bottom, 0), _fieldList.ClientSize.Height);
                result = RectangleToClient(_fieldList.RectangleToScreen(Rectangle.FromLTRB(item.Left, top, item.Right, bottom)));
            }
            else
                result = Rectangle.FromLTRB(0, -SystemInformation.ToolWindowCaptionHeight, ClientSize.Width, 0);

            // Replaces the left edge and width with those of the outer frame, so the rectangle
            // spans the whole window width.
            if (withWindowFrame && Parent != null)
            {
                Rectangle frame = RectangleToClient(Parent.RectangleToScreen(Bounds));
                result.X = frame.Left;
                result.Width = Width;
            }

            return result;
        }

        Rectangle IDataSourceControl.RectangleToScreen(Rectangle r)
        {
            return RectangleToScreen(r);
        }
    }
}
