/*
 * A Splitter that also works as a collapse and expand toggle for TargetPanel. It paints a tiled
 * texture, a line along the bottom edge, and an arrow bitmap picked by hover state and panel
 * visibility. On resize it recomputes a 42-pixel-tall hit band centered vertically. A click in
 * that band, or anywhere while the panel is hidden, flips the panel's visibility and raises
 * Toggled. TargetPanel must be set before mouse input, because the mouse handlers read
 * TargetPanel.Visible directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using CyviNix.ExpressionEditor.Properties;

internal class PanelSplitter : Splitter {
    private readonly TextureBrush tBrush;
    private Rectangle hitRectangle;
    private bool hoverOverArrow;
    private Panel _mPanel;
    public event EventHandler Toggled;
    public Panel TargetPanel {
        get { return _mPanel; }
        set { _mPanel = value; }
    }
    public PanelSplitter() {
        // The tiled brush is created once and reused for every paint.
        tBrush = new TextureBrush(Resources.ResourceBitmap20);
        tBrush.WrapMode = WrapMode.Tile;
        SetStyle(ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
            ControlStyles.UserPaint, true);
    }
    protected override void OnPaint(PaintEventArgs e) {
        e.Graphics.FillRectangle(tBrush, ClientRectangle);
        using (Pen pen = new Pen(Color.FromArgb(105, 161, 191))) {
            // Bottom is exclusive, so Bottom - 1 is the last visible pixel row.
            e.Graphics.DrawLine(pen, ClientRectangle.Left,
                ClientRectangle.Bottom - 1, ClientRectangle.Right,
                ClientRectangle.Bottom - 1);
        }
        Bitmap bitmap;
        // Four arrow images cover hover or not hover, and panel visible or panel hidden (a null
        // panel counts as hidden).
        if (hoverOverArrow) {
            bitmap = TargetPanel != null && TargetPanel.Visible ?
                Resources.ResourceBitmap21 :
                Resources.ResourceBitmap22;
        } else {
            bitmap = TargetPanel != null && TargetPanel.Visible ?
                Resources.ResourceBitmap23 :
                Resources.ResourceBitmap24;
        }
        e.Graphics.DrawImage(bitmap, hitRectangle.Location);
    }
    protected override void OnSizeChanged(EventArgs e) {
        hitRectangle.X = 0;
        hitRectangle.Width = Width;
        // For a control 300 pixels high, Y is 150 - 21 = 129, so the band covers rows 129 to 170
        // across the full width.
        hitRectangle.Y = Height / 2 - 21;
        hitRectangle.Height = 42;
        base.OnSizeChanged(e);
    }
    protected override void OnMouseMove(MouseEventArgs e) {
        bool wasHovering = hoverOverArrow;
        hoverOverArrow = hitRectangle.Contains(e.Location);
        // Outside the band, the VSplit cursor shows only while the panel is visible, since
        // dragging applies then. When the panel is hidden, any click reopens it, so the hand
        // cursor shows everywhere.
        Cursor = !hoverOverArrow ?
            TargetPanel.Visible ? Cursors.VSplit : Cursors.Hand :
            Cursors.Hand;
        // The control repaints only when the hover state flips, not on every mouse move.
        if (wasHovering != hoverOverArrow) {
            Invalidate();
        }
        base.OnMouseMove(e);
    }
    protected override void OnMouseLeave(EventArgs e) {
        hoverOverArrow = false;
        Invalidate();
        base.OnMouseLeave(e);
    }
    protected override void OnMouseClick(MouseEventArgs e) {
        // A click outside the band while the panel is visible is left to ordinary splitter
        // dragging.
        bool toggle = hitRectangle.Contains(e.Location) || !TargetPanel.Visible;
        if (toggle) {
            TargetPanel.Visible = !TargetPanel.Visible;
        }
        base.OnMouseClick(e);
        // Toggled fires after base handling, and only when visibility was actually changed.
        if (!toggle || Toggled == null) {
            return;
        }
        Toggled.Invoke(this, EventArgs.Empty);
    }
}
