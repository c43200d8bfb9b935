/*
 * Splitter that can also collapse and restore a target panel. It tiles a grip texture over its
 * area and draws an arrow image inside a 42-pixel band centred vertically, with four images chosen
 * by hover state and by whether the panel is visible. Clicking inside the band, or anywhere while
 * the panel is hidden, toggles the panel and then raises PanelToggled. TargetPanel has to be set
 * before mouse events arrive, because the move and click handlers read its Visible property.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CyviNix.ExpressionEditor.Properties;

internal class PanelSplitter : Splitter
{
	private readonly TextureBrush gripBrush;
	/// <summary>
	/// Hit area for the arrow, recalculated on every size change and used by painting, hover tests
	/// and clicks.
	/// </summary>
	private Rectangle arrowBounds;
	private bool hovering;
	private Panel targetPanel;

	public event EventHandler PanelToggled;

	public Panel TargetPanel
	{
		get
		{
			return this.targetPanel;
		}
		set
		{
			this.targetPanel = value;
		}
	}

	public PanelSplitter()
	{
		this.gripBrush = new TextureBrush(Resources.baf);
		this.gripBrush.WrapMode = WrapMode.Tile;
		base.SetStyle((ControlStyles.UserPaint | ControlStyles.ResizeRedraw) | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
	}

	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	{
		Graphics graphics = e.Graphics;
		TextureBrush textureBrush = this.gripBrush;
		Rectangle clientRectangle = base.ClientRectangle;
		graphics.FillRectangle(textureBrush, clientRectangle);
		using (Pen pen = new Pen(Color.FromArgb(105, 161, 191)))
		{
			// A one-pixel line along the bottom edge in a fixed colour.
			e.Graphics.DrawLine(pen, base.ClientRectangle.Left, base.ClientRectangle.Bottom - 1, base.ClientRectangle.Right, base.ClientRectangle.Bottom - 1);
		}
		Bitmap image = this.hovering ? ((this.targetPanel != null && this.targetPanel.Visible) ? Resources.bag : Resources.bah) : ((this.targetPanel != null && this.targetPanel.Visible) ? Resources.bai : Resources.baj);
		e.Graphics.DrawImage(image, this.arrowBounds.Location);
	}

	protected override void OnSizeChanged(System.EventArgs e)
	{
		arrowBounds.X = 0;
		arrowBounds.Width = this.Width;
		// The band is centred vertically: a height of 100 gives Y = 29, so the band covers rows 29
		// through 70 across the full width.
		arrowBounds.Y = this.Height / 2 - 21;
		arrowBounds.Height = 42;
		base.OnSizeChanged(e);
	}

	protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
	{
		bool wasHovering = this.hovering;
		this.hovering = this.arrowBounds.Contains(e.Location);
		// The hand cursor marks a click that will toggle; the split cursor marks normal dragging
		// while the panel is shown.
		if (this.hovering || !this.TargetPanel.Visible)
		{
			base.Cursor = Cursors.Hand;
		}
		else
		{
			base.Cursor = Cursors.VSplit;
		}
		// Repainting only when the hover state changes avoids a redraw on every mouse move.
		if (wasHovering != this.hovering)
		{
			base.Invalidate();
		}
		base.OnMouseMove(e);
	}

	protected override void OnMouseLeave(System.EventArgs e)
	{
		// Leaving the control clears hover so the non-hover arrow image is drawn.
		this.hovering = false;
		base.Invalidate();
		base.OnMouseLeave(e);
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		Panel panel = this.TargetPanel;
		bool toggle = this.arrowBounds.Contains(e.Location) || !panel.Visible;
		if (toggle)
		{
			panel.Visible = !panel.Visible;
		}
		// Base click handling runs after the visibility change and before the event, so
		// subscribers see the new Visible value.
		base.OnMouseClick(e);
		if (toggle && this.PanelToggled != null)
		{
			this.PanelToggled(this, EventArgs.Empty);
		}
	}

}
