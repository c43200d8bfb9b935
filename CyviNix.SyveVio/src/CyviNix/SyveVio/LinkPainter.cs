/*
 * Abstract base for objects that draw diagram links: it holds normal and focused colors for the
 * link line and its marks, two cardinality images, and shared helpers that draw a shifted polyline
 * and three mark shapes around a center point. Each color setter stores a new value and calls
 * NotifyUpdated only when the value actually changes, so assigning an equal color raises no
 * update. Assign copies all four colors from another LinkPainter and hands any other source to the
 * base class. Subclasses implement PaintLink and may call the helpers from it.
 */
using System;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Base class for link painter.
	/// </summary>
	public abstract class LinkPainter: UpdatablePersistent
	{
		/// <summary>
		/// Defaults: black lines in both states, and marks filled with the system control color, or
		/// the darker control color when focused.
		/// </summary>
		private Color linkColor = Color.Black;
		private Color linkColorFocused = Color.Black;
		private Color markColor = SystemColors.Control;
		private Color markColorFocused = SystemColors.ControlDark;
		
		/// <summary>
		/// Loaded from resources in the constructor and disposed in Dispose, so subclasses can use
		/// them only between those two calls.
		/// </summary>
		protected Image AccessLinkCardinality1;
		protected Image AccessLinkCardinalityMany;
		
		protected LinkPainter(UpdatablePersistent parent) : base(parent)
		{  
			AccessLinkCardinality1 = Properties.Resources.cardinalityone;
			AccessLinkCardinalityMany = Properties.Resources.cardinalitymany;
		}

		/// <summary>
		/// Disposes object. Dispose of all child objects.
		/// </summary>
		public override void Dispose()
		{
			// The images are released before base.Dispose runs.
			AccessLinkCardinality1.Dispose();
			AccessLinkCardinalityMany.Dispose();

			base.Dispose();
		}

		public override void Assign(object source)
		{
			LinkPainter sourceBC = source as LinkPainter;
			if (sourceBC != null)
			{
				// All four colors are set within one UpdateRegion on this painter, which is
				// disposed when the block ends.
				using (new UpdateRegion(this))
				{
					LinkColor = sourceBC.LinkColor;
					LinkColorFocused = sourceBC.LinkColorFocused;
					MarkColor = sourceBC.MarkColor;
					MarkColorFocused = sourceBC.MarkColorFocused;
				}
			} else
				// if sourse type is not suported try parent 
				base.Assign(source);
		}

		
		public Color LinkColor
		{
			get { return linkColor; }
			set { SetLinkColor(value); }
		}

		public Color LinkColorFocused
		{
			get { return linkColorFocused; }
			set { SetLinkColorFocused(value); }
		}

		public Color MarkColor
		{
			get { return markColor; }
			set { SetMarkColor(value); }
		}

		public Color MarkColorFocused
		{
			get { return markColorFocused; }
			set { SetMarkColorFocused(value); }
		}

		private void SetLinkColor(Color value)
		{
			if (linkColor != value)
			{
				linkColor = value;
				NotifyUpdated();
			}
		}

		private void SetLinkColorFocused(Color value)
		{
			if (linkColorFocused != value)
			{
				linkColorFocused = value;
				NotifyUpdated();
			}
		}

		private void SetMarkColor(Color value)
		{
			if (markColor != value)
			{
				markColor = value;
				NotifyUpdated();
			}
		}

		private void SetMarkColorFocused(Color value)
		{
			if (markColorFocused != value)
			{
				markColorFocused = value;
				NotifyUpdated();
			}
		}

		#region Common paint helpers

		/// <summary>
		/// Point is a struct, so the copied array can be shifted without changing the caller's
		/// points; with dy = 2, a point (10, 5) is drawn at (10, 7), and with dy = 0 the copy is
		/// drawn unchanged.
		/// </summary>
		protected void DrawLine(Graphics g, Point[] line, Color color, int dy, int width)
		{
			// clone the line and shift it by "dy"
			Point[] line2 = new Point[line.Length];
			Array.Copy(line, line2, line.Length);
			if (dy != 0)
				for (int i = 0; i < line2.Length; i++)
					line2[i].Y += dy;

			g.DrawLines(new Pen(color, width), line2);
		}


		/// <summary>
		/// Draws a rectangle that starts at the center and extends to the left, amSize*amFactor
		/// wide and 2*amSize tall; with center (50, 20), amSize 3 and amFactor 2 the corners are
		/// (50, 17), (44, 17), (44, 23) and (50, 23). It is filled only when a brush is given, and
		/// the outline is drawn last so that it stays on top of the fill.
		/// </summary>
		protected void DrawLeftSideMark(Link link, Graphics g, Pen pen, Brush brush, Point center, int amSize, int amFactor)
		{
			Point[] p = new Point[4] { new Point(center.X, center.Y - amSize),
									   new Point(center.X - amSize*amFactor, center.Y - amSize),
									   new Point(center.X - amSize*amFactor, center.Y + amSize),
									   new Point(center.X, center.Y + amSize)};

			if (brush != null)
				g.FillPolygon(brush, p);
			g.DrawPolygon(pen, p);
		}

		/// <summary>
		/// Mirror image of DrawLeftSideMark: the rectangle extends to the right, so the example
		/// corners become (50, 17), (56, 17), (56, 23) and (50, 23).
		/// </summary>
		protected void DrawRightSideMark(Link link, Graphics g, Pen pen, Brush brush, Point center, int amSize, int amFactor)
		{
			Point[] p = new Point[4] { new Point(center.X, center.Y - amSize),
									   new Point(center.X + amSize * amFactor, center.Y - amSize),
									   new Point(center.X + amSize*amFactor, center.Y + amSize),
									   new Point(center.X, center.Y + amSize)};

			if (brush != null)
				g.FillPolygon(brush, p);
			g.DrawPolygon(pen, p);
		}

		/// <summary>
		/// Draws a diamond whose four tips lie amSize away from the center, above, right, below and
		/// left; with amSize 3 and center (50, 20) the tips are (50, 17), (53, 20), (50, 23) and
		/// (47, 20).
		/// </summary>
		protected void DrawCenterMark(Link link, Graphics g, Pen pen, Brush brush, Point center, int amSize)
		{

			Point[] p = new Point[4] { new Point(center.X, center.Y - amSize),
									   new Point(center.X + amSize, center.Y),
									   new Point(center.X, center.Y + amSize),
									   new Point(center.X - amSize, center.Y)
									   };

			if (brush != null)
				g.FillPolygon(brush, p);
			g.DrawPolygon(pen, p);
		}

		#endregion

		/// <summary>
		/// Searches the attributes of the runtime type, not of LinkPainter, and returns the
		/// FriendlyName of the first LinkPainterFriendlyNameAttribute it finds; it returns an empty
		/// string when there is none.
		/// </summary>
		public string GetFriendlyName()
		{
			Attribute[] attrs = Attribute.GetCustomAttributes(GetType());
			foreach (Attribute attr in attrs)
				if (attr is LinkPainterFriendlyNameAttribute)
					return ((LinkPainterFriendlyNameAttribute)attr).FriendlyName;

			return "";
		}

		/// <summary>
		/// Draws the link.
		/// </summary>
		/// <param name="g">Graphics to draw into.</param>
		/// <param name="line">The sequence of points of the link line.</param>
		/// <param name="focused">Indicates whether link is focused.</param>
		/// <param name="firstSide">Link connect to side of the first table.</param>
		/// <param name="secondSide">Link connect to side of the second table.</param>
		public abstract void PaintLink(Graphics g, Point[] line, bool focused, LinkConnectToSide firstSide, LinkConnectToSide secondSide, Link link);	
	}
}
