/*
 * A small tool window that shows one label of suggestion text without taking focus from the
 * editor. Setting Text changes the label, not the window caption, and resizes the client area to
 * the label's preferred size plus the form's padding.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	internal sealed class SuggestionToolTipControl : System.Windows.Forms.Form
	{
		readonly System.Windows.Forms.Label textLabel;

		public string Text
		{
			get { return textLabel.Text; }
			set
			{
				textLabel.Text = value;
				// The label is measured against a 400 by 20 proposal; if it prefers 150 by 15, the
				// client size becomes 154 by 20 with padding 2, 2, 2, 3.
				var size = new System.Drawing.Size(400, 20);
				size = textLabel.GetPreferredSize(size);
				SetClientSizeCore(size.Width + Padding.Left + Padding.Right, size.Height + Padding.Top + Padding.Bottom);
			}
		}

		protected override bool ShowWithoutActivation
		{
			// Returning true lets the window appear while keyboard focus stays in the editor.
			get { return true; }
		}

		public SuggestionToolTipControl() : base()
		{
			this.TopLevel = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Visible = false;
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			this.ControlBox = false;
			this.BackColor = System.Drawing.SystemColors.Info;
			// These padding values feed the size calculation in the Text setter.
			this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.textLabel = new System.Windows.Forms.Label();
			this.textLabel.Text = "Suggestion List Info control.";
			this.textLabel.Dock = DockStyle.Fill;
			this.Controls.Add(textLabel);
		}
	}
}
