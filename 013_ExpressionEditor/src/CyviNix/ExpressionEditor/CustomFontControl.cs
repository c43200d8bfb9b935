/*
 * Shows a font's name and size as centered text in that font, and lets the user pick another font
 * with a FontDialog on a mouse click or the Space key. Assigning the chosen font runs
 * OnFontChanged, which rebuilds Text and invalidates the control. The Text change then runs
 * OnTextChanged, which copies Text into the tooltip. OnPaint draws the background, the text, the
 * border picked by BorderStyle, and a focus rectangle while focused. Focus changes only
 * invalidate, so that rectangle is added or removed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.ExpressionEditor
{
	[ToolboxItem(false)]
	internal sealed class CustomFontControl : Control
	{
		// default for this.BorderStyle
		private CustomBorderStyle borderStyle = CustomBorderStyle.None;

		public CustomFontControl()
		{
			// Runs first so toolTip1 exists before OnTextChanged can use it.
			InitializeComponent();
			Cursor = Cursors.Hand;
			// All painting happens in OnPaint, double-buffered, and a resize repaints the whole
			// control.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			UpdateStyles();
		}
	
		#region Properties
		/// <summary>
		/// Matches the field's initial value, so the designer treats None as the default.
		/// </summary>
		[DefaultValue(CustomBorderStyle.None)]
		public CustomBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				// Repaints at once so the new border shows without waiting for another
				// invalidation.
				Refresh();
			}
		}
		#endregion

		#region Component Designer generated code
		private IContainer components;
		private ToolTip toolTip1;

		private void InitializeComponent()
		{
			this.components = new Container();
			this.toolTip1 = new ToolTip(this.components);
			this.toolTip1.SetToolTip(this, Res.GetString("CustomFontControlToolTip1"));
		}
		#endregion Component Designer generated code

		#region Event Handlers

		protected override void OnFontChanged(EventArgs e)
		{
			if (Font != null)
			{
				// Assigning Text raises OnTextChanged, which puts the same string into the
				// tooltip.
				Text = Font.Name + String.Format(Res.GetString("CustomFontControlToolTipFormat"), Font.Size);
			}
			else
			{
				Text = "";
			}
			Invalidate();
			base.OnFontChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Centers the text both horizontally and vertically in ClientRectangle.
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;

			// background
			using (Brush brush = new SolidBrush(BackColor))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}

			// font name and size
			if (Font != null)
			{
				float newFontSize = Font.Size;
				try
				{
					// A new Font is built from name, size and style; any exception while building
					// or drawing is swallowed, so the border and focus rectangle are still drawn.
					using (Font drawingFont = new Font(Font.Name, newFontSize, Font.Style))
					{
						e.Graphics.DrawString(
							Text, drawingFont, new SolidBrush(ForeColor),
							ClientRectangle, strFormat);
					}
				}
				catch { }
			}

			// border
			if (BorderStyle == CustomBorderStyle.FixedSingle)
			{
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dotted);
			}
			else if (BorderStyle == CustomBorderStyle.Fixed3D)
			{
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dashed);
			}
			else if (BorderStyle != CustomBorderStyle.None)
			{
				Border3DStyle style;
				// Flat, and any value not listed, falls to the default case and is drawn as
				// Border3DStyle.Flat.
				switch (BorderStyle)
				{
					case CustomBorderStyle.Bump:
						style = Border3DStyle.Bump;
						break;
					case CustomBorderStyle.Etched:
						style = Border3DStyle.Etched;
						break;
					case CustomBorderStyle.Raised:
						style = Border3DStyle.Raised;
						break;
					case CustomBorderStyle.Sunken:
						style = Border3DStyle.Sunken;
						break;
					default:
						style = Border3DStyle.Flat;
						break;
				}
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, style);
			}

			// focus indication
			if (Focused)
			{
				// Inset 2 pixels on each side: a 218x23 control gets a 214x19 focus rectangle at
				// (2,2).
				Rectangle r = ClientRectangle;
				r = new Rectangle(r.X + 2, ClientRectangle.Y + 2,
					ClientRectangle.Width - 4, ClientRectangle.Height - 4);
				ControlPaint.DrawFocusRectangle(e.Graphics, r);
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
            // Takes focus before the dialog opens, so the focus rectangle is shown.
            this.Focus();
			using (FontDialog dlg = new FontDialog())
			{
				dlg.ShowColor = false;
				dlg.ShowEffects = false;
				dlg.ShowHelp = false;
				dlg.FontMustExist = true;
				dlg.ShowApply = false;
				dlg.Font = this.Font;

				// Only OK replaces Font; Cancel leaves the current font and text untouched.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					Font = dlg.Font;
				}
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Space opens the same dialog as a click; the key still reaches base.OnKeyDown
			// afterwards.
			if (e.KeyCode == Keys.Space)
			{
				using (FontDialog dlg = new FontDialog())
				{
					dlg.ShowColor = false;
					dlg.ShowEffects = false;
					dlg.ShowHelp = false;
					dlg.FontMustExist = true;
					dlg.ShowApply = false;
					dlg.Font = this.Font;

					if (dlg.ShowDialog() == DialogResult.OK)
					{
						Font = dlg.Font;
					}
				}
			}
			base.OnKeyDown(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			toolTip1.SetToolTip(this, Text);
			base.OnTextChanged (e);
		}
		#endregion
	}
}
