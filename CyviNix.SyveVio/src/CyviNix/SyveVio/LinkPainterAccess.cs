using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents link painter in the MS Access Style.
    /// </summary> 
    [Serializable]
    [LinkPainterFriendlyName("Access Style")]
    public class LinkPainterAccess : LinkPainter
    {
        private LinkMarkStyle _markStyle;
        /// <summary>
        /// Gets or sets mark style for the link
        /// </summary>
        [System.ComponentModel.DefaultValue(LinkMarkStyle.Access)]
        public LinkMarkStyle MarkStyle
        {
            get { return _markStyle; }
            set 
            {
                if (_markStyle != value)
                {
                    _markStyle = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// This constructor creates a LinkPainterAccess class.
        /// </summary>
        /// <param name="parent"> Owner of a LinkPainterAccess object.</param>
        public LinkPainterAccess(UpdatablePersistent parent) : base(parent)
        {
        }

        /// <summary>
        /// Assigns one LinkPainter object to another.
        /// </summary>
        /// <param name="source">An object of LinkPainter type.</param>
        public override void Assign(object source)
        {
            using (new UpdateRegion(this))
            {
                base.Assign(source);
                LinkPainterAccess lpa = source as LinkPainterAccess;
                if (lpa != null)
                    MarkStyle = lpa.MarkStyle;
            }
        }

        /// <summary>
        /// This method draws a priority mark in the link. It can be Left mark or a Right mark
        /// </summary>
        /// <param name="g">A Graphics object.</param>
        /// <param name="start">The start of the link.</param>
        /// <param name="end">The end of the link.</param>
        /// <param name="side">It indicates the side of the link,
        ///  which is going to be drawn by priority mark</param>
        /// <param name="linkType">It indicates the linkType of the link, 
        /// which is going to be drawn by priority mark</param>
        /// <param name="focused">Indicate if the mouse is focused on the link.</param>
        protected void PaintEndMark(Graphics g, Point start, Point end, 
            LinkConnectToSide side, LinkSideType linkType, bool focused)
        {
            switch (side)
            {
                case LinkConnectToSide.Left:
                {
                    int dir = -1;
                    switch (linkType)
                    {
                        case LinkSideType.Inner:
                        {
                            // solid ellipse
                            using (Brush b = new SolidBrush(focused ? LinkColorFocused : LinkColor))
                                g.FillEllipse(b, start.X, start.Y - 4, 7 * dir, 7);
                            break;
                        }
                        case LinkSideType.Outer:
                        {
                            // solid triangle
                            Point[] ring = new Point[3];
                            ring[0] = start;
                            ring[1] = new Point(start.X + 4 * dir, start.Y - 5);
                            ring[2] = new Point(ring[1].X, ring[1].Y + 9);
                            using (Brush b = new SolidBrush(focused ? LinkColorFocused : LinkColor))
                                g.FillPolygon(b, ring);
                            break;
                        }
                    }
                    break;
                }
                case LinkConnectToSide.Right:
                {
                    int dir = 1;
                    switch (linkType)
                    {
                        case LinkSideType.Inner:
                        {
                            // solid ellipse
                            using (Brush b = new SolidBrush(focused ? LinkColorFocused : LinkColor))
                                g.FillEllipse(b, start.X, start.Y - 4, 7 * dir, 7);
                            break;
                        }
                        case LinkSideType.Outer:
                        {
                            // solid triangle
                            Point[] ring = new Point[3];
                            ring[0] = start;
                            ring[1] = new Point(start.X + 4 * dir, start.Y - 5);
                            ring[2] = new Point(ring[1].X, ring[1].Y + 9);
                            using (Brush b = new SolidBrush(focused ? LinkColorFocused : LinkColor))
                                g.FillPolygon(b, ring);
                            break;
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// draw MS Access cardinality mark in the middle of the link for 1:M and 1:1 links
        /// </summary>
        protected void PaintCardinalitySymbol(Graphics g, Point p, LinkCardinality cardinality)
        {
            // validate cardinality value
            Image image;
            switch (cardinality)
            {
                case LinkCardinality.Many:
                    image = AccessLinkCardinalityMany;
                    break;
                case LinkCardinality.One:
                    image = AccessLinkCardinality1;
                    break;
                default:
                    image = null;
                    break;
            }

            if (image != null)
            {
                GraphicsUnit gu = GraphicsUnit.World;
                RectangleF ar = image.GetBounds(ref gu);
                // target rectangle
                ar.Offset(p.X - image.Width/2, p.Y - image.Height - 4);
                g.DrawImage(image, ar);
            }
        }
        /// <summary>
        /// draw MS Access Style link
        /// </summary>
        protected void PaintAccessMarks(Graphics g, Point[] line, bool focused, LinkConnectToSide firstSide, LinkConnectToSide secondSide, Link link)
        {
            if ((link.RightType != LinkSideType.Inner) || (link.LeftCardinality == LinkCardinality.Unknown))
                PaintEndMark(g, line[0], line[1], firstSide, link.RightType, focused);
            if ((link.LeftType != LinkSideType.Inner) || (link.RightCardinality == LinkCardinality.Unknown))
                PaintEndMark(g, line[3], line[2], secondSide, link.LeftType, focused);
        }
        /// <summary>
        /// find a point in the middle between two points
        /// </summary>
        Point GetMiddlePoint(Point p, Point p2)
        {
            return new Point((p.X + p2.X) / 2, (p.Y + p2.Y) / 2);
        }
        /// <summary>
        /// draw MS Access Style link with MS Enterprise Manager-like marks
        /// </summary>
        protected void PaintMSEMMarks(Graphics g, Point[] line, bool focused, LinkConnectToSide firstSide, LinkConnectToSide secondSide, Link link)
        {
            Point p = GetMiddlePoint(line[1], line[2]);

            // determine markxDirection
            // if link is going from left to right
            int markxDirection;
            if (line[1].X > line[2].X)
                markxDirection = -1;
            else
                markxDirection = 1;

            // draw it
            using (Brush fillBrush = new SolidBrush(focused ? MarkColorFocused : MarkColor))
            using (Pen pen = new Pen(focused ? LinkColorFocused : LinkColor, 1))
            {
                if (link.LeftType == LinkSideType.Outer)
                    DrawLeftSideMark(link, g, pen, fillBrush, p, 7, markxDirection);
                if (link.RightType == LinkSideType.Outer)
                    DrawRightSideMark(link, g, pen, fillBrush, p, 7, markxDirection);
                DrawCenterMark(link, g, pen, fillBrush, p, 7);
            }
        }
        /// <summary>
        /// Paints the link.
        /// </summary>
        /// <param name="g">An object of type Grapjich.</param>
        /// <param name="line">An array of Point object that represents the LinkControl.</param>
        /// <param name="focused">Indicate if the mouse is focused on the link.</param>
        /// <param name="firstSide">The first side of the LinkControl.</param>
        /// <param name="secondSide">The second side of the LinkControl.</param>
        public override void PaintLink(Graphics g, Point[] line, bool focused, 
            LinkConnectToSide firstSide, LinkConnectToSide secondSide, Link link)
        {
            if (focused)
            {
                DrawLine(g, line, LinkColorFocused, 0, 2);
            }
            else
            {
                DrawLine(g, line, LinkColor, 0, 1);
            }
            // draw bold lines for 1:M and 1:1
            using (Pen pen = new Pen(focused ? LinkColorFocused : LinkColor, 2))
            {
                g.DrawLine(pen, line[0], line[1]);
                g.DrawLine(pen, line[3], line[2]);
            }

            if (link.LeftCardinality != LinkCardinality.Unknown)
            {
                PaintCardinalitySymbol(g, new Point((line[0].X + line[1].X) / 2, line[0].Y),
                    link.LeftCardinality);
            }
            if (link.RightCardinality != LinkCardinality.Unknown)
            {
                PaintCardinalitySymbol(g, new Point((line[3].X + line[2].X) / 2, line[3].Y),
                    link.RightCardinality);
            }

            switch (MarkStyle)
            {
                case LinkMarkStyle.Access:
                    PaintAccessMarks(g, line, focused, firstSide, secondSide, link);
                    break;
                case LinkMarkStyle.EnterpriseManager:
                    PaintMSEMMarks(g, line, focused, firstSide, secondSide, link);
                    break;
            }
        }
    }
}
