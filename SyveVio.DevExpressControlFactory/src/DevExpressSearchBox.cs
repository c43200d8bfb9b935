/*
 * A search box built from a DevExpress TextEdit and a clear button, exposed to callers through
 * ISearchBox. Its events and properties pass straight through to the inner editor or button, so
 * callers work with the text, the selection and clear clicks without touching either child.
 * InitializeComponent creates both children and must run before any member is used. OnPaint adds a
 * dotted edge when the control is docked at the top or bottom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CyviNix.SyveVio
{
	public class DevExpressSearchBox : XtraUserControl, ISearchBox, IDisposable
	{
		private IContainer components;

		public TextEdit tbSearchText;

		public SimpleButton btnClear;

		/// <summary>
		/// The handler is attached to the inner editor's event, so the sender it receives is the
		/// TextEdit and not this control.
		/// </summary>
		public event EventHandler TextBoxTextChanged
		{
			add
			{
				this.tbSearchText.TextChanged += value;
			}
			remove
			{
				this.tbSearchText.TextChanged -= value;
			}
		}

		public event KeyEventHandler TextBoxKeyDown
		{
			add
			{
				this.tbSearchText.KeyDown += value;
			}
			remove
			{
				this.tbSearchText.KeyDown -= value;
			}
		}

		public event EventHandler ClearButtonClick
		{
			add
			{
				this.btnClear.Click += value;
			}
			remove
			{
				this.btnClear.Click -= value;
			}
		}

		public bool ClearButtonEnabled
		{
			get
			{
				return this.btnClear.Enabled;
			}
			set
			{
				this.btnClear.Enabled = value;
			}
		}

		/// <summary>
		/// The explicit implementation forwards to Control.Visible, so a caller using ISearchBox
		/// shows or hides the whole box and not just the editor.
		/// </summary>
		bool ISearchBox.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		public string TextBoxText
		{
			get
			{
				return this.tbSearchText.Text;
			}
			set
			{
				this.tbSearchText.Text = value;
			}
		}

		public int TextBoxTextLength
		{
			get
			{
				return this.tbSearchText.Text.Length;
			}
		}

		public int TextBoxSelectionStart
		{
			get
			{
				return this.tbSearchText.SelectionStart;
			}
			set
			{
				this.tbSearchText.SelectionStart = value;
			}
		}

		public int TextBoxSelectionLength
		{
			get
			{
				return this.tbSearchText.SelectionLength;
			}
			set
			{
				this.tbSearchText.SelectionLength = value;
			}
		}

		public DevExpressSearchBox()
		{
			this.InitializeComponent();
			// This must come after InitializeComponent because btnClear is created there.
			this.btnClear.Image = CyviNix.SyveVio.Properties.Resources.red_cross;
		}

		public Control GetControl()
		{
			return this;
		}

		public void TextBoxFocus()
		{
			this.tbSearchText.Focus();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// DrawBorder takes its edges in the order left, top, right, bottom. Docked at Bottom,
			// only a dotted top edge is drawn; docked at Top, only a dotted bottom edge is drawn;
			// any other dock draws nothing.
			ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, SystemColors.ActiveBorder, 1, ButtonBorderStyle.None, SystemColors.ActiveBorder, 1, (base.Dock == DockStyle.Bottom) ? ButtonBorderStyle.Dotted : ButtonBorderStyle.None, SystemColors.ActiveBorder, 1, ButtonBorderStyle.None, SystemColors.ActiveBorder, 1, (base.Dock == DockStyle.Top) ? ButtonBorderStyle.Dotted : ButtonBorderStyle.None);
		}

		/// <summary>
		/// When disposing is true, base.Dispose also disposes the child controls added in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The editor starts at x 4 and is 137 wide, leaving a 4 px gap before the button at x 145.
		/// The anchors stretch the editor and keep the button on the right edge as the width
		/// changes. The button starts disabled until a caller sets ClearButtonEnabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClear = new SimpleButton();
			this.tbSearchText = new TextEdit();
			((ISupportInitialize)this.tbSearchText.Properties).BeginInit();
			base.SuspendLayout();
			this.btnClear.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnClear.Enabled = false;
			this.btnClear.ImageLocation = ImageLocation.MiddleCenter;
			this.btnClear.Location = new Point(145, 4);
			this.btnClear.Name = j.afx("乴乵と乴", 61266);
			this.btnClear.Size = new Size(19, 19);
			this.btnClear.TabIndex = 1;
			this.btnClear.TabStop = false;
			this.tbSearchText.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
			this.tbSearchText.Location = new Point(4, 4);
			this.tbSearchText.Name = j.afx("乴乵せ乧", 61287);
			this.tbSearchText.Size = new Size(137, 20);
			this.tbSearchText.TabIndex = 0;
			this.tbSearchText.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnClear);
			base.Controls.Add(this.tbSearchText);
			base.Name = j.afx("乽乺え乲乢ぬ乫乨な乣乗", 57531);
			base.Size = new Size(168, 28);
			((ISupportInitialize)this.tbSearchText.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
