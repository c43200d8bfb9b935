using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents simple link painter that renders link simply.
    /// </summary> 
    [Serializable]
    [LinkPainterFriendlyName("Simple")]
    public class LinkPainterSimple : LinkPainter
    {
        private Color _linkShapesColor = Color.White;
        /// <summary>
        /// Gets or sets links shapes color.
        /// </summary>
        public Color LinkShapesColor
        {
            get { return _linkShapesColor; }
            set 
            {
                if (_linkShapesColor != value)
                {
                    _linkShapesColor = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// This constructor creates a LinkPainterSimple class.
        /// </summary>
        /// <param name="parent"> Owner of a LinkPainterSimple object.</param>
        public LinkPainterSimple(UpdatablePersistent parent) : base(parent)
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
                if (source is LinkPainterSimple)
                    LinkShapesColor = ((LinkPainterSimple)source).LinkShapesColor;
            }
        }

        /// <summary>
        /// This method draws a priority mark in the link. It can be Left or Right
        /// </summary>
        /// <param name="g">A Graphics object.</param>
        /// <param name="start">The start of the link.</param>
        /// <param name="end">The end of the link.</param>
        /// <param name="side">It indicates the side of the link, which is going to be drawn by priority mark</param>
        /// <param name="linkType">It indicates the linkType of the link, which is going to be drawn by priority mark</param>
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
                            g.FillEllipse(new SolidBrush(LinkShapesColor),
                                start.X, start.Y - 4, 7 * dir, 7);
                            g.DrawEllipse(new Pen(focused ? LinkColorFocused : LinkColor), 
                                start.X, start.Y - 4, 7 * dir, 7);
                            break;
                        }
                        case LinkSideType.Outer:
                        {
                            // solid triangle
                            Point[] ring = new Point[3];
                            ring[0] = start;
                            ring[1] = new Point(start.X + 4 * dir, start.Y - 5);
                            ring[2] = new Point(ring[1].X, ring[1].Y + 9);
                            g.FillPolygon(new SolidBrush(LinkShapesColor), ring);
                            g.DrawPolygon(new Pen(focused ? LinkColorFocused : LinkColor), ring);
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
                            g.FillEllipse(new SolidBrush(LinkShapesColor),
                                start.X, start.Y - 4, 7 * dir, 7);
                            g.DrawEllipse(new Pen(focused ? LinkColorFocused : LinkColor), 
                                start.X, start.Y - 4, 7 * dir, 7);
                            break;
                        }
                        case LinkSideType.Outer:
                        {
                            // solid triangle
                            Point[] ring = new Point[3];
                            ring[0] = start;
                            ring[1] = new Point(start.X + 4 * dir, start.Y - 5);
                            ring[2] = new Point(ring[1].X, ring[1].Y + 9);
                            g.FillPolygon(new SolidBrush(LinkShapesColor), ring);
                            g.DrawPolygon(new Pen(focused ? LinkColorFocused : LinkColor), ring);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// This method paints the link.
        /// </summary>
        /// <param name="g">Grapjich object.</param>
        /// <param name="line">A array of Point that represents the LinkControl.</param>
        /// <param name="focused">Indicate if the mouse is focused on the link.</param>
        /// <param name="firstSide">It indicates the first side of the LinkControl.</param>
        /// <param name="secondSide">It indicates the second side of the LinkControl.</param>
        public override void PaintLink(Graphics g, Point[] line, bool focused,
            LinkConnectToSide firstSide, LinkConnectToSide secondSide, Link link)
        {
            if (focused)
                DrawLine(g, line, LinkColorFocused, 0, 2);
            else
                DrawLine(g, line, LinkColor, 0, 1);

            PaintEndMark(g, line[0], line[1], firstSide, link.RightType, focused);
            PaintEndMark(g, line[3], line[2], secondSide, link.LeftType, focused);
        }
    }
}
