using System;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Microsoft SQL Sever style links
	/// </summary>
	[LinkPainterFriendlyName("MS SQL Style")]
	[Serializable]
	public class LinkPainterMSSQL : LinkPainter
	{
		#region Constructors

		/// <summary>
		/// Create the link painter with the parent
		/// </summary>
		/// <param name="parent">The owner of this painter</param>
		public LinkPainterMSSQL(UpdatablePersistent parent) : base(parent)
		{
		}

		#endregion

		#region Public members

		/// <summary>
		/// Link border color
		/// </summary>
		public new System.Drawing.Color LinkBorderColor
		{
			get
			{
				return _linkBorderColor;
			}
			set
			{
				// Only a real change raises the update notification, so setting the same color
				// again causes no repaint.
				if (_linkBorderColor != value)
				{
					_linkBorderColor = value;
					NotifyUpdated();
				}
			}
		}

		#endregion
		
		#region Private members

		private System.Drawing.Color _linkBorderColor = Color.Black;

		/// <summary>
		/// Copy persistent properties from another object
		/// </summary>
		/// <param name="source">Object to copy data from</param>
		public override void Assign(object source)
		{
			// The update region groups the property changes made during the copy into one update.
			using (new UpdateRegion(this))
			{
				base.Assign(source);
				LinkPainterMSSQL rp = source as LinkPainterMSSQL;
				// A source of any other type is ignored and leaves the current values unchanged.
				if (rp != null)
				{
					LinkBorderColor = rp.LinkBorderColor;
				}
			}
		}

		/// <summary>
		/// Paints the cardinality symbol
		/// </summary>
		/// <param name="g">Graphics interface</param>
		/// <param name="p">Point around which the symbol should be painted</param>
		/// <param name="cardinality">Cardinality of the link</param>
		protected void PaintCardinalitySymbol(Graphics g, Point p, LinkCardinality cardinality)
		{
			Image img;

            switch (cardinality)
            {
                case LinkCardinality.Unknown:
                    img = null;
                    break;

                case LinkCardinality.One:
                    img = AccessLinkCardinality1;
                    break;

                case LinkCardinality.Many:
                    img = AccessLinkCardinalityMany;
                    break;

                default:
                    img = null;
                    break;
            }
		
			if (img != null)
			{
				GraphicsUnit unit = GraphicsUnit.World;
				// Offsetting the image's own bounds centers it horizontally on p and puts its
				// bottom edge 4 pixels above p; a 16x16 image at (100, 50) lands at (92, 30).
				RectangleF r = img.GetBounds(ref unit);
				r.Offset(p.X - img.Width / 2, p.Y - img.Height - 4);

				g.DrawImage(img, r);
			}
		}

		/// <summary>
		/// Paint a link in MS SQL style
		/// </summary>
		/// <param name="g">Canvas</param>
		/// <param name="line">Line points</param>
		/// <param name="focused">True if the line is focused</param>
		/// <param name="firstSide">First link side</param>
		/// <param name="secondSide">Second link side</param>
		/// <param name="link">Instance of the link to get side types</param>
		public override void PaintLink(Graphics g, Point[] line, bool focused, LinkConnectToSide firstSide, 
                                                              LinkConnectToSide secondSide, Link link)
		{
			// The whole path is drawn 1 pixel wide, or 2 pixels when focused.
			if (!focused)
			{
				DrawLine(g, line, LinkColor, 0, 1);
			}
			else
			{
				DrawLine(g, line, LinkColorFocused, 0, 2);
			}
			
			// The end segments from point 0 to 1 and from 3 to 2 are redrawn 2 pixels wide so they
			// stand out from the middle of the path; the line must hold at least four points.
			using (Pen p = new Pen(focused ? LinkColorFocused : LinkColor, 2))
			{
				g.DrawLine(p, line[0], line[1]);
				g.DrawLine(p, line[3], line[2]);
			}
			// Each cardinality symbol sits above the middle of its end segment, at the height of
			// the endpoint.
			if (link.LeftCardinality != LinkCardinality.Unknown)
				PaintCardinalitySymbol(g, new Point((line[0].X + line[1].X) / 2, line[0].Y), link.LeftCardinality);
				
			if (link.RightCardinality != LinkCardinality.Unknown)
				PaintCardinalitySymbol(g, new Point((line[3].X + line[2].X) / 2, line[3].Y), link.RightCardinality);
			
			// The marks are centered on the midpoint of the middle segment between points 1 and 2.
			Point p0 = new Point((line[1].X+line[2].X)/2, (line[1].Y+line[2].Y)/2);
			int dir;
			// The direction is 1 when the link runs left to right and -1 otherwise, so the side
			// marks can point toward the proper tables.
			if (line[0].X<=line[3].X) 
				dir=1;
			else 
				dir=-1;
				
			using (Brush b = new SolidBrush(focused ? MarkColorFocused : MarkColor))
			using (Pen outLinePen = new Pen(LinkBorderColor, 1)) 
			{
				// Side marks appear only on outer sides, while the center mark is always drawn.
				if (link.LeftType == LinkSideType.Outer)
					DrawLeftSideMark(link, g, outLinePen, b, p0, 7,dir);
				if (link.RightType == LinkSideType.Outer)
					DrawRightSideMark(link, g, outLinePen, b, p0, 7, dir);
				DrawCenterMark(link, g, outLinePen, b, p0, 7);
			}
		}

		#endregion
	}
}
