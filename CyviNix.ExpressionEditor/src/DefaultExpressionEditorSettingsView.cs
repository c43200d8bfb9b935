/*
 * A modal settings dialog for an expression editor. The caller sets the public properties, shows
 * the form through the interface's ShowDialog, then reads the properties back. OnLoad copies each
 * property into its control, and OnClosing copies every control back into its property on any
 * close, whatever the DialogResult. The two combo boxes map to integer properties by item index,
 * and the tab size box is range-checked when focus leaves it.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

#endregion

internal class DefaultExpressionEditorSettingsView : Form, IExpressionEditorSettingsView
{
	public bool ShowLeftPane { get; set; }
	public Font TextEditorFont { get; set; }
	public bool AutoIndent { get; set; }
	public int TabSize { get; set; }
	public int HighlightMatchingParentheses { get; set; }
	public bool AutoInsertPairs { get; set; }
	public bool CloseOnEscape { get; set; }
	public int AutocompletedKeywordsCasing { get; set; }
	public bool CodeCompletion { get; set; }
	public bool AlwaysShowScrollBars { get; set; }
	public bool WordWrap { get; set; }

	public DefaultExpressionEditorSettingsView()
	{
		InitializeComponent();
		Helpers.Localizer.LocalizeForm(this);

		// Designer items are replaced with localized text. The add order must stay fixed because
		// SelectedIndex is stored as AutocompletedKeywordsCasing: 0 is lower, 1 is upper and 2 is
		// source case.
		cbAutocompletedKeywordsCasing.Items.Clear();
		cbAutocompletedKeywordsCasing.Items.Add(Helpers.Localizer.GetString("LowerCase", "Lower case"));
		cbAutocompletedKeywordsCasing.Items.Add(Helpers.Localizer.GetString("UpperCase", "UPPER CASE"));
		cbAutocompletedKeywordsCasing.Items.Add(Helpers.Localizer.GetString("SourceCase", "sOURCE cASE"));

		// As above, HighlightMatchingParentheses is the item index: 0 is No, 1 is Simple and 2 is
		// Colored.
		cbHighlightMatchingParenthesises.Items.Clear();
		cbHighlightMatchingParenthesises.Items.Add(Helpers.Localizer.GetString("no", "No"));
		cbHighlightMatchingParenthesises.Items.Add(Helpers.Localizer.GetString("Simple", "Simple"));
		cbHighlightMatchingParenthesises.Items.Add(Helpers.Localizer.GetString("Colored", "Colored"));
	}

	protected override void OnLoad(EventArgs e)
	{
		cbShowLeftPane.Checked = ShowLeftPane;
		txtTextEditorFont.Font = TextEditorFont;
		cbAutoIndent.Checked = AutoIndent;
		// Invariant formatting keeps the number free of culture-specific digits or separators.
		txtTabSize.Text = TabSize.ToString(CultureInfo.InvariantCulture);
		// ComboBox rejects an index outside -1 to 2 with ArgumentOutOfRangeException, so the
		// property must already hold a valid index.
		cbHighlightMatchingParenthesises.SelectedIndex = HighlightMatchingParentheses;
		cbAutoInsertPairs.Checked = AutoInsertPairs;
		cbCloseOnEscape.Checked = CloseOnEscape;
		cbAutocompletedKeywordsCasing.SelectedIndex = AutocompletedKeywordsCasing;
		cbCodeCompletion.Checked = CodeCompletion;
		cbAlwaysShowScrollBars.Checked = AlwaysShowScrollBars;
		cbWordWrap.Checked = WordWrap;

		base.OnLoad(e);
	}

	private void cbTabSize_Validating(object sender, CancelEventArgs e)
	{
		int tabSize;
		// Non-numeric text fails, and so do 0 or 26. For example, "4" passes and "30" fails.
		// Setting Cancel keeps focus in the box until it is corrected.
		if (!int.TryParse(txtTabSize.Text, out tabSize) || tabSize < 1 || tabSize > 25)
		{
			errorProvider.SetError(txtTabSize, "Please, provide a valid tab size value (from 1 to 25)");
			e.Cancel = true;
		}
		else
		{
			// An empty message removes the error icon left by an earlier failure.
			errorProvider.SetError(txtTabSize, "");
		}
	}

	protected override void OnClosing(CancelEventArgs e)
	{
		ShowLeftPane = cbShowLeftPane.Checked;
		TextEditorFont = txtTextEditorFont.Font;
		AutoIndent = cbAutoIndent.Checked;
		int tabSize;
		// Only a successful parse is checked here. Text that is not an integer leaves TabSize
		// unchanged, and the range is enforced only by the Validating handler, which btCancel
		// skips.
		if (int.TryParse(txtTabSize.Text, out tabSize))
		{
			TabSize = tabSize;
		}
		HighlightMatchingParentheses = cbHighlightMatchingParenthesises.SelectedIndex;
		AutoInsertPairs = cbAutoInsertPairs.Checked;
		CloseOnEscape = cbCloseOnEscape.Checked;
		AutocompletedKeywordsCasing = cbAutocompletedKeywordsCasing.SelectedIndex;
		CodeCompletion = cbCodeCompletion.Checked;
		AlwaysShowScrollBars = cbAlwaysShowScrollBars.Checked;
		WordWrap = cbWordWrap.Checked;

		base.OnClosing(e);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Designer
	private void InitializeComponent()
	{
	    this.components = new System.ComponentModel.Container();
	    this.OKButton = new System.Windows.Forms.Button();
	    this.btCancel = new System.Windows.Forms.Button();
	    this.cbShowLeftPane = new System.Windows.Forms.CheckBox();
	    this.lbTextEditorFont = new System.Windows.Forms.Label();
	    this.cbAutoIndent = new System.Windows.Forms.CheckBox();
	    this.txtTabSize = new System.Windows.Forms.TextBox();
	    this.lbTabSize = new System.Windows.Forms.Label();
	    this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
	    this.panel1 = new System.Windows.Forms.Panel();
	    this.cbHighlightMatchingParenthesises = new System.Windows.Forms.ComboBox();
	    this.lbHighlightMatchingParenthesises = new System.Windows.Forms.Label();
	    this.txtTextEditorFont = new FontPicker();
	    this.cbAutoInsertPairs = new System.Windows.Forms.CheckBox();
	    this.cbCloseOnEscape = new System.Windows.Forms.CheckBox();
	    this.cbAutocompletedKeywordsCasing = new System.Windows.Forms.ComboBox();
	    this.lbAutocompletedKeywordsCasing = new System.Windows.Forms.Label();
	    this.cbCodeCompletion = new System.Windows.Forms.CheckBox();
	    this.cbAlwaysShowScrollBars = new System.Windows.Forms.CheckBox();
	    this.cbWordWrap = new System.Windows.Forms.CheckBox();
	    ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
	    this.panel1.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // OKButton
	    // 
	    this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	    this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
	    this.OKButton.Location = new System.Drawing.Point(266, 12);
	    this.OKButton.Name = "OKButton";
	    this.OKButton.Size = new System.Drawing.Size(75, 23);
	    this.OKButton.TabIndex = 0;
	    this.OKButton.Text = "&OK";
	    this.OKButton.UseVisualStyleBackColor = true;
	    // 
	    // btCancel
	    // 
	    this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	    this.btCancel.CausesValidation = false;
	    this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	    this.btCancel.Location = new System.Drawing.Point(347, 12);
	    this.btCancel.Name = "btCancel";
	    this.btCancel.Size = new System.Drawing.Size(75, 23);
	    this.btCancel.TabIndex = 1;
	    this.btCancel.Text = "Cancel";
	    this.btCancel.UseVisualStyleBackColor = true;
	    // 
	    // checkBoxLeftPane
	    // 
	    this.cbShowLeftPane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbShowLeftPane.Location = new System.Drawing.Point(12, 14);
	    this.cbShowLeftPane.Name = "checkBoxLeftPane";
	    this.cbShowLeftPane.Size = new System.Drawing.Size(410, 17);
	    this.cbShowLeftPane.TabIndex = 0;
	    this.cbShowLeftPane.Text = "Show &left pane";
	    this.cbShowLeftPane.UseVisualStyleBackColor = true;
	    // 
	    // lbTextEditorFont
	    // 
	    this.lbTextEditorFont.Location = new System.Drawing.Point(12, 231);
	    this.lbTextEditorFont.Name = "lbTextEditorFont";
	    this.lbTextEditorFont.Size = new System.Drawing.Size(168, 23);
	    this.lbTextEditorFont.TabIndex = 6;
	    this.lbTextEditorFont.Text = "&Text editor font:";
	    this.lbTextEditorFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	    // 
	    // checkBoxAutoIndent
	    // 
	    this.cbAutoIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbAutoIndent.Location = new System.Drawing.Point(12, 60);
	    this.cbAutoIndent.Name = "checkBoxAutoIndent";
	    this.cbAutoIndent.Size = new System.Drawing.Size(410, 17);
	    this.cbAutoIndent.TabIndex = 2;
	    this.cbAutoIndent.Text = "Auto indent";
	    this.cbAutoIndent.UseVisualStyleBackColor = true;
	    // 
	    // textBoxTabSize
	    // 
	    this.txtTabSize.Location = new System.Drawing.Point(186, 260);
	    this.txtTabSize.Name = "textBoxTabSize";
	    this.txtTabSize.Size = new System.Drawing.Size(29, 20);
	    this.txtTabSize.TabIndex = 3;
	    this.txtTabSize.Validating += new System.ComponentModel.CancelEventHandler(this.cbTabSize_Validating);
	    // 
	    // labelTabSize
	    // 
	    this.lbTabSize.Location = new System.Drawing.Point(12, 263);
	    this.lbTabSize.Name = "labelTabSize";
	    this.lbTabSize.Size = new System.Drawing.Size(168, 17);
	    this.lbTabSize.TabIndex = 10;
	    this.lbTabSize.Text = "&Tab size:";
	    // 
	    // errorProvider
	    // 
	    this.errorProvider.ContainerControl = this;
	    // 
	    // panel1
	    // 
	    this.panel1.BackColor = System.Drawing.Color.White;
	    this.panel1.Controls.Add(this.btCancel);
	    this.panel1.Controls.Add(this.OKButton);
	    this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
	    this.panel1.Location = new System.Drawing.Point(0, 293);
	    this.panel1.Name = "panel1";
	    this.panel1.Size = new System.Drawing.Size(434, 47);
	    this.panel1.TabIndex = 11;
	    // 
	    // comboBoxHighlightMatchingParenthesises
	    // 
	    this.cbHighlightMatchingParenthesises.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbHighlightMatchingParenthesises.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	    this.cbHighlightMatchingParenthesises.FormattingEnabled = true;
	    this.cbHighlightMatchingParenthesises.Items.AddRange(new object[] {
        "No",
        "Simple",
        "Colored"});
	    this.cbHighlightMatchingParenthesises.Location = new System.Drawing.Point(186, 204);
	    this.cbHighlightMatchingParenthesises.Name = "comboBoxHighlightMatchingParenthesises";
	    this.cbHighlightMatchingParenthesises.Size = new System.Drawing.Size(236, 21);
	    this.cbHighlightMatchingParenthesises.TabIndex = 4;
	    // 
	    // labelHighlightMatchingParenthesises
	    // 
	    this.lbHighlightMatchingParenthesises.Location = new System.Drawing.Point(12, 207);
	    this.lbHighlightMatchingParenthesises.Name = "labelHighlightMatchingParenthesises";
	    this.lbHighlightMatchingParenthesises.Size = new System.Drawing.Size(168, 18);
	    this.lbHighlightMatchingParenthesises.TabIndex = 13;
	    this.lbHighlightMatchingParenthesises.Text = "Highlight &matching parenthesis:";
	    // 
	    // textBoxTextEditorFont
	    // 
	    this.txtTextEditorFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.txtTextEditorFont.BackColor = System.Drawing.Color.White;
	    this.txtTextEditorFont.FrameStyle = ItemMode.Flat;
	    this.txtTextEditorFont.Cursor = System.Windows.Forms.Cursors.Hand;
	    this.txtTextEditorFont.Location = new System.Drawing.Point(186, 231);
	    this.txtTextEditorFont.Name = "textBoxTextEditorFont";
	    this.txtTextEditorFont.Size = new System.Drawing.Size(236, 23);
	    this.txtTextEditorFont.TabIndex = 1;
	    // 
	    // checkBoxAutoInsertPairs
	    // 
	    this.cbAutoInsertPairs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbAutoInsertPairs.Location = new System.Drawing.Point(12, 83);
	    this.cbAutoInsertPairs.Name = "checkBoxAutoInsertPairs";
	    this.cbAutoInsertPairs.Size = new System.Drawing.Size(410, 17);
	    this.cbAutoInsertPairs.TabIndex = 14;
	    this.cbAutoInsertPairs.Text = "Auto insert paired symbols";
	    this.cbAutoInsertPairs.UseVisualStyleBackColor = true;
	    // 
	    // checkBoxCloseOnEscape
	    // 
	    this.cbCloseOnEscape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbCloseOnEscape.Location = new System.Drawing.Point(12, 106);
	    this.cbCloseOnEscape.Name = "checkBoxCloseOnEscape";
	    this.cbCloseOnEscape.Size = new System.Drawing.Size(410, 17);
	    this.cbCloseOnEscape.TabIndex = 15;
	    this.cbCloseOnEscape.Text = "Close expression editor on Escape key press";
	    this.cbCloseOnEscape.UseVisualStyleBackColor = true;
	    // 
	    // comboBoxAutocompletedKeywordsCasing
	    // 
	    this.cbAutocompletedKeywordsCasing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbAutocompletedKeywordsCasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	    this.cbAutocompletedKeywordsCasing.FormattingEnabled = true;
	    this.cbAutocompletedKeywordsCasing.Items.AddRange(new object[] {
        "Lower case",
        "UPPER CASE",
        "sOURCE cASE"});
	    this.cbAutocompletedKeywordsCasing.Location = new System.Drawing.Point(186, 177);
	    this.cbAutocompletedKeywordsCasing.Name = "comboBoxAutocompletedKeywordsCasing";
	    this.cbAutocompletedKeywordsCasing.Size = new System.Drawing.Size(236, 21);
	    this.cbAutocompletedKeywordsCasing.TabIndex = 16;
	    // 
	    // labelAutocompletedKeywordsCasing
	    // 
	    this.lbAutocompletedKeywordsCasing.Location = new System.Drawing.Point(12, 180);
	    this.lbAutocompletedKeywordsCasing.Name = "labelAutocompletedKeywordsCasing";
	    this.lbAutocompletedKeywordsCasing.Size = new System.Drawing.Size(168, 18);
	    this.lbAutocompletedKeywordsCasing.TabIndex = 17;
	    this.lbAutocompletedKeywordsCasing.Text = "&Autocompleted keywords casing:";
	    // 
	    // checkBoxCodeCompletion
	    // 
	    this.cbCodeCompletion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbCodeCompletion.Location = new System.Drawing.Point(12, 129);
	    this.cbCodeCompletion.Name = "checkBoxCodeCompletion";
	    this.cbCodeCompletion.Size = new System.Drawing.Size(410, 17);
	    this.cbCodeCompletion.TabIndex = 18;
	    this.cbCodeCompletion.Text = "Code Completion";
	    this.cbCodeCompletion.UseVisualStyleBackColor = true;
	    // 
	    // checkBoxAlwaysShowScrollBars
	    // 
	    this.cbAlwaysShowScrollBars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbAlwaysShowScrollBars.Location = new System.Drawing.Point(12, 37);
	    this.cbAlwaysShowScrollBars.Name = "checkBoxAlwaysShowScrollBars";
	    this.cbAlwaysShowScrollBars.Size = new System.Drawing.Size(410, 17);
	    this.cbAlwaysShowScrollBars.TabIndex = 19;
	    this.cbAlwaysShowScrollBars.Text = "Always show scroll bars";
	    this.cbAlwaysShowScrollBars.UseVisualStyleBackColor = true;
	    // 
	    // checkBoxWordWrap
	    // 
	    this.cbWordWrap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	    this.cbWordWrap.Location = new System.Drawing.Point(12, 152);
	    this.cbWordWrap.Name = "checkBoxWordWrap";
	    this.cbWordWrap.Size = new System.Drawing.Size(410, 17);
	    this.cbWordWrap.TabIndex = 20;
	    this.cbWordWrap.Text = "Word wrap";
	    this.cbWordWrap.UseVisualStyleBackColor = true;
	    // 
	    // ExpressionEditorSettingsForm
	    // 
	    this.AcceptButton = this.OKButton;
	    this.AccessibleName = "Expression Editor Settings";
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.CancelButton = this.btCancel;
	    this.ClientSize = new System.Drawing.Size(434, 340);
	    this.Controls.Add(this.cbWordWrap);
	    this.Controls.Add(this.cbAlwaysShowScrollBars);
	    this.Controls.Add(this.cbCodeCompletion);
	    this.Controls.Add(this.lbAutocompletedKeywordsCasing);
	    this.Controls.Add(this.cbAutocompletedKeywordsCasing);
	    this.Controls.Add(this.cbCloseOnEscape);
	    this.Controls.Add(this.cbAutoInsertPairs);
	    this.Controls.Add(this.lbHighlightMatchingParenthesises);
	    this.Controls.Add(this.cbHighlightMatchingParenthesises);
	    this.Controls.Add(this.panel1);
	    this.Controls.Add(this.lbTabSize);
	    this.Controls.Add(this.txtTabSize);
	    this.Controls.Add(this.cbAutoIndent);
	    this.Controls.Add(this.txtTextEditorFont);
	    this.Controls.Add(this.lbTextEditorFont);
	    this.Controls.Add(this.cbShowLeftPane);
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = "ExpressionEditorSettingsForm";
	    this.ShowIcon = false;
	    this.ShowInTaskbar = false;
	    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
	    this.Text = "Expression Editor Settings";
	    ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
	    this.panel1.ResumeLayout(false);
	    this.ResumeLayout(false);
	    this.PerformLayout();

	}
	#endregion

	private IContainer components;
	private Button OKButton;
	private Button btCancel;
	private CheckBox cbShowLeftPane;
	private Label lbTextEditorFont;
	private CheckBox cbAutoIndent;
	private TextBox txtTabSize;
	private Label lbTabSize;
	private ErrorProvider errorProvider;
	private Panel panel1;
	private Label lbHighlightMatchingParenthesises;
	private ComboBox cbHighlightMatchingParenthesises;
	private FontPicker txtTextEditorFont;
	private CheckBox cbAutoInsertPairs;
	private CheckBox cbCloseOnEscape;
	private Label lbAutocompletedKeywordsCasing;
	private ComboBox cbAutocompletedKeywordsCasing;
	private CheckBox cbCodeCompletion;
	private CheckBox cbAlwaysShowScrollBars;
	private CheckBox cbWordWrap;
	#endregion

	#region IExpressionEditorSettingsView Implementation
	/// <summary>
	/// Explicit interface member that forwards to Form.ShowDialog, so callers holding the interface
	/// get the modal result.
	/// </summary>
	DialogResult IExpressionEditorSettingsView.ShowDialog()
	{
		return ShowDialog();
	}
	#endregion
}
