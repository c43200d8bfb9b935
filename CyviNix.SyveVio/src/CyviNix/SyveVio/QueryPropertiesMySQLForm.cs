using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Properties of a MySQL union sub-query: the SELECT options, INTO OUTFILE/DUMPFILE,
	/// GROUP BY ... WITH ROLLUP, LIMIT [offset,] n and the lock mode.
	/// </summary>
	public class QueryPropertiesMySQLForm : CyviNix.SyveVio.BasePropertiesForm
	{
		private MySQLSubQuerySelectExpressionExtender selectExtender;
		private MySQLGroupByListExtender groupByExtender;
		private CheckBox highPriorityCheckBox;
		private CheckBox straightJoinCheckBox;
		private CheckBox smallResultCheckBox;
		private CheckBox bigResultCheckBox;
		private CheckBox bufferResultCheckBox;
		private CheckBox calcFoundRowsCheckBox;
		private CheckBox queryCacheCheckBox;
		private RadioButton sqlCacheRadioButton;
		private RadioButton sqlNoCacheRadioButton;
		private CheckBox withRollupCheckBox;
		private CheckBox intoCheckBox;
		private RadioButton outfileRadioButton;
		private RadioButton dumpfileRadioButton;
		private TextBox fileNameTextBox;
		private CheckBox fieldsTerminatedByCheckBox;
		private TextBox fieldsTerminatedByTextBox;
		private CheckBox fieldsEnclosedByCheckBox;
		private TextBox fieldsEnclosedByTextBox;
		private CheckBox fieldsEnclosedByOptionallyCheckBox;
		private CheckBox fieldsEscapedByCheckBox;
		private TextBox fieldsEscapedByTextBox;
		private CheckBox linesStartingByCheckBox;
		private TextBox linesStartingByTextBox;
		private CheckBox linesTerminatedByCheckBox;
		private TextBox linesTerminatedByTextBox;
		private TabPage intoPage;
		private CheckBox limitCheckBox;
		private TextBox limitTextBox;
		private CheckBox offsetCheckBox;
		private TextBox offsetTextBox;
		private CheckBox lockCheckBox;
		private RadioButton forUpdateRadioButton;
		private RadioButton lockInShareModeRadioButton;

		public QueryPropertiesMySQLForm()
		{
			InitializeComponent();

			Helpers.Localizer.LocalizeForm(this);
		}

		/// <summary>
		/// Creates the control, sizes it and parents it in one step. Width is fixed at 170 and can
		/// be overridden by the caller.
		/// </summary>
		private static CheckBox AddCheckBox(Control parent, string text, int x, int y)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.Text = text;
			checkBox.SetBounds(x, y, 170, 22);
			parent.Controls.Add(checkBox);
			return checkBox;
		}

		private static RadioButton AddRadioButton(Control parent, string text, int x, int y)
		{
			RadioButton radioButton = new RadioButton();
			radioButton.Text = text;
			radioButton.SetBounds(x, y, 150, 22);
			parent.Controls.Add(radioButton);
			return radioButton;
		}

		private static TextBox AddTextBox(Control parent, int x, int y, int width)
		{
			TextBox textBox = new TextBox();
			textBox.SetBounds(x, y, width, 20);
			parent.Controls.Add(textBox);
			return textBox;
		}

		private void InitializeComponent()
		{
			TabControl tabControl = new TabControl();
			TabPage optionsPage = new TabPage("Options");
			intoPage = new TabPage("Into");
			TabPage limitPage = new TabPage("Limit");
			Panel cachePanel = new Panel();
			Panel intoKindPanel = new Panel();
			Panel lockPanel = new Panel();
			Button okButton = new Button();
			Button cancelButton = new Button();

			SuspendLayout();

			highPriorityCheckBox = AddCheckBox(optionsPage, "HIGH_PRIORITY", 8, 8);
			straightJoinCheckBox = AddCheckBox(optionsPage, "STRAIGHT_JOIN", 8, 32);
			smallResultCheckBox = AddCheckBox(optionsPage, "SQL_SMALL_RESULT", 8, 56);
			bigResultCheckBox = AddCheckBox(optionsPage, "SQL_BIG_RESULT", 8, 80);
			bufferResultCheckBox = AddCheckBox(optionsPage, "SQL_BUFFER_RESULT", 8, 104);
			calcFoundRowsCheckBox = AddCheckBox(optionsPage, "SQL_CALC_FOUND_ROWS", 8, 128);
			queryCacheCheckBox = AddCheckBox(optionsPage, "Query cache", 190, 8);
			cachePanel.SetBounds(200, 32, 160, 50);
			optionsPage.Controls.Add(cachePanel);
			sqlCacheRadioButton = AddRadioButton(cachePanel, "SQL_CACHE", 0, 0);
			sqlNoCacheRadioButton = AddRadioButton(cachePanel, "SQL_NO_CACHE", 0, 24);
			withRollupCheckBox = AddCheckBox(optionsPage, "GROUP BY ... WITH ROLLUP", 190, 104);

			intoCheckBox = AddCheckBox(intoPage, "Into file", 8, 8);
			intoKindPanel.SetBounds(190, 8, 160, 24);
			intoPage.Controls.Add(intoKindPanel);
			outfileRadioButton = AddRadioButton(intoKindPanel, "OUTFILE", 0, 0);
			outfileRadioButton.Width = 80;
			dumpfileRadioButton = AddRadioButton(intoKindPanel, "DUMPFILE", 80, 0);
			dumpfileRadioButton.Width = 80;
			fileNameTextBox = AddTextBox(intoPage, 8, 34, 340);
			fieldsTerminatedByCheckBox = AddCheckBox(intoPage, "Fields terminated by", 8, 62);
			fieldsTerminatedByTextBox = AddTextBox(intoPage, 190, 62, 60);
			fieldsEnclosedByCheckBox = AddCheckBox(intoPage, "Fields enclosed by", 8, 86);
			fieldsEnclosedByTextBox = AddTextBox(intoPage, 190, 86, 60);
			fieldsEnclosedByOptionallyCheckBox = AddCheckBox(intoPage, "Optionally", 260, 86);
			fieldsEnclosedByOptionallyCheckBox.Width = 90;
			fieldsEscapedByCheckBox = AddCheckBox(intoPage, "Fields escaped by", 8, 110);
			fieldsEscapedByTextBox = AddTextBox(intoPage, 190, 110, 60);
			linesStartingByCheckBox = AddCheckBox(intoPage, "Lines starting by", 8, 134);
			linesStartingByTextBox = AddTextBox(intoPage, 190, 134, 60);
			linesTerminatedByCheckBox = AddCheckBox(intoPage, "Lines terminated by", 8, 158);
			linesTerminatedByTextBox = AddTextBox(intoPage, 190, 158, 60);

			limitCheckBox = AddCheckBox(limitPage, "Limit", 8, 8);
			limitTextBox = AddTextBox(limitPage, 190, 8, 80);
			offsetCheckBox = AddCheckBox(limitPage, "Offset", 8, 32);
			offsetTextBox = AddTextBox(limitPage, 190, 32, 80);
			lockCheckBox = AddCheckBox(limitPage, "Lock", 8, 72);
			lockPanel.SetBounds(190, 72, 160, 50);
			limitPage.Controls.Add(lockPanel);
			forUpdateRadioButton = AddRadioButton(lockPanel, "FOR UPDATE", 0, 0);
			lockInShareModeRadioButton = AddRadioButton(lockPanel, "LOCK IN SHARE MODE", 0, 24);

			tabControl.TabPages.AddRange(new TabPage[] { optionsPage, intoPage, limitPage });
			tabControl.SetBounds(8, 8, 376, 214);

			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(228, 230, 75, 23);
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(309, 230, 75, 23);

			Controls.AddRange(new Control[] { tabControl, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(392, 262);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "QueryPropertiesMySQLForm";
			Text = "Query Properties";

			queryCacheCheckBox.CheckedChanged += delegate { cachePanel.Enabled = queryCacheCheckBox.Checked; };
			intoCheckBox.CheckedChanged += delegate { UpdateIntoControls(); };
			outfileRadioButton.CheckedChanged += delegate { UpdateIntoControls(); };
			limitCheckBox.CheckedChanged += delegate { UpdateLimitControls(); };
			offsetCheckBox.CheckedChanged += delegate { UpdateLimitControls(); };
			lockCheckBox.CheckedChanged += delegate { lockPanel.Enabled = lockCheckBox.Checked; };

			ResumeLayout(false);
		}

		private void UpdateIntoControls()
		{
			// The radio buttons' parent is the kind panel, so disabling it disables both OUTFILE
			// and DUMPFILE.
			outfileRadioButton.Parent.Enabled = fileNameTextBox.Enabled = intoCheckBox.Checked;
			// Field and line options apply only to OUTFILE. With DUMPFILE they stay disabled.
			bool outfile = intoCheckBox.Checked && outfileRadioButton.Checked;
			foreach (Control control in new Control[] { fieldsTerminatedByCheckBox, fieldsTerminatedByTextBox, fieldsEnclosedByCheckBox,
				fieldsEnclosedByTextBox, fieldsEnclosedByOptionallyCheckBox, fieldsEscapedByCheckBox, fieldsEscapedByTextBox,
				linesStartingByCheckBox, linesStartingByTextBox, linesTerminatedByCheckBox, linesTerminatedByTextBox })
				control.Enabled = outfile;
		}

		private void UpdateLimitControls()
		{
			// An offset is only allowed together with a limit, so the offset box needs both check
			// boxes.
			limitTextBox.Enabled = offsetCheckBox.Enabled = limitCheckBox.Checked;
			offsetTextBox.Enabled = limitCheckBox.Checked && offsetCheckBox.Checked;
		}

		private static string TokenText(AstTokenString token)
		{
			// Strips every leading and trailing single quote, so ',' gives , and a null token
			// gives an empty string.
			return token == null ? "" : token.Token.Trim('\'');
		}

		private static void LoadToken(AstTokenString token, CheckBox checkBox, TextBox textBox)
		{
			checkBox.Checked = token != null;
			textBox.Text = TokenText(token);
		}

		/// <summary>
		/// Passed by ref so that unchecking can null the caller's field. An existing token object
		/// is reused rather than replaced.
		/// </summary>
		private void SetToken(bool isChecked, ref AstTokenString token, string text)
		{
			if (isChecked)
			{
				if (token == null)
					token = new AstTokenString(SQLContext);
				// The text is wrapped in single quotes as typed. For example, ; becomes ';'.
				token.Token = "'" + text + "'";
			}
			else
				token = null;
		}

		private void SetOption(bool isSet, MySQLSubQuerySelectOption option)
		{
			// Options is a flag set, so only this one bit is set or cleared and the others are
			// left alone.
			if (isSet)
				selectExtender.Options |= option;
			else
				selectExtender.Options &= ~option;
		}

		protected override void LoadProps()
		{
			UnionSubQuery unionSubQuery = (UnionSubQuery)InternalObject;
			selectExtender = (MySQLSubQuerySelectExpressionExtender)unionSubQuery.QueryAST.Extender;
			groupByExtender = (MySQLGroupByListExtender)unionSubQuery.QueryColumnList.GroupByAST.Extender;

			MySQLSubQuerySelectOption options = selectExtender.Options;
			highPriorityCheckBox.Checked = (options & MySQLSubQuerySelectOption.HighPriority) != 0;
			straightJoinCheckBox.Checked = (options & MySQLSubQuerySelectOption.StraightJoin) != 0;
			smallResultCheckBox.Checked = (options & MySQLSubQuerySelectOption.SQLSmallResult) != 0;
			bigResultCheckBox.Checked = (options & MySQLSubQuerySelectOption.SQLBigResult) != 0;
			bufferResultCheckBox.Checked = (options & MySQLSubQuerySelectOption.SQLBufferResult) != 0;
			calcFoundRowsCheckBox.Checked = (options & MySQLSubQuerySelectOption.SQLCalcFoundRows) != 0;
			sqlCacheRadioButton.Checked = (options & MySQLSubQuerySelectOption.SQLCache) != 0;
			sqlNoCacheRadioButton.Checked = (options & MySQLSubQuerySelectOption.SQLNoCache) != 0;
			// Query cache counts as on when either flag is set. With neither flag, both radios
			// stay unchecked.
			queryCacheCheckBox.Checked = sqlCacheRadioButton.Checked || sqlNoCacheRadioButton.Checked;
			// Set directly because CheckedChanged does not fire when the value is unchanged.
			sqlCacheRadioButton.Parent.Enabled = queryCacheCheckBox.Checked;

			withRollupCheckBox.Checked = groupByExtender.WithRollup;

			intoPage.Enabled = !SQLContext.SyntaxProvider.DenyIntoClause;
			MySQLSelectIntoFile intoFile = selectExtender.IntoFile;
			intoCheckBox.Checked = intoFile != null;
			// With no INTO clause, OUTFILE is preselected so that ticking Into file starts with a
			// valid choice.
			outfileRadioButton.Checked = intoFile == null || intoFile is MySQLSelectIntoOutfile;
			dumpfileRadioButton.Checked = !outfileRadioButton.Checked;
			fileNameTextBox.Text = intoFile != null ? TokenText(intoFile.FileName) : "";
			MySQLSelectIntoOutfile outfile = intoFile as MySQLSelectIntoOutfile;
			if (outfile != null)
			{
				LoadToken(outfile.FieldsTerminatedBy, fieldsTerminatedByCheckBox, fieldsTerminatedByTextBox);
				LoadToken(outfile.FieldsEnclosedBy, fieldsEnclosedByCheckBox, fieldsEnclosedByTextBox);
				fieldsEnclosedByOptionallyCheckBox.Checked = outfile.FieldsEnclosedByOptionally;
				LoadToken(outfile.FieldsEscapedBy, fieldsEscapedByCheckBox, fieldsEscapedByTextBox);
				LoadToken(outfile.LinesStartingBy, linesStartingByCheckBox, linesStartingByTextBox);
				LoadToken(outfile.LinesTerminatedBy, linesTerminatedByCheckBox, linesTerminatedByTextBox);
			}
			// Called explicitly because the check-change handlers fire only on real changes.
			UpdateIntoControls();

			SQLLimit limit = selectExtender.Limit;
			limitCheckBox.Checked = limit != null;
			limitTextBox.Text = limit != null ? limit.Limit.ToString() : "";
			// Both SQLLimitOffset and SQLOffsetLimit carry an offset. SaveProps keeps whichever of
			// the two is already present.
			offsetCheckBox.Checked = limit is SQLLimitOffset || limit is SQLOffsetLimit;
			if (limit is SQLLimitOffset)
				offsetTextBox.Text = ((SQLLimitOffset)limit).Offset.ToString();
			else if (limit is SQLOffsetLimit)
				offsetTextBox.Text = ((SQLOffsetLimit)limit).Offset.ToString();
			UpdateLimitControls();

			lockCheckBox.Checked = selectExtender.Lock != MySQLSubQueryLockMode.None;
			// FOR UPDATE is the preselected choice whenever the mode is not LOCK IN SHARE MODE,
			// including None.
			forUpdateRadioButton.Checked = selectExtender.Lock != MySQLSubQueryLockMode.LockInShare;
			lockInShareModeRadioButton.Checked = selectExtender.Lock == MySQLSubQueryLockMode.LockInShare;
			forUpdateRadioButton.Parent.Enabled = lockCheckBox.Checked;
		}

		protected override void SaveProps()
		{
			SetOption(highPriorityCheckBox.Checked, MySQLSubQuerySelectOption.HighPriority);
			SetOption(straightJoinCheckBox.Checked, MySQLSubQuerySelectOption.StraightJoin);
			SetOption(smallResultCheckBox.Checked, MySQLSubQuerySelectOption.SQLSmallResult);
			SetOption(bigResultCheckBox.Checked, MySQLSubQuerySelectOption.SQLBigResult);
			SetOption(bufferResultCheckBox.Checked, MySQLSubQuerySelectOption.SQLBufferResult);
			SetOption(calcFoundRowsCheckBox.Checked, MySQLSubQuerySelectOption.SQLCalcFoundRows);
			// Each cache flag is set only while Query cache is ticked, so unticking it clears both
			// flags.
			SetOption(queryCacheCheckBox.Checked && sqlCacheRadioButton.Checked, MySQLSubQuerySelectOption.SQLCache);
			SetOption(queryCacheCheckBox.Checked && sqlNoCacheRadioButton.Checked, MySQLSubQuerySelectOption.SQLNoCache);

			groupByExtender.WithRollup = withRollupCheckBox.Checked;

			// The INTO clause is disposed and rebuilt on every save, so every token comes from the
			// current controls.
			if (selectExtender.IntoFile != null)
			{
				selectExtender.IntoFile.Dispose();
				selectExtender.IntoFile = null;
			}

			if (!SQLContext.SyntaxProvider.DenyIntoClause && intoCheckBox.Checked)
			{
				if (outfileRadioButton.Checked)
				{
					MySQLSelectIntoOutfile clause = new MySQLSelectIntoOutfile(SQLContext);
					// ref needs assignable storage, so FieldsTerminatedBy and the other options
					// must be fields, not properties.
					selectExtender.IntoFile = clause;
					SetToken(fieldsTerminatedByCheckBox.Checked, ref clause.FieldsTerminatedBy, fieldsTerminatedByTextBox.Text);
					SetToken(fieldsEnclosedByCheckBox.Checked, ref clause.FieldsEnclosedBy, fieldsEnclosedByTextBox.Text);
					clause.FieldsEnclosedByOptionally = fieldsEnclosedByOptionallyCheckBox.Checked;
					SetToken(fieldsEscapedByCheckBox.Checked, ref clause.FieldsEscapedBy, fieldsEscapedByTextBox.Text);
					SetToken(linesStartingByCheckBox.Checked, ref clause.LinesStartingBy, linesStartingByTextBox.Text);
					SetToken(linesTerminatedByCheckBox.Checked, ref clause.LinesTerminatedBy, linesTerminatedByTextBox.Text);
				}
				else
					selectExtender.IntoFile = new MySQLSelectIntoDumpFile(SQLContext);

				// The file name is quoted the same way as the field and line tokens.
				selectExtender.IntoFile.FileName = new AstTokenString(SQLContext, "'" + fileNameTextBox.Text + "'");
			}

			if (limitCheckBox.Checked)
			{
				if (offsetCheckBox.Checked)
				{
					// The existing offset form is kept. A new limit with an offset defaults to
					// SQLLimitOffset.
					if (!(selectExtender.Limit is SQLLimitOffset) && !(selectExtender.Limit is SQLOffsetLimit))
						selectExtender.Limit = new SQLLimitOffset(SQLContext);

					if (selectExtender.Limit is SQLLimitOffset)
						((SQLLimitOffset)selectExtender.Limit).Offset = int.Parse(offsetTextBox.Text);
					else
						((SQLOffsetLimit)selectExtender.Limit).Offset = int.Parse(offsetTextBox.Text);
				}
				else if (selectExtender.Limit == null || selectExtender.Limit.GetType() != typeof(SQLLimit))
					selectExtender.Limit = new SQLLimit(SQLContext);

				// int.Parse throws on empty, non-numeric or out-of-range text, which CheckCanClose
				// checks the same way.
				selectExtender.Limit.Limit = int.Parse(limitTextBox.Text);
			}
			else
				selectExtender.Limit = null;

			if (!lockCheckBox.Checked)
				selectExtender.Lock = MySQLSubQueryLockMode.None;
			else if (lockInShareModeRadioButton.Checked)
				selectExtender.Lock = MySQLSubQueryLockMode.LockInShare;
			else
				selectExtender.Lock = MySQLSubQueryLockMode.ForUpdate;
		}

		/// <summary>
		/// Parses limit and offset only to let bad input throw. The values are discarded.
		/// </summary>
		protected override void CheckCanClose()
		{
			if (limitCheckBox.Checked)
			{
				int.Parse(limitTextBox.Text);
				if (offsetCheckBox.Checked)
					int.Parse(offsetTextBox.Text);
			}
		}
	}
}
