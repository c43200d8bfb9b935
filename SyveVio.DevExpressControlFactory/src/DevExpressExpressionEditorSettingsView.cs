using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The expression editor's settings dialog in DevExpress style: the same settings as the
	/// default settings view, read into the editors when shown and back when closed.
	/// </summary>
	internal class DevExpressExpressionEditorSettingsView : XtraForm, IExpressionEditorSettingsView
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

		private readonly CheckEdit cbShowLeftPane;
		private readonly CheckEdit cbAlwaysShowScrollBars;
		private readonly CheckEdit cbAutoIndent;
		private readonly CheckEdit cbAutoInsertPairs;
		private readonly CheckEdit cbCloseOnEscape;
		private readonly CheckEdit cbCodeCompletion;
		private readonly CheckEdit cbWordWrap;
		private readonly ComboBoxEdit cbAutocompletedKeywordsCasing;
		private readonly ComboBoxEdit cbHighlightMatchingParentheses;
		private readonly SimpleButton btnTextEditorFont;
		private readonly TextEdit txtTabSize;
		private readonly ErrorProvider errorProvider = new ErrorProvider();
		private Font chosenFont;
		/// <summary>
		/// Y coordinate of the next row. Each Add* call, and the font and tab size rows, advance
		/// it, so the order of the calls in the constructor is the order on screen. A check row
		/// takes 23 pixels, a combo row 27 and the font row 29.
		/// </summary>
		private int top = 12;

		public DevExpressExpressionEditorSettingsView()
		{
			SuspendLayout();
			Text = Helpers.Localizer.GetString("ExpressionEditorSettings", "Expression Editor Settings");
			ClientSize = new Size(434, 340);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			cbShowLeftPane = AddCheck("ShowLeftPane", "Show &left pane");
			cbAlwaysShowScrollBars = AddCheck("AlwaysShowScrollBars", "Always show scroll bars");
			cbAutoIndent = AddCheck("AutoIndent", "Auto indent");
			cbAutoInsertPairs = AddCheck("AutoInsertPairs", "Auto insert paired symbols");
			cbCloseOnEscape = AddCheck("CloseOnEscape", "Close expression editor on Escape key press");
			cbCodeCompletion = AddCheck("CodeCompletion", "Code Completion");
			cbWordWrap = AddCheck("WordWrap", "Word wrap");
			// Item order sets the stored number. SelectedIndex 0, 1 and 2 are read from and
			// written to the int property, so reordering the items changes the meaning of saved
			// values. The same holds for the parenthesis combo below.
			cbAutocompletedKeywordsCasing = AddCombo("AutocompletedKeywordsCasing", "&Autocompleted keywords casing:",
				Helpers.Localizer.GetString("LowerCase", "Lower case"), Helpers.Localizer.GetString("UpperCase", "UPPER CASE"), Helpers.Localizer.GetString("SourceCase", "sOURCE cASE"));
			cbHighlightMatchingParentheses = AddCombo("HighlightMatchingParentheses", "Highlight &matching parenthesis:",
				Helpers.Localizer.GetString("no", "No"), Helpers.Localizer.GetString("Simple", "Simple"), Helpers.Localizer.GetString("Colored", "Colored"));

			AddLabel("TextEditorFont", "&Text editor font:");
			btnTextEditorFont = new SimpleButton { Location = new Point(186, top), Size = new Size(236, 23) };
			btnTextEditorFont.Click += OnFontClick;
			Controls.Add(btnTextEditorFont);
			top += 29;

			AddLabel("TabSize", "&Tab size:");
			txtTabSize = new TextEdit { Location = new Point(186, top), Size = new Size(40, 20) };
			txtTabSize.Validating += OnTabSizeValidating;
			Controls.Add(txtTabSize);

			var okButton = new SimpleButton { Text = Helpers.Localizer.GetString("OK", "&OK"), DialogResult = DialogResult.OK, Location = new Point(266, 305), Size = new Size(75, 23) };
			// CausesValidation is off so that Cancel and Escape still close the dialog while the
			// tab size field holds an invalid value.
			var cancelButton = new SimpleButton { Text = Helpers.Localizer.GetString("Cancel", "Cancel"), DialogResult = DialogResult.Cancel, CausesValidation = false, Location = new Point(347, 305), Size = new Size(75, 23) };
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ResumeLayout(false);
		}

		private CheckEdit AddCheck(string name, string caption)
		{
			var check = new CheckEdit { Location = new Point(12, top), Size = new Size(410, 19) };
			check.Properties.Caption = Helpers.Localizer.GetString(name, caption);
			Controls.Add(check);
			top += 23;
			return check;
		}

		private void AddLabel(string name, string caption)
		{
			Controls.Add(new LabelControl { Text = Helpers.Localizer.GetString(name, caption), Location = new Point(12, top + 3) });
		}

		private ComboBoxEdit AddCombo(string name, string caption, params object[] items)
		{
			AddLabel(name, caption);
			var combo = new ComboBoxEdit { Location = new Point(186, top), Size = new Size(236, 20) };
			combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			combo.Properties.Items.AddRange(items);
			Controls.Add(combo);
			top += 27;
			return combo;
		}

		private void ShowFont()
		{
			// With no font chosen, the button uses the form's own font and shows no text.
			btnTextEditorFont.Font = chosenFont ?? Font;
			btnTextEditorFont.Text = chosenFont == null ? "" : chosenFont.Name + ", " + chosenFont.SizeInPoints.ToString(CultureInfo.CurrentCulture);
		}

		private void OnFontClick(object sender, EventArgs e)
		{
			// The dialog opens on the chosen font, or on the form font when none has been picked
			// yet.
			using (var dialog = new FontDialog { Font = chosenFont ?? Font })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					chosenFont = dialog.Font;
					ShowFont();
				}
			}
		}

		private void OnTabSizeValidating(object sender, CancelEventArgs e)
		{
			int tabSize;
			// The accepted range is 1 to 25. Setting e.Cancel keeps focus in the field until the
			// value is corrected.
			if (!int.TryParse(txtTabSize.Text, out tabSize) || tabSize < 1 || tabSize > 25)
			{
				errorProvider.SetError(txtTabSize, Helpers.Localizer.GetString("TabSizeInvalid", "Please, provide a valid tab size value (from 1 to 25)"));
				e.Cancel = true;
			}
			else
			{
				// An empty string removes the error icon next to the field.
				errorProvider.SetError(txtTabSize, "");
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			cbShowLeftPane.Checked = ShowLeftPane;
			// TextEditorFont may be null. ShowFont and the font dialog then fall back to the form
			// font.
			chosenFont = TextEditorFont;
			ShowFont();
			cbAutoIndent.Checked = AutoIndent;
			txtTabSize.Text = TabSize.ToString(CultureInfo.InvariantCulture);
			cbHighlightMatchingParentheses.SelectedIndex = HighlightMatchingParentheses;
			cbAutoInsertPairs.Checked = AutoInsertPairs;
			cbCloseOnEscape.Checked = CloseOnEscape;
			cbAutocompletedKeywordsCasing.SelectedIndex = AutocompletedKeywordsCasing;
			cbCodeCompletion.Checked = CodeCompletion;
			cbAlwaysShowScrollBars.Checked = AlwaysShowScrollBars;
			cbWordWrap.Checked = WordWrap;
			base.OnLoad(e);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			ShowLeftPane = cbShowLeftPane.Checked;
			// Values are copied back on every close, Cancel included. Callers use DialogResult to
			// decide whether to keep them.
			TextEditorFont = chosenFont;
			AutoIndent = cbAutoIndent.Checked;
			int tabSize;
			// A value that does not parse leaves TabSize as it was. The range is enforced only by
			// OnTabSizeValidating.
			if (int.TryParse(txtTabSize.Text, out tabSize))
			{
				TabSize = tabSize;
			}
			HighlightMatchingParentheses = cbHighlightMatchingParentheses.SelectedIndex;
			AutoInsertPairs = cbAutoInsertPairs.Checked;
			CloseOnEscape = cbCloseOnEscape.Checked;
			AutocompletedKeywordsCasing = cbAutocompletedKeywordsCasing.SelectedIndex;
			CodeCompletion = cbCodeCompletion.Checked;
			AlwaysShowScrollBars = cbAlwaysShowScrollBars.Checked;
			WordWrap = cbWordWrap.Checked;
			base.OnClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			// errorProvider is not held in a components container, so the form disposes it here.
			if (disposing)
				errorProvider.Dispose();
			base.Dispose(disposing);
		}
	}
}
