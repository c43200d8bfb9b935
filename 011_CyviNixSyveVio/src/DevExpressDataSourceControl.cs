/*
 * A DevExpress tool-window form hosted inside a diagram pane, showing one data source's fields as
 * a checkable list above a bottom strip that holds a collapse/expand button. Its height comes from
 * SetOptimalHeight, which multiplies the measured row height by the row count and caps it at the
 * query builder's maximum, or uses only the strip when collapsed; Collapse, Expand, Toggle, the
 * Collapsed setter and the button all go through it. Size and location changes make the parent lay
 * out again and repaint the pane, and moves snap to a grid. Caption mouse messages drive focus,
 * editing and the pop-up menu, and closing asks the query builder for permission before it
 * disposes the data source.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
	/// <summary>
	///  Provides a list of table columns and appropriate buttons. Allows to display informational forms, vendor-defined context menu, etc.
	/// </summary>
	[ToolboxItem(false)]
    public sealed class DevExpressDataSourceControl : XtraForm, IDataSourceControl
	{
		#region DataSourceControl implementation
        /// <summary>
		/// Gets the DataSource object which is associated with this control.
		/// </summary>
		/// <value>The DataSource object which is associated with this control.</value>
		/// <seealso cref="DataSource">DataSource</seealso>
		public DataSource DataSource
		{
			get
			{
				return fOwner;
			}
			set
			{
				fOwner = value;
			}
		}

		string IDataSourceControl.Caption { get { return Text; } set { Text = value; } }

        /// <summary>
		/// Gets the DiagramPane object which is associated with this control.
        /// </summary>
		internal IDiagramPane DiagramPane { get { return fDiagramPane; } set { fDiagramPane = value; } }

        /// <summary>
		/// Gets the visual control which contains a columns list and buttons.
        /// </summary>
		public DevExpressDataSourceFieldList FieldList { get { return fFieldList; } }

	    private IDiagramPane fDiagramPane;
        private DataSource fOwner;
        private readonly DevExpressDataSourceFieldList fFieldList;
        /// <summary>
        /// Set at the start of Dispose; SetOptimalHeight, CalcFieldRect and ReloadFieldList return
        /// early once it is true.
        /// </summary>
        private bool fDisposed;
        /// <summary>
        /// Changed only by Collapse, Expand and Toggle, each of which then recomputes the height.
        /// </summary>
        private bool fCollapsed;
        private readonly ToolStrip fToolStrip;
        private readonly ToolStripButton fCollapseExpand;

		/// <summary>
		/// Gets or sets the object of the storing collapsed state of visual control which contains a columns list and buttons.
		/// </summary>
		/// <value>If <see langword="true"/> visual control which contains a columns list and buttons is collapsed.</value>
		/// <seealso cref="FieldList">FieldList</seealso>
		public bool Collapsed
		{ 
            get { return fCollapsed; }
            set
            {
                // The height is recomputed even when the value equals the current state.
                if (value)
                    Collapse();
                else
                    Expand();
            }
		}

		Color IDataSourceControl.FieldListBackColor 
		{
			get { return fFieldList.BackColor; }
			set { fFieldList.BackColor = value; }
		}

		Font IDataSourceControl.FieldListFont 
		{
			get { return fFieldList.Font; }
			set { fFieldList.Font = value; }
		}

        /// <summary>
        /// Pixel height of one list row, updated from the list's MeasureItem event; 17 is used
        /// until the first measurement.
        /// </summary>
        private int fItemHeight = 17;

	    #region Constructor/destructor
		/// <exclude/>
		public DevExpressDataSourceControl(DataSource owner, IDiagramPane diagramPane)
			: base()
		{
			// fOwner must be assigned first, because the DataSource property read below returns
			// it.
			fOwner = owner;
	        fDiagramPane = diagramPane;

			fToolStrip = new ToolStrip
			             	{
			             		AutoSize = false,
			             		CanOverflow = false,
			             		Dock = DockStyle.Bottom,
			             		GripStyle = ToolStripGripStyle.Hidden,
			             		Padding = new Padding(1),
			             		RenderMode = ToolStripRenderMode.Professional,
								Renderer = new FlatToolStripRenderer(),
			             		Size = new Size(17, 17)
			             	};

            fCollapseExpand = new ToolStripButton
			           		      {
									AutoSize = false,
									DisplayStyle = ToolStripItemDisplayStyle.Image,
									Image = Resources.CollapseDiagramObject,
									ImageScaling = ToolStripItemImageScaling.None,
									Overflow = ToolStripItemOverflow.Never,
									Size = new Size(15, 15)
			           		      };
			fCollapseExpand.Click += OnCollapseExpandClick;

			fToolStrip.Items.Add(fCollapseExpand);

			// When the strip is hidden, SetOptimalHeight also leaves out its height.
			if (!DataSource.QueryBuilder.FieldListOptions.ShowCollapseExpandButton)
				fToolStrip.Visible = false;

			Controls.Add(fToolStrip);

			fFieldList = new DevExpressDataSourceFieldList(this, DataSource.QueryBuilder.FieldListOptions);
			Controls.Add(fFieldList);
			// Puts the field list above the strip in the z-order of the form's controls.
			fFieldList.BringToFront();
			fFieldList.MeasureItem += FieldListOnMeasureItem;
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			MinimumSize = new Size(20, 20);

            Name = "DataSourceControl";
			// A non-top-level form can be placed as a child inside the diagram pane.
			TopLevel = false;
			AutoSize = false;
			// This later assignment replaces the minimum size set above: caption height wide and
			// one pixel high.
			MinimumSize = new Size(SystemInformation.ToolWindowCaptionHeight, 1);
			// Only the width is set here; the height is left to SetOptimalHeight.
			ClientSize = new Size(fOwner.QueryBuilder.DefaultDiagramObjectWidth, ClientSize.Height);
		}
		/// <summary>
		/// Returns the control itself.
		/// </summary>
		/// <returns>A System.Windows.Forms.Control object.</returns>
        Control IDataSourceControl.GetControl()
		{
			return this;
		}

		/// <exclude/>
		protected override void Dispose(bool disposing)
		{
			// Set before unhooking so the sizing and reload methods act as no-ops from here on.
			fDisposed = true;
			fCollapseExpand.Click -= OnCollapseExpandClick;
			fFieldList.MeasureItem -= FieldListOnMeasureItem;
			base.Dispose(disposing);
		}

		/// <exclude/>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			BringToFront();
		}

		/// <summary>
		/// One measured height is stored and applied to every row in SetOptimalHeight.
		/// </summary>
		private void FieldListOnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			fItemHeight = e.ItemHeight;
		}
		#endregion

		/// <summary>
		/// Resizes datasource window depending on window content.
		/// </summary>
		public void TuneSize()
		{
			// Layout runs first so the strip height read by SetOptimalHeight is current.
			PerformLayout();
			SetOptimalHeight();

			// Height now holds the value SetOptimalHeight just produced.
			Size = new Size(GetDefaultWidth(), Height);
		}

		private int GetDefaultWidth()
		{
			int defaultWidth = fOwner.QueryBuilder.FieldListOptions.DefaultFieldListWidth;
			// Passed by ref, so a handler of this query builder event can replace the option's
			// default width.
			fOwner.QueryBuilder.OnGetDiagramObjectWidth(this.DataSource, ref defaultWidth);
			return defaultWidth;
		}


		/// <summary>
		/// Sets optimal visual control size which displays all columns of associated table.
		/// </summary>
		/// <returns>Optimal height of the data source box</returns>
		/// <seealso cref="FieldList">FieldList</seealso>
		public int SetOptimalHeight()
		{
            if (fDisposed || fOwner.QueryBuilder.IsDisposing)
                return 0;

		    // Row height times row count, in pixels.
		    int count;
            try
            {
                //DataSource can be removed from the QueryBuilder at this time and FieldList.Items.Count will produce exception
                count = fItemHeight * fFieldList.Items.Count;
            }
            catch
            {
                count = 0;
            }

		    // Strip height, reserved below the list only when the button is shown.
		    int channel = DataSource.QueryBuilder.FieldListOptions.ShowCollapseExpandButton ? fToolStrip.Height : 0;

            // Collapsed: client height is the strip alone, or zero when the strip is hidden.
            if (fCollapsed)
            {
                ClientSize = new Size(ClientSize.Width, channel);
                fCollapseExpand.Image = Resources.ExpandDiagramObject;
            }
            else
            {
                // Example: 10 rows of 17 pixels give 170; with no limit (-1) and a 17-pixel strip
                // the client height is 187; with a limit of 150 it is 150, and the strip is not
                // added. The test compares rows only, without the strip.
                if (fOwner.QueryBuilder.MaxDiagramObjectHeight == -1 || count < fOwner.QueryBuilder.MaxDiagramObjectHeight)
                    ClientSize = new Size(ClientSize.Width, count + channel);
                else
                    ClientSize = new Size(ClientSize.Width, fOwner.QueryBuilder.MaxDiagramObjectHeight);
                fCollapseExpand.Image = Resources.CollapseDiagramObject;
            }
			// Returns the outer height, caption and frame included, not the client height.
			return Height;
		}

        /// <summary>
        /// Returns the rectangle of the row for a field in this form's client coordinates, used to
        /// place links on the diagram.
        /// </summary>
        Rectangle IDataSourceControl.CalcFieldRect(SQLQualifiedName field, bool withWindowFrame)
		{
            if (fDisposed || fOwner.QueryBuilder.IsDisposing)
                return new Rectangle();

			int iIndex = -1;
            if (field != null)
			    for (int i = 0; i < FieldList.Items.Count; i++)
			    {
			        // The asterisk row carries a null object and is skipped by the null test
			        // below.
			        var mf = ((TextAndObject) FieldList.Items[i].Value).obj;
			        // A row matches when the names are equal under the SQL context, or when the
			        // field is a single identifier whose text equals the row's alternate name,
			        // ignoring case.
			        if (mf != null && (DataSource.SQLContext.IsQualifiedNamesEqual(field, ((MetadataField) mf).Name) ||
			                           ((AstNodeWithList) field).Count == 1 &&
			                           !string.IsNullOrEmpty(((MetadataField) mf).AltName) &&
			                           (((AstTokenList) field)[0] as AstTokenIdentifier) != null &&
			                           ((AstTokenList) field)[0].Token.ToUpper() == ((MetadataField) mf).AltName.ToUpper()))
			        {
			            iIndex = i;
			            break;
			        }
			    }

		    Rectangle rResult;
			if (iIndex != -1)
			{
				LTRBRectangle rItem = new LTRBRectangle(FieldList.GetItemRectangle(iIndex));
				// The row spans the full list width, whatever GetItemRectangle reports
				// horizontally.
				rItem.Left = FieldList.Left;
				rItem.Right = rItem.Left + FieldList.Width;
				// Top and bottom are clamped so a scrolled-out row yields a zero-height edge at
				// the list's top or bottom.
				if (rItem.Top < 0)
					rItem.Top = 0;
				if (rItem.Bottom < 0)
					rItem.Bottom = 0;

				if (rItem.Bottom > FieldList.Top + FieldList.Height)
					rItem.Bottom = FieldList.Top + FieldList.Height;
				if (rItem.Top > FieldList.Top + FieldList.Height)
					rItem.Top = FieldList.Top + FieldList.Height;

				rResult = Rectangle.FromLTRB(rItem.Left, rItem.Top, rItem.Right, rItem.Bottom);
				// Converted from list coordinates to screen coordinates and then to this form's
				// client coordinates.
				rResult = FieldList.RectangleToScreen(rResult);
				rResult = RectangleToClient(rResult);
			}
			else
				rResult = Rectangle.FromLTRB(0, -SystemInformation.ToolWindowCaptionHeight, ClientSize.Width, 0);

			if (withWindowFrame)
			{
				// Widens to the whole form width, centred on the old rectangle; e.g. Width 200 and
				// rectangle width 180 move X left by 10.
				rResult.X -= (Width - rResult.Width) / 2;
				rResult.Width = Width;
			}

			return rResult;
		}

		/// <summary>
		/// Expands visual control which contains a columns list and buttons.
		/// </summary>
		/// <seealso cref="FieldList">FieldList</seealso>
		public void Expand()
		{
			fCollapsed = false;
			SetOptimalHeight();
		}

		/// <summary>
		/// Collapses visual control which contains a columns list and buttons.
		/// </summary>
		/// <seealso cref="FieldList">FieldList</seealso>
		public void Collapse()
		{
			fCollapsed = true;
			SetOptimalHeight();
		}

		/// <summary>
		/// Shrinks or expands visual control which contains a columns list and buttons.
		/// </summary>
		/// <seealso cref="FieldList">FieldList</seealso>
		public void Toggle()
		{
			fCollapsed = !fCollapsed;
			SetOptimalHeight();
		}

		private void OnCollapseExpandClick(object sender, EventArgs e)
		{
			Toggle();
			// After toggling, focus goes back to the list and the pane marks this form as focused.
			SetFocusToDiagram();
		}

		void IDataSourceControl.UpdateCaption()
		{
			Text = fOwner.Caption;
		}

		/// <exclude/>
		protected override void OnMove(EventArgs e)
		{
            Point newLocation = Location;
            // While the pane is scrolling, each move lowers the counter by one and is not snapped.
            if (DiagramPane.IsScrolling > 0)
                DiagramPane.IsScrolling--;
            else if (DataSource != null && DataSource.QueryBuilder.SnapDiagramObjects &&
                !DataSource.QueryBuilder.SnapSize.IsEmpty)
            {
                // A zero snap dimension is replaced by 1 so the modulo cannot divide by zero.
                // Example: X 47 with a snap width of 10 gives a remainder of 7, so X becomes 40.
                int dx = Location.X % (DataSource.QueryBuilder.SnapSize.Width != 0 ? DataSource.QueryBuilder.SnapSize.Width : 1);
                int dy = Location.Y % (DataSource.QueryBuilder.SnapSize.Height != 0 ? DataSource.QueryBuilder.SnapSize.Height : 1);

                newLocation = new Point(Location.X - dx, Location.Y - dy);

                if (this.DiagramPane != null)
                {
                    DevExpressDiagramPane pane = (DevExpressDiagramPane)this.DiagramPane.GetControl();
                    // The snapped position is kept no less than the pane's scroll offset.
                    if (newLocation.X < pane.AutoScrollPosition.X)
                        newLocation.X = pane.AutoScrollPosition.X;
                    if (newLocation.Y < pane.AutoScrollPosition.Y)
                        newLocation.Y = pane.AutoScrollPosition.Y;
                }
            }
            // Location is assigned only when it differs, so a move already on the grid does not
            // set it again.
            if (Location != newLocation)
                Location = newLocation;
			base.OnMove(e);
		}
		
		/// <exclude/>
		protected override void OnSizeChanged(EventArgs e)
		{
            // The parent lays out again and the pane is repainted so whatever it draws around this
            // form follows the new size.
            RequestAlign();
			if (fDiagramPane != null)
				fDiagramPane.GetControl().Invalidate();
			base.OnSizeChanged(e);
			// Keeps the button one pixel inside each side of the strip, matching its padding of 1.
			fCollapseExpand.Width = fToolStrip.Width - 2;
		}
		
		/// <exclude/>
		protected override void OnLocationChanged(EventArgs e)
		{
            RequestAlign();
			if (fDiagramPane != null)
				fDiagramPane.GetControl().Invalidate();
			base.OnLocationChanged(e);
		}
		
        /// <summary>
        /// Re-aligns data source control.
        /// </summary>
		public void RequestAlign()
		{
            if (Parent != null && Parent.IsHandleCreated)
                Parent.PerformLayout();
		}

		/// <exclude/>
		protected override void OnClosing(CancelEventArgs e)
		{
            QueryBuilder qb = DataSource.QueryBuilder;
            bool cancel = false;
            // Any handler of this query builder event can cancel the close by setting the flag.
            qb.OnDiagramObjectDeleting(DataSource.Query, DataSource, ref cancel);
            if (cancel)
            {
                e.Cancel = true;
                return;
            }
            // Focus moves to the pane before this form goes away, and the pane stops referring to
            // it as focused.
            if (ContainsFocus)
				fDiagramPane.GetControl().Focus();
			if (fDiagramPane.FocusedControl == this)
				fDiagramPane.FocusedControl = null;
            // EndUpdate in finally ends the update even when disposing the data source throws.
            qb.Query.BeginUpdate();
            try
            {
                DataSource.Dispose();
                DataSource = null;
            }
            finally
            {
                qb.Query.EndUpdate();
            }
			
			base.OnClosing(e);
		}

		private string GetFieldNameStr(MetadataField metadataField)
		{
			// The alternate name is used only when it is non-empty and the query builder has
			// alternate names enabled; otherwise the unquoted name.
			if (!String.IsNullOrEmpty(metadataField.AltName))
				if (fOwner.QueryBuilder.UseAltNames)
					return metadataField.AltName;

			return metadataField.NameStrNotQuoted;
		}

		void IDataSourceControl.ReloadFieldList(BaseSQLContext sqlContext, MetadataFieldList metadataFields)
		{
            if (fDisposed || fOwner.QueryBuilder.IsDisposing)
                return;

			FieldList.BeginUpdate();
			try
			{
				// The list is rebuilt from scratch between BeginUpdate and EndUpdate.
				FieldList.Items.Clear();

                // The asterisk row goes first and holds no field, so field rows start at index 1
                // when it is shown.
                if (!DataSource.QueryBuilder.FieldListOptions.HideAsteriskItem && sqlContext.SyntaxProvider.IsSupportAllTableFieldsSelection())
				    FieldList.Items.Add(new TextAndObject("<zero-or-more-columns>", null));

				for (int i = 0; i < metadataFields.Count; i++)
					FieldList.Items.Add(new TextAndObject(GetFieldNameStr(metadataFields[i]), metadataFields[i]));
			}
			finally
			{
				FieldList.EndUpdate();
			}
			// No row is left selected after a reload.
			FieldList.SelectedIndex = -1;
			RequestAlign();
		}

		void IDataSourceControl.UpdateChecks(IList checkedFields)
		{
			for (int i = 0; i < FieldList.Items.Count; i++)
				FieldList.SetItemChecked(i, checkedFields.IndexOf(((TextAndObject)FieldList.Items[i].Value).obj) != -1);
		}

		private void SetFocusToDiagram()
		{
			FieldList.Select();
			FieldList.Focus();
			BringToFront();
			// Marks this form as the pane's focused control and repaints the pane.
			fDiagramPane.FocusedControl = this;
			fDiagramPane.GetControl().Invalidate();
		}

		/// <exclude/>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case 0x00A1: // WM_NCLBUTTONDOWN
					// Falls through to the default handling, so the caption press keeps its normal
					// behaviour after focusing.
					SetFocusToDiagram();
					break;

				case 0x00A3: // WM_NCLBUTTONDBLCLK
					{
                        // A query data source opens its subquery as the active one; any other data
                        // source opens its property editor.
                        bool isGlobalDataSource = DataSource as DataSourceQuery != null;
                        if (isGlobalDataSource)
                            fOwner.QueryBuilder.ActiveSubQuery = ((DataSourceQuery)fOwner).Query;
                        else
                            fOwner.EditProps();
					}
					// The message is consumed, so the default caption double-click handling does
					// not run.
					return;

				case 0x00A5: // WM_NCRBUTTONDOWN
					{
			          // show pop-up menu
			          fOwner.GetPopupMenu();
			          // The query builder shows the menu at the cursor, converted to this form's
			          // client coordinates.
			          fOwner.QueryBuilder.PopupMenuPopup(this, fOwner, PointToClient(Control.MousePosition));
					}
					// Consumed as well, so no default right-click handling runs.
					return;
			}

			base.WndProc(ref m);
		}

		Rectangle IDataSourceControl.RectangleToScreen(Rectangle r)
		{
			return RectangleToScreen(r);
		}
		bool IDataSourceControl.Disposing
		{
			get { return Disposing; }
		}
		int IDataSourceControl.Top
		{
			get { return Top; }
			set { Top = value; }
		}
		int IDataSourceControl.Left
		{
			get { return Left; }
			set { Left = value; }
		}
		int IDataSourceControl.Width
		{
			get { return Width; }
			set { Width = value; }
		}
		int IDataSourceControl.Height
		{
			get { return Height; }
			set { Height = value; }
		}
		/// <summary>
		/// Write-only through the interface.
		/// </summary>
		Rectangle IDataSourceControl.Bounds
		{
			set { Bounds = value; }
		}
		#endregion
	}
}

/// <summary>
/// Draws the strip flat: the background is a plain fill of its back colour and no border is drawn.
/// </summary>
internal class FlatToolStripRenderer : ToolStripProfessionalRenderer
{
    protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
    {
        using (Brush b = new SolidBrush(e.BackColor))
            e.Graphics.FillRectangle(b, e.AffectedBounds);
    }

    /// <summary>
    /// Left empty so the professional renderer's border is not painted.
    /// </summary>
    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
    {
    }
}
