/*
 * A clickable control that shows the current font's name and size, drawn in that font, and lets
 * the user pick a new font through a FontDialog. The dialog opens on a mouse click or the Space
 * key. Assigning Font rebuilds Text, and the new Text is copied into the tooltip. Painting happens
 * in layers: the background first, then the centered text, then a border chosen by BorderKind, and
 * last a focus rectangle while the control has focus. Focus changes invalidate the control so that
 * the focus rectangle appears or disappears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

[ToolboxItem(false)]
internal sealed class FontPicker : Control {
    /// <summary>
    /// Backing field for BorderKind; the setter repaints straight away instead of waiting for the
    /// next invalidation.
    /// </summary>
    private PaletteIndex bordr;
    private IContainer components;
    private ToolTip tooltip;
    [DefaultValue(PaletteIndex.None)]
    public PaletteIndex BorderKind {
        get { return bordr; }
        set {
            bordr = value;
            // Refresh repaints synchronously, so a new border kind is visible as soon as it is
            // assigned.
            Refresh();
        }
    }
    public FontPicker() {
        InitializeComponent();
        Cursor = Cursors.Hand;
        // With UserPaint and AllPaintingInWmPaint, all drawing happens in OnPaint with no separate
        // background erase, and double buffering stops flicker. ResizeRedraw repaints the whole
        // client area on resize, which keeps the centered text and the border correct.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        UpdateStyles();
    }
    /// <summary>
    /// The tooltip belongs to the components container and starts with a resource string.
    /// OnTextChanged replaces that text once Text is set.
    /// </summary>
    private void InitializeComponent() {
        components = new Container();
        tooltip = new ToolTip(components);
        tooltip.SetToolTip(this, ResourceStrings.ReadString("", 59410));
    }
    /// <summary>
    /// Text is the font name followed by the size formatted through a resource format string.
    /// Setting it fires OnTextChanged, which updates the tooltip.
    /// </summary>
    protected override void OnFontChanged(EventArgs e) {
        if (Font != null) {
            Text = Font.Name + string.Format(ResourceStrings.ReadString("", 63565), Font.Size);
        }
        else {
            Text = String.Empty;
        }
        Invalidate();
        base.OnFontChanged(e);
    }
    protected override void OnPaint(PaintEventArgs e) {
        base.OnPaint(e);
        // The text is centered both horizontally and vertically inside the client rectangle.
        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;

        using (Brush brsh = new SolidBrush(BackColor)) {
            e.Graphics.FillRectangle(brsh, ClientRectangle);
        }
        if (Font != null) {
            float fSize = Font.Size;
            try {
                // The text is drawn with a Font rebuilt from the current name, size and style. Any
                // exception from building the font or drawing the text is swallowed, so a failing
                // font leaves only the background and the border.
                using (Font fntSmallTxt = new Font(Font.Name, fSize,
                    Font.Style)) {
                    e.Graphics.DrawString(Text, fntSmallTxt,
                        new SolidBrush(ForeColor), ClientRectangle,
                        format);
                }
            }
            catch {
            }
        }

        // FixedSingle3D gives a dotted line and FixedSingle a dashed one. None draws nothing, and
        // every other value maps to a 3D border style, with Flat as the fallback.
        if (BorderKind == PaletteIndex.FixedSingle3D) {
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                SystemColors.ControlDarkDark, ButtonBorderStyle.Dotted);
        }
        else {
            if (BorderKind == PaletteIndex.FixedSingle) {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    SystemColors.ControlDarkDark, ButtonBorderStyle.Dashed);
            }
            else {
                if (BorderKind != PaletteIndex.None) {
                    Border3DStyle style1;
                    switch (BorderKind) {
                        case PaletteIndex.FixedDouble:
                            style1 = Border3DStyle.Bump;
                            break;
                        case PaletteIndex.Fixed3D:
                            style1 = Border3DStyle.Etched;
                            break;
                        case PaletteIndex.RaisedOuter:
                            style1 = Border3DStyle.Raised;
                            break;
                        case PaletteIndex.SunkenOuter:
                            style1 = Border3DStyle.Sunken;
                            break;
                        default:
                            style1 = Border3DStyle.Flat;
                            break;
                    }
                    ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle,
                        style1);
                }
            }
        }

        if (Focused) {
            // The rectangle is inset 2 pixels on each side so the focus cue sits inside the
            // border. For example, a 100×24 client area gives a 96×20 rectangle at (2,2).
            Rectangle rect = new Rectangle(ClientRectangle.X + 2,
                ClientRectangle.Y + 2, ClientRectangle.Width - 4,
                ClientRectangle.Height - 4);
            ControlPaint.DrawFocusRectangle(e.Graphics, rect);
        }
    }
    /// <summary>
    /// Both focus handlers only repaint, so OnPaint can add or drop the focus rectangle.
    /// </summary>
    protected override void OnGotFocus(EventArgs e) {
        base.OnGotFocus(e);
        Invalidate();
    }
    protected override void OnLostFocus(EventArgs e) {
        base.OnLostFocus(e);
        Invalidate();
    }
    protected override void OnMouseClick(MouseEventArgs e) {
        base.OnMouseClick(e);
        // Focus is taken before the dialog opens. The dialog allows only existing fonts, has no
        // color, effects or apply options, and starts on the current font. Only OK assigns Font,
        // and that runs OnFontChanged.
        Focus();
        using (FontDialog fntDialog = new FontDialog()) {
            fntDialog.ShowColor = false;
            fntDialog.ShowEffects = false;
            fntDialog.ShowHelp = false;
            fntDialog.FontMustExist = true;
            fntDialog.ShowApply = false;
            fntDialog.Font = Font;

            if (fntDialog.ShowDialog() == DialogResult.OK) {
                Font = fntDialog.Font;
            }
        }
    }
    protected override void OnKeyDown(KeyEventArgs e) {
        // Space opens the same dialog as a click, for keyboard users; the base handler runs
        // whether or not Space was pressed.
        if (e.KeyCode == Keys.Space) {
            using (FontDialog fntDialog = new FontDialog()) {
                fntDialog.ShowColor = false;
                fntDialog.ShowEffects = false;
                fntDialog.ShowHelp = false;
                fntDialog.FontMustExist = true;
                fntDialog.ShowApply = false;
                fntDialog.Font = Font;

                if (fntDialog.ShowDialog() == DialogResult.OK) {
                    Font = fntDialog.Font;
                }
            }
        }
        base.OnKeyDown(e);
    }
    protected override void OnTextChanged(EventArgs e) {
        // The tooltip mirrors Text, so the font name and size can still be read on hover if the
        // drawn text is clipped.
        tooltip.SetToolTip(this, Text);
        base.OnTextChanged(e);
    }
}
