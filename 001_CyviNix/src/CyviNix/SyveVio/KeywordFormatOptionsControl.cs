/*
 * Edits a SQL builder's right margin and keyword casing on an options page. The constructor copies
 * RightMargin and KeywordFormat from the builder into a checkbox, a numeric box and a combo box,
 * and only then attaches the change handlers. Each handler sets Modified, and ApplyChanges writes
 * the control values back to the builder only when Modified is true.
 */
#pragma warning disable 1591

namespace CyviNix.SyveVio
{
	using static CyviNix.SyveVio.Helpers;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Data;
	using System.Drawing;
	using System.Resources;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// Defines the right margin and keyword format options of the SQL text.
	/// </summary>
	[ToolboxItem(false)]
	internal class KeywordFormatOptionsControl : UserControl
	{
		/// <summary>
		/// Builder passed to the constructor; it is read there and written by ApplyChanges.
		/// </summary>
		private BaseSQLBuilder _sqlBuilder;
		private bool _bModified;
		private IContainer components;
		private Label label2;
		private NumericUpDown edtMaxColumnWidth;
		private CheckBox chkLimitColumnWidth;
		private ComboBox cbKeywordFormat;
		private Label label1;
		private Label label3;
		private Label label5;
		private Label label4;

		/// <summary>
		/// Gets or sets a value indicating whether the options were changed.
		/// </summary>
		public bool Modified
		{
			get { return _bModified; }
			set { _bModified = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KeywordFormatOptionsControl"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public KeywordFormatOptionsControl(BaseSQLBuilder parent)
			: base()
		{
			_sqlBuilder = parent;

			InitializeComponent();
			Localizer.LocalizeUserControl(this);

			// A RightMargin of 0 means no limit, so any nonzero margin checks the box.
			chkLimitColumnWidth.Checked = _sqlBuilder.RightMargin != 0;
			edtMaxColumnWidth.Enabled = chkLimitColumnWidth.Checked;

			// With no limit the box starts at 80; a stored margin is expected within the 1 to 1000
			// range set in InitializeComponent.
			if (_sqlBuilder.RightMargin == 0)
				edtMaxColumnWidth.Value = 80;
			else
				edtMaxColumnWidth.Value = _sqlBuilder.RightMargin;

			// Each item's position is cast to and from KeywordFormat, so this order must match
			// that enum's values.
			cbKeywordFormat.Items.Add(Localizer.GetString(StringParts.Capitalized, "Capitalized"));
			cbKeywordFormat.Items.Add(Localizer.GetString(StringParts.Uppercase, "Uppercase"));
			cbKeywordFormat.Items.Add(Localizer.GetString(StringParts.Lowercase, "Lowercase"));
			cbKeywordFormat.SelectedIndex = (int)parent.KeywordFormat;

			// Handlers are attached after the initial values are set, so filling the controls does
			// not mark the page as modified.
			chkLimitColumnWidth.CheckedChanged += new EventHandler(chkAutoWrapTextOnColumn_CheckedChanged);
			edtMaxColumnWidth.ValueChanged += new EventHandler(edtMaxColumnWidth_ValueChanged);
			cbKeywordFormat.SelectedIndexChanged += new EventHandler(cbKeywordFormat_SelectedIndexChanged);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			this.chkLimitColumnWidth.CheckedChanged -= new EventHandler(chkAutoWrapTextOnColumn_CheckedChanged);
			this.edtMaxColumnWidth.ValueChanged -= new EventHandler(edtMaxColumnWidth_ValueChanged);
			this.cbKeywordFormat.SelectedIndexChanged -= new EventHandler(cbKeywordFormat_SelectedIndexChanged);

			if (disposing && components != null
				)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void cbKeywordFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			Modified = true;
		}

		/// <summary>
		/// The width box is usable only while the limit is checked.
		/// </summary>
		private void chkAutoWrapTextOnColumn_CheckedChanged(object sender, EventArgs e)
		{
			edtMaxColumnWidth.Enabled = chkLimitColumnWidth.Checked;
			Modified = true;
		}

		private void edtMaxColumnWidth_ValueChanged(object sender, EventArgs e)
		{
			Modified = true;
		}

		/// <summary>
		/// Applies the settings to the owner of this page.
		/// </summary>
		public void ApplyChanges()
		{
			// If nothing changed, the builder keeps its values.
			if (Modified)
			{
				// For example, checked with 120 stores 120; unchecked stores 0 whatever the box
				// shows.
				if (chkLimitColumnWidth.Checked)
					_sqlBuilder.RightMargin = (int)edtMaxColumnWidth.Value;
				else
					_sqlBuilder.RightMargin = 0;

				_sqlBuilder.KeywordFormat = (KeywordFormat)cbKeywordFormat.SelectedIndex;
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.edtMaxColumnWidth = new NumericUpDown();
			this.chkLimitColumnWidth = new CheckBox();
			this.cbKeywordFormat = new ComboBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			((ISupportInitialize)(this.edtMaxColumnWidth)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new Point(3, 35);
			this.label1.Name = "label1";
			
			this.label1.Size = new Size(164, 17);
			this.label1.TabIndex = 5;
			this.label1.Text = "Right Margin:";
			this.label1.UseCompatibleTextRendering = true;
			this.edtMaxColumnWidth.Location = new Point(196, 33);
			this.edtMaxColumnWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.edtMaxColumnWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.edtMaxColumnWidth.Name = "edtMaxColumnWidth";
			this.edtMaxColumnWidth.Size = new Size(45, 20);
			this.edtMaxColumnWidth.TabIndex = 1;
			this.edtMaxColumnWidth.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
			this.chkLimitColumnWidth.CheckAlign = ContentAlignment.MiddleRight;
			this.chkLimitColumnWidth.Location = new Point(3, 3);
			this.chkLimitColumnWidth.Name = "chkLimitColumnWidth";
			
			this.chkLimitColumnWidth.Size = new Size(207, 26);
			this.chkLimitColumnWidth.TabIndex = 0;
			this.chkLimitColumnWidth.Text = "Limit Column Width:";
			this.chkLimitColumnWidth.UseCompatibleTextRendering = true;
			this.chkLimitColumnWidth.UseVisualStyleBackColor = true;
			this.cbKeywordFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbKeywordFormat.FormattingEnabled = true;
			this.cbKeywordFormat.Location = new Point(196, 63);
			this.cbKeywordFormat.Name = "cbKeywordFormat";
			this.cbKeywordFormat.Size = new Size(155, 21);
			this.cbKeywordFormat.TabIndex = 2;
			this.label2.Location = new Point(3, 66);
			this.label2.Name = "label2";
			
			this.label2.Size = new Size(164, 17);
			this.label2.TabIndex = 7;
			this.label2.Text = "Keywords Format:";
			this.label2.UseCompatibleTextRendering = true;
			this.label3.Location = new Point(217, 9);
			this.label3.Name = "label3";
			
			this.label3.Size = new Size(221, 18);
			this.label3.TabIndex = 22;
			this.label4.Location = new Point(247, 35);
			this.label4.Name = "label4";
			
			this.label4.Size = new Size(177, 18);
			this.label4.TabIndex = 23;
			this.label5.Location = new Point(3, 87);
			this.label5.Name = "label5";
			
			this.label5.Size = new Size(348, 28);
			this.label5.TabIndex = 24;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbKeywordFormat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtMaxColumnWidth);
			this.Controls.Add(this.chkLimitColumnWidth);
			this.Name = "UserFormatOptions";
			this.Size = new Size(450, 143);
			((ISupportInitialize)(this.edtMaxColumnWidth)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
