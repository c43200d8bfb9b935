/*
 * Clickable control that shows the current font as centred text, such as "Arial, 9pt" for 9-point
 * Arial, and lets the user pick a new one. A mouse click or the Space key opens a FontDialog, and
 * an accepted choice is assigned to Font. That raises OnFontChanged, which rebuilds Text and
 * repaints, and the Text change in turn updates the tooltip. Painting draws the background, then
 * the text, then the border chosen by FrameStyle, and finally a focus rectangle while the control
 * has focus.
 */
using System.Drawing;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(false)]
internal sealed class FontPicker : Control
{
	/// <summary>
	/// Border style read by OnPaint; the setter calls Refresh so a new style is drawn immediately.
	/// </summary>
	private ItemMode frameStyle;

	private System.ComponentModel.IContainer components;

	private ToolTip toolTip;

	[System.ComponentModel.DefaultValue(ItemMode.None)]
	public ItemMode FrameStyle
	{
		get
		{
			return this.frameStyle;
		}
		set
		{
			this.frameStyle = value;
			this.Refresh();
		}
	}

	public FontPicker()
	{
		this.InitializeComponent();
		this.Cursor = Cursors.Hand;
		// User painting with double buffering avoids flicker, and ResizeRedraw repaints the
		// centred text and border whenever the size changes.
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		this.SetStyle(ControlStyles.ResizeRedraw, true);
		this.UpdateStyles();
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.toolTip = new ToolTip(this.components);
		this.toolTip.SetToolTip(this, string.Empty);
	}

	protected override void OnFontChanged(System.EventArgs e)
	{
		if (this.Font != null)
		{
			// Size is formatted with the current culture, so 9.75 points gives "Name, 9.75pt" and
			// may use a comma as the separator.
			this.Text = this.Font.Name + string.Format(@", {0}pt", this.Font.Size);
		}
		else
		{
			this.Text = string.Empty;
		}
		this.Invalidate();
		base.OnFontChanged(e);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);

		var stringFormat = new StringFormat();
		stringFormat.Alignment = StringAlignment.Center;
		stringFormat.LineAlignment = StringAlignment.Center;

		using (Brush backBrush = new SolidBrush(this.BackColor))
			e.Graphics.FillRectangle(backBrush, this.ClientRectangle);

		if (this.Font != null)
		{
			var FontSize = this.Font.Size;

			// Any exception while building the font or drawing the text is swallowed, so the
			// border and focus rectangle are still painted.
			try
			{
				// A new Font is built from the name, size and style of this.Font and disposed
				// after drawing.
				using (Font GFont = new Font(this.Font.Name, FontSize, this.Font.Style))
					e.Graphics.DrawString(this.Text, GFont, new SolidBrush(this.ForeColor), this.ClientRectangle, stringFormat);
			}
			catch { ; }
		}

		switch (this.FrameStyle)
		{
			case ItemMode.Double:
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dotted);
			break;
			case ItemMode.Dotted:
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dashed);
			break;
			case ItemMode.None:
			break;
			default:
			{
				Border3DStyle borderStyle;
				switch (this.FrameStyle)
				{
					case ItemMode.Bump:
					borderStyle = Border3DStyle.Bump;
					break;
					case ItemMode.Etched:
					borderStyle = Border3DStyle.Etched;
					break;
					case ItemMode.Raised:
					borderStyle = Border3DStyle.Raised;
					break;
					case ItemMode.Sunked:
					borderStyle = Border3DStyle.Sunken;
					break;
					default:
					borderStyle = Border3DStyle.Flat;
					break;
				}
				ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, borderStyle);
			}
			break;
		}

		// The focus rectangle is inset by 2 pixels on every side so it sits inside the border.
		if (this.Focused)
		{
			var ClientRect = new Rectangle(this.ClientRectangle.X + 2, this.ClientRectangle.Y + 2, this.ClientRectangle.Width - 4, this.ClientRectangle.Height - 4);
			ControlPaint.DrawFocusRectangle(e.Graphics, ClientRect);
		}
	}

	/// <summary>
	/// Repainting on focus changes shows or hides the focus rectangle that OnPaint draws only while
	/// Focused.
	/// </summary>
	protected override void OnGotFocus(System.EventArgs e)
	{
		base.OnGotFocus(e);
		this.Invalidate();
	}

	protected override void OnLostFocus(System.EventArgs e)
	{
		base.OnLostFocus(e);
		this.Invalidate();
	}

	protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseClick(e);
		// Taking focus first keeps the focus rectangle drawn after the dialog closes.
		this.Focus();
		using (var fontDialog = new FontDialog())
		{
			fontDialog.ShowColor = false;
			fontDialog.ShowEffects = false;
			fontDialog.ShowHelp = false;
			// Font effects and colour are hidden and the font must exist; a cancelled dialog
			// leaves Font unchanged.
			fontDialog.FontMustExist = true;
			fontDialog.ShowApply = false;
			fontDialog.Font = this.Font;
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				Font = fontDialog.Font;
			}
		}
	}

	protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
	{
		// Space opens the same dialog as a mouse click, giving keyboard access; other keys go only
		// to the base handler.
		if (e.KeyCode == Keys.Space)
		{
			using (var fontDialog = new FontDialog())
			{
				fontDialog.ShowColor = false;
				fontDialog.ShowEffects = false;
				fontDialog.ShowHelp = false;
				fontDialog.FontMustExist = true;
				fontDialog.ShowApply = false;
				fontDialog.Font = this.Font;
				if (fontDialog.ShowDialog() == DialogResult.OK)
				{
					Font = fontDialog.Font;
				}
			}
		}
		base.OnKeyDown(e);
	}

	protected override void OnTextChanged(System.EventArgs e)
	{
		this.toolTip.SetToolTip(this, this.Text);
		base.OnTextChanged(e);
	}
}
