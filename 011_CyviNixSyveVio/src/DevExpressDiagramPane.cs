using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Panel that shows the query diagram: child controls are the data sources and link controls,
    /// while the link lines, the background and the loading image are painted directly on the panel
    /// in OnPaint. Mouse, key and drag input that does not concern links or metadata objects is
    /// passed on to the QueryBuilder.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class DevExpressDiagramPane : PanelControl, IDiagramPane
    {
        private readonly QueryBuilder _queryBuilder;
        private Control _focusedControl;
        /// <summary>
        /// Its UnionSubQuery.FromClause is the root group that painting, hit testing and popup
        /// menus start from.
        /// </summary>
        private readonly UnionSubQueryPanel _uqPanel;
        /// <summary>
        /// Written through IDiagramPane and recomputed on every scroll as the number of
        /// IDataSourceControl children.
        /// </summary>
        private int _isScrolling;
        private readonly LinkLabel _linkLabel;
        private readonly Image _loadingImage;

		public QueryBuilder QueryBuilder
		{
            get { return _queryBuilder;}
		}

        public Control FocusedControl
        {
            get { return this._focusedControl; }
            set { this.SetFocusedControl(value); }
        }

        int IDiagramPane.IsScrolling
        {
            get { return this._isScrolling; }
            set { this._isScrolling = value; }
        }

        /// <summary>
        /// Any border style other than Flat reads as false, and setting false always picks Style3D.
        /// </summary>
        public bool FlatBorder
        {
            get { return this.BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.Flat; }
            set { this.BorderStyle = (value ? DevExpress.XtraEditors.Controls.BorderStyles.Flat : DevExpress.XtraEditors.Controls.BorderStyles.Style3D); }
        }

        private void OnLinkLabel(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData as string);
        }

        /// <summary>
        /// Recounts the data source children into _isScrolling, then keeps the link label 10 px
        /// from the left and 25 px above the bottom edge. Invalidate makes OnPaint redraw the links
        /// for the new scroll position.
        /// </summary>
        private void OnScroll(object sender, XtraScrollEventArgs e)
        {
            this._isScrolling = 0;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is IDataSourceControl)
                    this._isScrolling++;
            }

            _linkLabel.Location = new Point(
                this.ClientRectangle.Left + 10,
                this.ClientRectangle.Bottom - 25);

            Invalidate();
        }

        private void OnResize(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _linkLabel.Location = new Point(
                this.ClientRectangle.Left + 10,
                this.ClientRectangle.Bottom - 25);

            Invalidate();
        }

        Control IDiagramPane.GetControl()
        {
            return this;
        }

        /// <summary>
        /// Walks the group tree depth first: the group's own links are painted first, then every
        /// nested DatasourceGroup in turn. Links whose controls are not yet created are skipped.
        /// </summary>
        private void PaintLinks(Graphics graphics, 
            DatasourceGroup dsp)
        {
            foreach (var link in dsp.Links)
            {
                if (link.ControlsCreated)
                    link.LinkControl.PaintLink(graphics);
            }

            foreach (DataSourceBase item in dsp.Items)
                if (item is DatasourceGroup)
                    PaintLinks(graphics, (DatasourceGroup)item);
        }

        /// <summary>
        /// Returns the first link whose control hit-tests the point, checking the group's own links
        /// before recursing into nested groups in item order. Returns null when nothing in the
        /// whole tree is hit.
        /// </summary>
        private Link GetLinkByPoint(Point pt, DatasourceGroup dsp)
        {
            Link link = null;
            foreach (var l in dsp.Links)
            {
	            if (!l.LinkControl.HitTest(pt)) continue;
	            link = l;
	            break;
            }

            if (link == null)
            {
                foreach (DataSourceBase item in dsp.Items)
                    if (item is DatasourceGroup)
                    {
                        link = GetLinkByPoint(pt, 
                            (DatasourceGroup)item);
                        if (link != null)
                            break;
                    }
            }
            return link;
        }

        /// <summary>
        /// Order matters: the background fill comes first, then the loading image, then the links,
        /// so links draw on top. Offsetting by DisplayRectangle makes the image move with the
        /// scroll position.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            using (var brush = new SolidBrush(this.BackColor))
            {
                var rc = this.ClientRectangle;
                graphics.FillRectangle(brush, rc);
            }

            var unit = GraphicsUnit.World;
            var bounds = this._loadingImage.GetBounds(ref unit);
            bounds.Offset(this.DisplayRectangle.X, this.DisplayRectangle.Y);
            e.Graphics.DrawImage(this._loadingImage, bounds);

            this.PaintLinks(e.Graphics, 
                this._uqPanel.UnionSubQuery.FromClause);
        }

        /// <summary>
        /// The link label is pinned 10 px from the left and 25 px above the bottom, and sent to
        /// back so other controls draw over it. While either the QueryBuilder or this panel is
        /// being disposed, both the realignment and base.OnLayout are skipped.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
	        if (this.QueryBuilder != null && !this.QueryBuilder.IsDisposing)
                if (this.IsDisposed == false && !this.Disposing)
                {
                    _linkLabel.Location = new Point(
                        this.ClientRectangle.Left + 10,
                        this.ClientRectangle.Bottom - 25);
                    _linkLabel.SendToBack();
                }

            if (this.QueryBuilder != null && !this.QueryBuilder.IsDisposing && !this.IsDisposed && !this.Disposing)
            {
                // Only visible link controls are realigned, and this happens before the base
                // layout runs.
                foreach (var ctrl in this.Controls)
                    if ((ctrl is LinkControl) && ((Control)ctrl).Visible)
                        ((LinkControl)ctrl).AlignLink();

                base.OnLayout(e);
            }
        }

		protected override void OnDragOver(DragEventArgs e)
		{
			// Reset to None so the forwarded handler starts from no effect; the four metadata
			// types are accepted as Copy here.
			e.Effect = DragDropEffects.None;
            if (e.Data != null && (e.Data.GetDataPresent(typeof(MetadataTable)) || 
				                                  e.Data.GetDataPresent(typeof(MetadataView)) || 
				                                  e.Data.GetDataPresent(typeof(MetadataProcedure)) || 
				                                  e.Data.GetDataPresent(typeof(MetadataSynonym))))
				e.Effect = DragDropEffects.Copy;
			else
				this.QueryBuilder.ForwardedDragOver(e);

			base.OnDragOver(e);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
            if (e.Data != null)
			{
				if (e.Data.GetDataPresent(typeof(MetadataTable)) ||
                    e.Data.GetDataPresent(typeof(MetadataView)) ||
					e.Data.GetDataPresent(typeof(MetadataProcedure)) ||
					e.Data.GetDataPresent(typeof(MetadataSynonym)))
				{
					// The types are tried in order: table, view, procedure, synonym. The first one
					// found wins. The drop point e.X, e.Y is in screen coordinates and is passed
					// on unchanged.
					var obj = (MetadataObject)e.Data.GetData(typeof(MetadataTable));
					if (obj == null)
					{
						obj = (MetadataObject)e.Data.GetData(typeof(MetadataView));
						if (obj == null)
						{
							obj = (MetadataObject)e.Data.GetData(typeof(MetadataProcedure));
							if (obj == null)
							    obj = (MetadataObject)e.Data.GetData(typeof(MetadataSynonym));
						}
					}

					if (obj != null)
						this.QueryBuilder.MetadataTree.AddMetadataObjectAt(obj, new Point(e.X, e.Y));
					else
						this.QueryBuilder.ForwardedDragDrop(e);
				}
				else
					this.QueryBuilder.ForwardedDragDrop(e);
			}
			else
				this.QueryBuilder.ForwardedDragDrop(e);

			base.OnDragDrop(e);
		}

        private void SetFocusedControl(Control value)
        {
            // During disposal the reference is only cleared, with no repaint.
            if (this.Disposing)
                this._focusedControl = null;
            else
            {
                if (this._focusedControl != value)
                {
                    if (this._focusedControl != null)
                        this._focusedControl.Invalidate();
                    var ctrl = this._focusedControl;
                    this._focusedControl = value;
                    if (ctrl != null)
                        ctrl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Scans columns from left 10 in steps of 60 plus the default object width, as long as the
        /// new object still fits in the width. In each column it moves down past data sources
        /// sitting exactly at that top-left, and the column with the smallest top wins. Example:
        /// width 800, default width 150, object width 150 gives step 210 and columns 10, 220, 430,
        /// 640. If no column fits, both coordinates stay int.MaxValue.
        /// </summary>
        Point IDiagramPane.FindPositionForNewDataSource(IDataSourceControl dataSource)
        {
            var locFound = new Point();
            var LeftOffset = 10;
            var TopOffset = 10;
            var minTopFound = int.MaxValue;
            var minLeftFound = int.MaxValue;

            var top = TopOffset;

            var cw = this.ClientSize.Width;
            var step = 60 + this.QueryBuilder.DefaultDiagramObjectWidth;
            // Width fallbacks: the QueryBuilder's width if this panel's width is zero, then 800;
            // anything under 300 becomes 500.
            if (cw == 0)
                cw = this.QueryBuilder.ClientSize.Width;
            if (cw == 0)
                cw = 800;
            if (cw < 300)
                cw = 500;

            for (var left = LeftOffset; left + dataSource.Width < cw; left += step)
            {
                var attempt = top;

                bool changed;
                do
                {
                    changed = false;
                    for (var i = 0; i < this.Controls.Count; i++)
                    {
                        if (this.Controls[i] != dataSource &&
                            (this.Controls[i] is IDataSourceControl) &&
                            this.Controls[i].Top == attempt && this.Controls[i].Left == left)
                        {
                            // Example: a 100-high control at top 10 pushes the attempt to 130;
                            // with snapping on and SnapSize.Height 20 it snaps down to 120. The
                            // scan then restarts, because another control may sit at the new spot.
                            attempt += this.Controls[i].Height + 20;
                            if (this.QueryBuilder.SnapDiagramObjects)
                            {
                                if (this.QueryBuilder.SnapSize.Height != 0)
                                    attempt = attempt - attempt % this.QueryBuilder.SnapSize.Height;
                            }
                            changed = true;
                            break;
                        }
                    }
                } while (changed);

                // The comparison is strict, so on a tie the leftmost column is kept.
                if (attempt < minTopFound)
                {
                    minLeftFound = left;
                    minTopFound = attempt;
                }
            }

            locFound.X = minLeftFound;
            locFound.Y = minTopFound;

            return locFound;
        }

        public bool GetVScrollVisible()
        {
            return this.VScroll;
        }

        public bool GetHScrollVisible()
        {
            return this.HScroll;
        }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			var link = GetLinkByPoint(e.Location, this._uqPanel.UnionSubQuery.FromClause);
            // Taking focus here lets a later Delete key reach OnKeyDown. A click on empty space
            // clears the focused link.
            this.Focus();

			this.FocusedControl = link == null ? null : link.LinkControl;

            this.Invalidate();

            base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// A right click opens the link's menu when a link is hit, and otherwise the subquery's
			// menu. Returning skips base.OnMouseUp for every right click.
			if (e.Button == MouseButtons.Right)
			{
                var link = GetLinkByPoint(e.Location, this._uqPanel.UnionSubQuery.FromClause);
                if (link != null)
                {
                    link.LinkControl.GetPopupMenu();
                    this.QueryBuilder.PopupMenuPopup(this, 
                        link, e.Location);
                    this.Invalidate();
                }
                else
                {
                    this._uqPanel.UnionSubQuery.GetPopupMenuWA();
                    this.QueryBuilder.PopupMenuPopup(this, 
                        this._uqPanel.UnionSubQuery, e.Location);
                }

                return;
			}

            base.OnMouseUp(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
            // Editing happens only when link manipulations are allowed. A link left without an
            // expression after editing is disposed.
            if (this.FocusedControl is LinkControl)
            {
                var link = ((LinkControl)this.FocusedControl).Link;
                if (link.QueryBuilder.LinkOptions.LinkManipulations != LinkManipulations.None)
                {
                    link.EditProps();
                    if (link.LinkExpression == null)
                        link.Dispose();

                    this.Invalidate();
                }
            }
            else
                this._uqPanel.UnionSubQuery.EditProps();

            base.OnDoubleClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Delete removes the focused link unless it is already disposing, manipulations are
			// off, or OnLinkDeleting sets cancelDefault. In these link cases base.OnKeyDown is not
			// called.
			if (e.KeyCode == Keys.Delete)
			{
				if (this.FocusedControl is LinkControl)
				{
					var link = ((LinkControl)this.FocusedControl).Link;
					var cancelDefault = false;
					if (link.IsDisposing)
						return;
					
					if (link.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.None)
						return;
						
					this.QueryBuilder.OnLinkDeleting(link.DatasourceGroup.Query, link, ref cancelDefault);
					if (!cancelDefault)
					{
						// The finally block pairs BeginUpdate with EndUpdate even if Dispose
						// throws.
						this.QueryBuilder.Query.BeginUpdate();
                        try
                        {
							((LinkControl)this.FocusedControl).Link.Dispose();
                        }
                        finally
                        {
	                        this.QueryBuilder.Query.EndUpdate();
                        }
                        
						this.Invalidate();
					}

					return;
				}
			}

            base.OnKeyDown(e);
		}

        public void EnsureDataSourceVisible(IDataSourceControl dataSource)
        {
            // The flag is switched on only for this one scroll call and switched off again
            // afterwards.
            this.AlwaysScrollActiveControlIntoView = true;
            this.ScrollControlIntoView(dataSource.GetControl());
            this.AlwaysScrollActiveControlIntoView = false;
        }
        
        /// <summary>
        /// After TuneSize, a data source whose top lies above the bottom limit (client bottom minus
        /// 10) is shortened to end at that limit. Example: client bottom 400 and top 300 give a
        /// limit of 390; height 150 ends at 450, so the new height is 150 − 60 = 90.
        /// </summary>
        public void TuneDataSourceHeight(DataSource dataSource)
        {
            var rect = this.ClientRectangle;

        	var ctrl = dataSource.DSControl;
            ctrl.TuneSize();
            if (dataSource.Top < rect.Bottom - 10)
            {
                if (dataSource.Top + dataSource.Height > rect.Bottom - 10)

                    dataSource.Height = dataSource.Height - (dataSource.Top +
                                                             dataSource.Height - (rect.Bottom - 10));
            }
        }

        protected override void WndProc(ref Message msg)
        {
            const int WM_LBUTTONDOWN = 0x0201;

	        // A left-button press first moves focus to the QueryBuilder. While SQL is loading or
	        // changing, the press is swallowed and not passed to the base. SQLChanging is cleared,
	        // so only the first press after a change is consumed that way.
	        if (msg.Msg == WM_LBUTTONDOWN)
	        {
		        if (this.QueryBuilder.CanFocus)
			        this.QueryBuilder.Focus();

		        if (this.QueryBuilder.IsSQLLoading() || this.QueryBuilder.SQLChanging)
		        {
					this.QueryBuilder.SQLChanging = false;
			        return;
		        }
	        }

            base.WndProc(ref msg);
        }

        void IDiagramPane.PerformLayout()
        {
            this.PerformLayout();
        }

        Point IDiagramPane.AutoScrollPosition
        {
            get { return this.AutoScrollPosition; }
            set { this.AutoScrollPosition = value; }
        }
    }
}
