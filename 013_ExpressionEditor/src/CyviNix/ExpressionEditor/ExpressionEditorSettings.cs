/*
 * Options dialog for the expression editor. The constructor copies each current setting from an
 * ExpressionEditor into a control, and the read-only properties read the values back from those
 * controls. Both combo boxes map SelectedIndex to an enum by position, so their item order must
 * match the enums' numeric values. Tab size must be a whole number from 1 to 25, enforced while
 * the text box is validating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.ExpressionEditor
{
	internal class ExpressionEditorSettings : Form
	{
		public bool LeftPaneVisible
		{
			get { return this.chkLeftPaneVisible.Checked; }
		}

		public Font TextEditorFont
		{
			get { return this.txtTextEditorFont.Font; }
		}

		public bool AutoIndent
		{
			get { return this.chkAutoIndent.Checked; }
		}

		public int TabSize
		{
			// Parses the box text; only TabSize_Validating restricts it to 1..25.
			get { return Convert.ToInt32(this.txtTabSize.Text); }
		}

		public ParenthesesHighlighting HighlightMatchingParentheses
		{
			// Index 0, 1, 2 are the items Never, Immediately, AfterSelection, cast straight to the
			// enum.
			get { return (ParenthesesHighlighting) this.cbHighlightMatchingParentheses.SelectedIndex; }
		}

		public bool AutoInsertPairs
		{
			get { return this.chkAutoInsertPairs.Checked; }
		}		

		public bool CloseOnEscape
		{
			get { return this.chkCloseOnEscape.Checked; }
		}

		public AutocompletedKeywordsCasing AutocompletedKeywordsCasing
		{
			// Items Unchanged, Upper, Lower map to enum values 0, 1, 2.
			get { return (AutocompletedKeywordsCasing) this.cmbAutocompletedKeywordsCasing.SelectedIndex; }
		}

		public ExpressionEditorSettings(ExpressionEditor expressionEditor)
		{
			this.InitializeComponent();

			this.chkLeftPaneVisible.Checked = expressionEditor.LeftPaneVisible;
			// Setting Font makes CustomFontControl display the font's name and size.
			this.txtTextEditorFont.Font = expressionEditor.TextEditorFont;
			this.chkAutoIndent.Checked = expressionEditor.AutoIndent;
			this.txtTabSize.Text = expressionEditor.TabSize.ToString();
			// The enum value is used as an index, so it must lie within the three items.
			this.cbHighlightMatchingParentheses.SelectedIndex = (int) expressionEditor.HighlightMatchingParentheses;
			this.chkAutoInsertPairs.Checked = expressionEditor.AutoInsertPairs;
			this.chkCloseOnEscape.Checked = expressionEditor.CloseOnEscape;
			this.cmbAutocompletedKeywordsCasing.SelectedIndex = (int) expressionEditor.AutocompletedKeywordsCasing;
		}

		private void TabSize_Validating(object sender, CancelEventArgs e)
		{
			// Validate TabSize
			int tabSize;
			// "abc", "0" or "26" fail and cancel validation, which keeps focus in the box; "4"
			// passes and clears the error.
			if (!Int32.TryParse(this.txtTabSize.Text, out tabSize) || (tabSize < 1 || tabSize > 25))
			{
				this.errorProvider.SetError(this.txtTabSize, Res.GetString("TabSizeErrorMessage"));
				e.Cancel = true;
			}
			else
			{
				this.errorProvider.SetError(this.txtTabSize, "");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns errorProvider, so it is released here.
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		#region Windows Form Designer generated code

		/// <summary>
		/// btnCancel has CausesValidation false, so Cancel closes the form even with an invalid tab
		/// size; OK and Cancel close through their DialogResult values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.chkLeftPaneVisible = new CheckBox();
			this.lblTextEditorFont = new Label();
			this.chkAutoIndent = new CheckBox();
			this.txtTabSize = new TextBox();
			this.Label1 = new Label();
			this.errorProvider = new ErrorProvider(this.components);
			this.Panel1 = new Panel();
			this.cbHighlightMatchingParentheses = new ComboBox();
			this.lblHighlightMatchingParentheses = new Label();
			this.txtTextEditorFont = new CustomFontControl();
			this.chkAutoInsertPairs = new CheckBox();
			this.chkCloseOnEscape = new CheckBox();
			this.cmbAutocompletedKeywordsCasing = new ComboBox();
			this.lblAutocompletedKeywordsCasing = new Label();
			((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
			this.Panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(329, 12);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = Res.GetString("CancelCutCommand");
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(248, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = Res.GetString("OK");
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// chkLeftPaneVisible
			// 
			this.chkLeftPaneVisible.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.chkLeftPaneVisible.Location = new System.Drawing.Point(12, 14);
			this.chkLeftPaneVisible.Name = "chkLeftPaneVisible";
			this.chkLeftPaneVisible.Size = new System.Drawing.Size(392, 17);
			this.chkLeftPaneVisible.TabIndex = 0;
			this.chkLeftPaneVisible.Text = Res.GetString("UseLeftPane");
			this.chkLeftPaneVisible.UseVisualStyleBackColor = true;
			// 
			// lblTextEditorFont
			// 
			this.lblTextEditorFont.Location = new System.Drawing.Point(12, 164);
			this.lblTextEditorFont.Name = "lblTextEditorFont";
			this.lblTextEditorFont.Size = new System.Drawing.Size(168, 23);
			this.lblTextEditorFont.TabIndex = 6;
			this.lblTextEditorFont.Text = Res.GetString("TextEditorFont");
			this.lblTextEditorFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkAutoIndent
			// 
			this.chkAutoIndent.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.chkAutoIndent.Location = new System.Drawing.Point(12, 37);
			this.chkAutoIndent.Name = "chkAutoIndent";
			this.chkAutoIndent.Size = new System.Drawing.Size(392, 17);
			this.chkAutoIndent.TabIndex = 2;
			this.chkAutoIndent.Text = Res.GetString("UseAutoIndent");
			this.chkAutoIndent.UseVisualStyleBackColor = true;
			// 
			// txtTabSize
			// 
			this.txtTabSize.Location = new System.Drawing.Point(186, 193);
			this.txtTabSize.Name = "txtTabSize";
			this.txtTabSize.Size = new System.Drawing.Size(29, 20);
			this.txtTabSize.TabIndex = 3;
			this.txtTabSize.Validating += new CancelEventHandler(this.TabSize_Validating);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(12, 196);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(168, 17);
			this.Label1.TabIndex = 10;
			this.Label1.Text = Res.GetString("TabSizeLabelCaption");
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// Panel1
			// 
			this.Panel1.BackColor = System.Drawing.Color.White;
			this.Panel1.Controls.Add(this.btnCancel);
			this.Panel1.Controls.Add(this.btnOK);
			this.Panel1.Dock = DockStyle.Bottom;
			this.Panel1.Location = new System.Drawing.Point(0, 230);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(416, 47);
			this.Panel1.TabIndex = 11;
			// 
			// cbHighlightMatchingParentheses
			// 
			this.cbHighlightMatchingParentheses.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.cbHighlightMatchingParentheses.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbHighlightMatchingParentheses.FormattingEnabled = true;
			this.cbHighlightMatchingParentheses.Items.AddRange(new object[] { Res.GetString("Never"), Res.GetString("Immediately"), Res.GetString("AfterSelection") });
			this.cbHighlightMatchingParentheses.Location = new System.Drawing.Point(186, 137);
			this.cbHighlightMatchingParentheses.Name = "cbHighlightMatchingParentheses";
			this.cbHighlightMatchingParentheses.Size = new System.Drawing.Size(218, 21);
			this.cbHighlightMatchingParentheses.TabIndex = 4;
			// 
			// lblHighlightMatchingParentheses
			// 
			this.lblHighlightMatchingParentheses.Location = new System.Drawing.Point(12, 140);
			this.lblHighlightMatchingParentheses.Name = "lblHighlightMatchingParentheses";
			this.lblHighlightMatchingParentheses.Size = new System.Drawing.Size(168, 18);
			this.lblHighlightMatchingParentheses.TabIndex = 13;
			this.lblHighlightMatchingParentheses.Text = Res.GetString("HighlightMatchingParentheses");
			// 
			// txtTextEditorFont
			// 
			this.txtTextEditorFont.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.txtTextEditorFont.BackColor = System.Drawing.Color.White;
			this.txtTextEditorFont.BorderStyle = CustomBorderStyle.Flat;
			this.txtTextEditorFont.Cursor = Cursors.Hand;
			this.txtTextEditorFont.Location = new System.Drawing.Point(186, 164);
			this.txtTextEditorFont.Name = "txtTextEditorFont";
			this.txtTextEditorFont.Size = new System.Drawing.Size(218, 23);
			this.txtTextEditorFont.TabIndex = 1;
			// 
			// chkAutoInsertPairs
			// 
			this.chkAutoInsertPairs.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.chkAutoInsertPairs.Location = new System.Drawing.Point(12, 60);
			this.chkAutoInsertPairs.Name = "chkAutoInsertPairs";
			this.chkAutoInsertPairs.Size = new System.Drawing.Size(392, 17);
			this.chkAutoInsertPairs.TabIndex = 14;
			this.chkAutoInsertPairs.Text = Res.GetString("AutomaticallyInsertClosingParenthesesQuotesAndRightBrackets");
			this.chkAutoInsertPairs.UseVisualStyleBackColor = true;
			// 
			// chkCloseOnEscape
			// 
			this.chkCloseOnEscape.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.chkCloseOnEscape.Location = new System.Drawing.Point(12, 83);
			this.chkCloseOnEscape.Name = "chkCloseOnEscape";
			this.chkCloseOnEscape.Size = new System.Drawing.Size(392, 17);
			this.chkCloseOnEscape.TabIndex = 15;
			this.chkCloseOnEscape.Text = Res.GetString("CloseOnEsc");
			this.chkCloseOnEscape.UseVisualStyleBackColor = true;
			// 
			// cmbAutocompletedKeywordsCasing
			// 
			this.cmbAutocompletedKeywordsCasing.Anchor = ((AnchorStyles.Top
						| (AnchorStyles.Left | AnchorStyles.Right)));
			this.cmbAutocompletedKeywordsCasing.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAutocompletedKeywordsCasing.FormattingEnabled = true;
			this.cmbAutocompletedKeywordsCasing.Items.AddRange(new object[] { Res.GetString("Unchanged"), Res.GetString("Upper"), Res.GetString("Lower") });
			this.cmbAutocompletedKeywordsCasing.Location = new System.Drawing.Point(186, 110);
			this.cmbAutocompletedKeywordsCasing.Name = "cmbAutocompletedKeywordsCasing";
			this.cmbAutocompletedKeywordsCasing.Size = new System.Drawing.Size(218, 21);
			this.cmbAutocompletedKeywordsCasing.TabIndex = 16;
			// 
			// lblAutocompletedKeywordsCasing
			// 
			this.lblAutocompletedKeywordsCasing.Location = new System.Drawing.Point(12, 113);
			this.lblAutocompletedKeywordsCasing.Name = "lblAutocompletedKeywordsCasing";
			this.lblAutocompletedKeywordsCasing.Size = new System.Drawing.Size(168, 18);
			this.lblAutocompletedKeywordsCasing.TabIndex = 17;
			this.lblAutocompletedKeywordsCasing.Text = Res.GetString("AutocompletedKeywordsCasing");
			// 
			// ExpressionEditorSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(416, 277);
			this.Controls.Add(this.lblAutocompletedKeywordsCasing);
			this.Controls.Add(this.cmbAutocompletedKeywordsCasing);
			this.Controls.Add(this.chkCloseOnEscape);
			this.Controls.Add(this.chkAutoInsertPairs);
			this.Controls.Add(this.lblHighlightMatchingParentheses);
			this.Controls.Add(this.cbHighlightMatchingParentheses);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtTabSize);
			this.Controls.Add(this.chkAutoIndent);
			this.Controls.Add(this.txtTextEditorFont);
			this.Controls.Add(this.lblTextEditorFont);
			this.Controls.Add(this.chkLeftPaneVisible);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExpressionEditorSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Res.GetString("Options");
			((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
			this.Panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private Button btnCancel;
		private Button btnOK;
		private CheckBox chkLeftPaneVisible;
		private Label lblTextEditorFont;
		private CustomFontControl txtTextEditorFont;
		private CheckBox chkAutoIndent;
		private TextBox txtTabSize;
		private Label Label1;
		private ErrorProvider errorProvider;
		private Panel Panel1;
		private Label lblHighlightMatchingParentheses;
		private ComboBox cbHighlightMatchingParentheses;
		private IContainer components;
		private CheckBox chkAutoInsertPairs;
		private CheckBox chkCloseOnEscape;
		private ComboBox cmbAutocompletedKeywordsCasing;
		private Label lblAutocompletedKeywordsCasing;
		#endregion
	}
}
