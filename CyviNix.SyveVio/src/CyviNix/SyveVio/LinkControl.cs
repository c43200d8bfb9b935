/*
 * Represents one join link between a field of a left and a right data source as a selectable
 * control on a design pane, which draws it and tests clicks against it. AlignLink chooses which
 * side of each field the link attaches to, and PaintLink maps both field rectangles into pane
 * coordinates. _Recalc turns them into the four-point polyline that HitTest and the link painter
 * share. The context-menu handlers switch each join side between inner and outer, firing changing
 * and changed events around the change. DesignPane must be assigned before alignment, painting or
 * the handlers run, because they call it without a null check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The clickable area representing the link.
    /// </summary> 
    [ToolboxItem(false)]
	public sealed class LinkControl : Control
	{
        private IDesignPane designPane;
		internal IDesignPane DesignPane
		{
			get
			{
				return designPane;
			}
			set
			{
				designPane = value;
			}
		}
        /// <summary>
        /// The control is created with zero size at the origin, so it has no visible area of its
        /// own; the link is drawn by whoever calls PaintLink. Being selectable with TabStop lets it
        /// take focus, which PaintLink compares against the pane's FocusedControl.
        /// </summary>
        public LinkControl(Link link)
        {
            ownerLink = link;
            Dock = DockStyle.None;
            MaximumSize = new Size(0, 0);
            Location = new Point(0, 0);
            Size = new Size(0, 0);
            TabStop = true;
            SetStyle(ControlStyles.Selectable, true);
            Visible = true;
        }

        /// <summary>
        /// Polyline shared by HitTest and the painters: [0] is the first field's edge, [1] is 16 px
        /// outward from it, [2] is 16 px outward from the second field and [3] is the second
        /// field's edge. All points stay at zero until _Recalc first runs.
        /// </summary>
        Point[] linePoints = new Point[4];

        /// <summary>
        /// Invalidating the parent makes it repaint the area this link was drawn on.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Parent != null)
                Parent.Invalidate();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns a zero-height rectangle on the field's vertical middle, extending 16 px outward
        /// from the chosen edge. For example, field (X 10, Y 20, W 100, H 30) gives Y = (20 + 50) /
        /// 2 = 35; on the Left side X = 10 with Width -16, and on the Right side X = 110 with Width
        /// 16.
        /// </summary>
        private Rectangle _GetLinkRect(Rectangle fieldRect, LinkConnectToSide linkSide, LinkSideType sideType)
        {
            Rectangle ret = new Rectangle();
            int midY = (fieldRect.Top + fieldRect.Bottom) / 2;
            ret.Y = midY;
            if (linkSide == LinkConnectToSide.Left)
            {
                ret.X = fieldRect.Left;
                ret.Width = -16;
            }
            else
            {
                ret.X = fieldRect.Right;
                ret.Width = 16;
            }
            return ret;
        }
        /// <summary>
        /// Each stub rectangle has zero height, so its Left/Top corner is the point on the field
        /// edge and its Right/Bottom corner is the point 16 px outward on the same Y. The order
        /// edge1, stub1, stub2, edge2 therefore yields the connecting path. firstSide and
        /// secondSide are read here and are set only by AlignLink.
        /// </summary>
        private void _Recalc(Rectangle rect1, Rectangle rect2)
        {
            Graphics g = designPane.GetControl().CreateGraphics();

            Rectangle lineRect1 = _GetLinkRect(rect1, firstSide, ownerLink.LeftType);
            Rectangle lineRect2 = _GetLinkRect(rect2, secondSide, ownerLink.RightType);

            linePoints[0].X = lineRect1.Left;
            linePoints[0].Y = lineRect1.Top;
            linePoints[1].X = lineRect1.Right;
            linePoints[1].Y = lineRect1.Bottom;
            linePoints[2].X = lineRect2.Right;
            linePoints[2].Y = lineRect2.Bottom;
            linePoints[3].X = lineRect2.Left;
            linePoints[3].Y = lineRect2.Top;
            
            g.Dispose();
        }

        /// <summary>
        /// Returns null when link manipulations are denied, so there is no menu at all. The two
        /// join-side items appear only for links in FROM, or for WHERE links whose syntax provider
        /// supports Oracle or Transact-SQL style joins. Each item is checked when its side is
        /// Outer.
        /// </summary>
        public ICustomContextMenu GetPopupMenu()
        {
            var assignment = ownerLink.QueryBuilder.BehaviorOptions.LinkManipulations;
            if (assignment == LinkManipulations.Deny)
                return null;
            ICustomContextMenu cm = ControlFactory.GetCustomContextMenu();
            cm.AddItem(Helpers.Localizer.GetString("LinkRemove", Constants.strRemove), 
                new EventHandler(ownerLink.DisposeInUpdateRegion), false, true, null, null);
            cm.AddSeparator();

            if (ownerLink.Place == LinkPlace.From || (ownerLink.Place == LinkPlace.Where &&
                (ownerLink.SQLContext.SyntaxProvider.IsSupportOracleJoins() ||
                ownerLink.SQLContext.SyntaxProvider.IsSupportTransactSQLJoins())))
            {
                string s = Helpers.Localizer.GetString("LinkForceLeftDSInFullJoin", Constants.strSelectAllRowsFrom);
				cm.AddItem(String.Format(s, ownerLink.LeftDatasource.Caption), 
					new EventHandler(this._ToggleLeft), ownerLink.LeftType == LinkSideType.Outer, true, null, null);
				cm.AddItem(String.Format(s, ownerLink.RightDatasource.Caption), 
					new EventHandler(this._ToggleRight), ownerLink.RightType == LinkSideType.Outer, true, null, null);

                cm.AddSeparator();
            }

            cm.AddItem(Helpers.Localizer.GetString("LinkEdit", Constants.strEdit), 
                new EventHandler(this._EditProps), false, true, null, null);
            return cm;
        }

        /// <summary>
        /// Nothing is aligned while either data source is missing, has no controls yet, or this
        /// control is disposing. In that case firstSide and secondSide keep their previous values.
        /// </summary>
        public void AlignLink()
        {
            Link link = ownerLink;
            DataSource rds = link.RightDatasource;
            DataSource lds = link.LeftDatasource;
            if (lds == null || !lds.ControlsCreated ||
                rds == null || !rds.ControlsCreated ||
                Disposing)
                return;

            Rectangle lrect = lds.CalcFieldRect(link.LeftField);
            Rectangle lsr = designPane.GetControl().RectangleToClient(lds.DSControl.RectangleToScreen(lrect));
            Rectangle rrect = rds.CalcFieldRect(link.RightField);
            Rectangle rsr = designPane.GetControl().RectangleToClient(rds.DSControl.RectangleToScreen(rrect));
            int left, top, width, height;
            // If one field lies wholly to one side of the other, the link joins the facing edges.
            // If the fields overlap horizontally, both ends attach to the same side, whichever has
            // edges closer together. Example: left 100..200 and right 110..260 give |100-110| = 10
            // <= |200-260| = 60, so both ends attach on the Left.
            if (lsr.Right < rsr.Left)
            {
                left = lsr.Right;
                top = Math.Min(lsr.Top, rsr.Top);
                width = rsr.Left - left;
                height = Math.Max(lsr.Bottom, rsr.Bottom) - top;
                firstSide = LinkConnectToSide.Right;
                secondSide = LinkConnectToSide.Left;
            }
            else if (rsr.Right < lsr.Left)
            {
                left = rsr.Right;
                top = Math.Min(lsr.Top, rsr.Top);
                width = lsr.Left - left;
                height = Math.Max(lsr.Bottom, rsr.Bottom) - top;
                firstSide = LinkConnectToSide.Left;
                secondSide = LinkConnectToSide.Right;
            }
            else if (Math.Abs(lsr.Left - rsr.Left) <= Math.Abs(lsr.Right - rsr.Right))
            {
                left = Math.Min(lsr.Left, rsr.Left) - 16;
                top = Math.Min(lsr.Top, rsr.Top);
                width = Math.Max(lsr.Left, rsr.Left) - left;
                height = Math.Max(lsr.Bottom, rsr.Bottom) - top;
                firstSide = LinkConnectToSide.Left;
                secondSide = LinkConnectToSide.Left;
            }
            else
            {
                left = Math.Min(lsr.Right, rsr.Right) - 16;
                top = Math.Min(lsr.Top, rsr.Top);
                width = Math.Max(lsr.Right, rsr.Right) - left;
                height = Math.Max(lsr.Bottom, rsr.Bottom) - top;
                firstSide = LinkConnectToSide.Right;
                secondSide = LinkConnectToSide.Right;

            }

            if (width < 16)
            {
                int newLeft = left + width - 16;
                int newRight = left + 16;
                left = newLeft;
                width = newRight - newLeft;
            }
            int dy = 20;
            // увеличиваем размер на небольшую величину
            top -= dy;
            left -= 2;
            height += dy * 2 + 1;
            width += 4;
            _Recalc(lrect, rrect);
        }
		/// <summary>
		/// This method Reposition the LinkControls according to the new Size and the new Position
		/// </summary>
		public void ReAlign()
		{
			// Repositioning is delegated to the parent's layout logic; Parent must not be null
			// here.
			Parent.PerformLayout();
		}
		/// <summary>
		/// Verify if the mouse cursor is over the LinkControl
		/// </summary>
		/// <returns>return true if the mouse is over LinkControl</returns>
		/// <param name="p">A position structure for evaluate if the mouse is over the LinkControl.</param>
		public bool HitTest(Point p)
		{
			// The open three-segment path is tested with a 10 px pen, so points within about 5 px
			// of the drawn line count as hits. The result is only as current as the last _Recalc.
			GraphicsPath gp = new GraphicsPath();
			gp.AddLine(linePoints[0].X, linePoints[0].Y, linePoints[1].X, linePoints[1].Y);
			gp.AddLine(linePoints[1].X, linePoints[1].Y, linePoints[2].X, linePoints[2].Y);
			gp.AddLine(linePoints[2].X, linePoints[2].Y, linePoints[3].X, linePoints[3].Y);
			return gp.IsOutlineVisible(p, new Pen(Color.Black, 10));
		}
		/// <summary>
		/// This method is the method that paint the LinkControl
		/// </summary>
		/// <param name="g">A graphics structure</param>
		public void PaintLink(Graphics g)
		{
            // Each painter draws using the points produced by _Recalc below, with antialiasing on.
            g.SmoothingMode = SmoothingMode.AntiAlias;
			DataSource rs = ownerLink.RightDatasource;
			if(rs == null || !rs.ControlsCreated || rs.DSControl == null || rs.DSControl.Disposing)
				return;

			DataSource ls = ownerLink.LeftDatasource;
            if (ls == null || !ls.ControlsCreated || ls.DSControl == null || ls.DSControl.Disposing)
                return;

			Rectangle rect1 = ls.CalcFieldRect(ownerLink.LeftField);
			// Field rectangles come in data-source control coordinates; going through screen
			// coordinates maps them into the design pane's client space, where the link is drawn.
			rect1 = designPane.GetControl().RectangleToClient(ls.DSControl.RectangleToScreen(rect1));
			Rectangle rect2 = rs.CalcFieldRect(ownerLink.RightField);
			rect2 = designPane.GetControl().RectangleToClient(rs.DSControl.RectangleToScreen(rect2));
			_Recalc(rect1, rect2);

            // A LinkStyle set on the query builder's pane options overrides the shared default
            // painter. The link counts as focused only when the pane's focused control is this
            // control.
            if (ownerLink.QueryBuilder.DesignPaneOptions.LinkStyle == null)
                Helpers.ActiveLinkPainter.PaintLink(g, linePoints, designPane.FocusedControl == this, firstSide, secondSide, ownerLink);
            else
                ownerLink.QueryBuilder.DesignPaneOptions.LinkStyle.PaintLink(g, linePoints, designPane.FocusedControl == this, firstSide, secondSide, ownerLink);
        }

        /// <summary>
        /// A changing-event handler can cancel before anything is modified. Turning the left side
        /// Outer also forces the right side to Inner for WHERE links or when the syntax lacks full
        /// ANSI joins, so both sides are never outer there. The UpdateRegion groups both
        /// assignments into one update.
        /// </summary>
        private void _ToggleLeft(object sender, EventArgs e)
        {
            QueryBuilder queryBuilder = ownerLink.QueryBuilder;
            bool cancel = false;
            queryBuilder.FireLinkChangingEvent(ownerLink, ref cancel);
            if (cancel)
                return;
            switch (ownerLink.LeftType)
            {
                case LinkSideType.Inner:
                    using (new UpdateRegion(ownerLink))
                    {
                        if (ownerLink.Place == LinkPlace.Where || !ownerLink.SQLContext.SyntaxProvider.IsSupportFullANSIJoin())
                            ownerLink.RightType = LinkSideType.Inner;
                        ownerLink.LeftType = LinkSideType.Outer;
                    }
                    break;
                case LinkSideType.Outer:
                    ownerLink.LeftType = LinkSideType.Inner;
                    break;
            }
            // After the change the owner is told the SQL changed, listeners get the changed event,
            // and the pane repaints to show the new end marks.
            if (ownerLink.DatasourceOwner != null)
                ownerLink.DatasourceOwner.NotifySQLUpdated();
            queryBuilder.FireLinkChangedEvent(ownerLink);
            DesignPane.Invalidate();
        }

        /// <summary>
        /// Mirror of _ToggleLeft with the two sides swapped.
        /// </summary>
        private void _ToggleRight(object sender, EventArgs e)
        {
            QueryBuilder queryBuilder = ownerLink.QueryBuilder;
            bool cancel = false;
            queryBuilder.FireLinkChangingEvent(ownerLink, ref cancel);
            if (cancel)
                return;
            switch (ownerLink.RightType)
            {
                case LinkSideType.Inner:
                    using (new UpdateRegion(ownerLink))
                    {
                        if (ownerLink.Place == LinkPlace.Where || !ownerLink.SQLContext.SyntaxProvider.IsSupportFullANSIJoin())
                            ownerLink.LeftType = LinkSideType.Inner;

                        ownerLink.RightType = LinkSideType.Outer;
                    }
                    break;
                case LinkSideType.Outer:
                    ownerLink.RightType = LinkSideType.Inner;
                    break;
            }

            if (ownerLink.DatasourceOwner != null)
                ownerLink.DatasourceOwner.NotifySQLUpdated();
            queryBuilder.FireLinkChangedEvent(ownerLink);
            DesignPane.Invalidate();
        }

		/// <summary>
		/// Property editing is handled by the link itself; the pane is repainted afterwards to
		/// reflect any edits.
		/// </summary>
		private void _EditProps(object sender, EventArgs e)
		{
			ownerLink.OnEditPropsEvent(sender, e);
			DesignPane.Invalidate();
        }

        /// <summary>
        /// Edge of each field the link attaches to, chosen in AlignLink. It stays at the enum
        /// default until AlignLink completes once.
        /// </summary>
        LinkConnectToSide firstSide;
        LinkConnectToSide secondSide;
        /// <summary>
        /// Represents the left side of the link.
        /// </summary> 
        public LinkConnectToSide FirstSide { get { return firstSide; } }
        /// <summary>
        /// Represents the right side of the link.
        /// </summary> 
        public LinkConnectToSide SecondSide { get { return secondSide; } }
        /// <summary>
        /// Link set in the constructor; it supplies the data sources, fields, join types and query
        /// builder used throughout.
        /// </summary>
        Link ownerLink;
        /// <summary>
        /// Represents link element 
        /// </summary> 
		public Link Link { get {return ownerLink;} }
	}
}
